/*
 * Models one service or supply row of the detail XML. The stored inputs (SO_LUONG, DON_GIA,
 * PHAM_VI, TYLE_TT, MUC_HUONG, quyet_dinh, MA_NHOM and the covid19, stent and other-source flags)
 * are assigned first, and the money elements are recomputed on every read. THANH_TIEN is derived
 * from those inputs, and T_BHTT, T_BNCCT, T_BNTT and T_NGUONKHAC split it, partly by reading one
 * another, so every input must be in place before serialization. The derived properties have empty
 * setters: XmlSerializer only writes properties with a public setter, and any value read back into
 * them is dropped.
 */
using System;
using System.Xml.Serialization;
using PELBETOR.Common;
using PELBETOR.Entity.Enum.BHXH;

namespace PELBETOR.Entity.HosBHXH.EGiamDinh
{
    [XmlRoot(ElementName = "CHI_TIET_DVKT")]
    public class CHI_TIET_DVKT
    {
        [XmlElement(ElementName = "MA_LK")]
        public string MA_LK { get; set; }
        [XmlElement(ElementName = "STT")]
        public decimal STT { get; set; }

        [XmlElement(ElementName = "MA_DICH_VU")]
        public string MA_DICH_VU { get; set; }
        [XmlElement(ElementName = "MA_VAT_TU")]
        public string MA_VAT_TU { get; set; }
        [XmlElement(ElementName = "MA_NHOM")]
        public string MA_NHOM { get; set; }

        [XmlElement(ElementName = "GOI_VTYT")]
        public string GOI_VTYT
        {
            get => MA_VAT_TU.IsNotEmpty() ? "" : "";
            set
            {
            }
        }

        [XmlElement(ElementName = "TEN_VAT_TU")]
        public string TEN_VAT_TU { get; set; }

        [XmlElement(ElementName = "TEN_DICH_VU")]
        public string TEN_DICH_VU { get; set; }

        [XmlElement(ElementName = "DON_VI_TINH")]
        public string DON_VI_TINH { get; set; }
        [XmlElement(ElementName = "PHAM_VI")]
        public decimal PHAM_VI { get; set; }

        decimal fSO_LUONG;
        [XmlElement(ElementName = "SO_LUONG")]
        public decimal SO_LUONG
        {
            get => fSO_LUONG;
            set
            {
                fSO_LUONG = value;
            }
        }

        private decimal fDON_GIA;
        [XmlElement(ElementName = "DON_GIA")]
        public decimal DON_GIA
        {
            get => fDON_GIA;
            set
            {
                fDON_GIA = value;
            }
        }

        [XmlElement(ElementName = "TT_THAU")]
        public string TT_THAU { get; set; }

        /// <summary>
        /// fTYLE_TT keeps the last assigned rate. Check_TYLE_TT overwrites it with 0 whenever
        /// IsCovid19 holds.
        /// </summary>
        decimal fTYLE_TT;
        private void Check_TYLE_TT()
        {
            if (IsCovid19()) fTYLE_TT = 0;
        }

        /// <summary>
        /// The check runs on both get and set. A row that becomes a covid19 row after TYLE_TT was
        /// assigned therefore still reads 0, and once the rate has been zeroed it does not come
        /// back if the flags later change.
        /// </summary>
        [XmlElement(ElementName = "TYLE_TT")]
        public decimal TYLE_TT
        {
            get
            {
                Check_TYLE_TT();
                return fTYLE_TT;
            }
            set
            {
                fTYLE_TT = value;
                Check_TYLE_TT();
            }
        }

        /// <summary>
        /// Branches are tried in order: stent2, PHAM_VI 2, vtyt_tt04, QD917, QD4210, and any other
        /// quyet_dinh gives 0. Under QD917, SO_LUONG 2, DON_GIA 100000 and TYLE_TT 50 give
        /// 2*100000*50*0.01 = 100000.00. Under QD4210, TYLE_TT is applied here only when
        /// RuleEGiamDinh reports the appendix case; otherwise THANH_TIEN stays the plain product
        /// and the rate is applied later in T_BHTT and T_BNCCT.
        /// </summary>
        [XmlElement(ElementName = "THANH_TIEN")]
        public decimal THANH_TIEN
        {
            get
            {
                if (IsStent2()) return calstent2.THANH_TIEN;
                else if (PHAM_VI == 2)
                    return (SO_LUONG * DON_GIA).toRound();
                else if (vtyt_tt04)
                    return tt04_THANH_TIEN;
                else if (quyet_dinh == v_QuyetDinh.QD917)
                    return Math.Round(SO_LUONG * DON_GIA * TYLE_TT * 0.01m.toDecimal(), 2, MidpointRounding.AwayFromZero);
                else if (quyet_dinh == v_QuyetDinh.QD4210)
                {
                    if (RuleEGiamDinh.IsPhuLuc01_4210_6266BYT_BHYT(TYLE_TT, MA_NHOM))
                    {
                        return (SO_LUONG * DON_GIA * TYLE_TT * 0.01m.toDecimal()).toRound();
                    }
                    else
                    {
                        return (SO_LUONG * DON_GIA).toRound();
                    }
                }
                else
                    return 0;
            }
            set { }
        }

        /// <summary>
        /// Exported as text. It comes from calstent2 for stent2 rows, otherwise from m_T_TRANTT
        /// when that parses above 0. In every other case the element is written empty.
        /// </summary>
        [XmlElement(ElementName = "T_TRANTT")]
        public string T_TRANTT
        {
            get
            {
                if (IsStent2())
                    return calstent2.T_TRANTT.toDecimal().toRound().toVString();
                else if (m_T_TRANTT.toDecimal() > 0)
                    return m_T_TRANTT.toDecimal().toRound().toVString();
                else
                    return "";
            }
            set { }
        }

        /// <summary>
        /// Raw cap value as text. It is read only through toDecimal inside T_TRANTT.
        /// </summary>
        public string m_T_TRANTT { get; set; }

        [XmlElement(ElementName = "MUC_HUONG")]
        public double MUC_HUONG { get; set; }

        decimal fT_NGOAIDS;
        /// <summary>
        /// Non-zero only when PHAM_VI is 1. With sdnguonkhac 1 it takes whatever T_BHTT leaves of
        /// THANH_TIEN, and for a covid19 row it takes the whole THANH_TIEN.
        /// </summary>
        [XmlElement(ElementName = "T_NGUONKHAC")]
        public decimal T_NGUONKHAC
        {
            get
            {
                if (PHAM_VI != 1)
                    return 0;
                else if (sdnguonkhac == 1)//bo sung su menh
                    return THANH_TIEN - T_BHTT;
                else if (IsCovid19())
                    return THANH_TIEN;
                return 0;
            }

            set { }
        }

        /// <summary>
        /// For QD4210 rows the patient remainder is THANH_TIEN minus T_BHTT and T_BNCCT. Tracing
        /// the non-appendix example (THANH_TIEN 200000, T_BHTT 80000, T_BNCCT 20000) gives 100000.
        /// Both checks run before any QD4210 test, so a stent2 row or a row with sdnguonkhac 1
        /// never reaches these formulas.
        /// </summary>
        [XmlElement(ElementName = "T_BNTT")]
        public decimal T_BNTT
        {
            get
            {
                if (PHAM_VI != 1)
                    return THANH_TIEN;
                else if (IsStent2()) return calstent2.T_BNTT;
                else if (IsCovid19())
                    return 0;
                else if (sdnguonkhac == 1) //bo sung su menh
                    return 0;
                else if (PHAM_VI == 2)
                    return THANH_TIEN;
                else if (vtyt_tt04)
                    return tt04_T_BNTT;
                else if (quyet_dinh == v_QuyetDinh.QD4210 && ma_lydo_vvien.forceEqual("3"))
                    return THANH_TIEN - T_BHTT - T_BNCCT;
                else if (quyet_dinh == v_QuyetDinh.QD4210)
                {
                    if (RuleEGiamDinh.IsPhuLuc01_4210_6266BYT_BHYT(TYLE_TT, MA_NHOM))
                    {
                        return THANH_TIEN - T_BHTT - T_BNCCT;
                    }
                    else
                    {
                        return THANH_TIEN - T_BHTT - T_BNCCT;
                    }
                }
                else
                    return 0;
            }
            set { }
        }

        /// <summary>
        /// In the appendix case THANH_TIEN already carries TYLE_TT, so only MUC_HUONG is applied.
        /// Otherwise both rates are applied here: THANH_TIEN 200000, MUC_HUONG 80 and TYLE_TT 50
        /// give 200000*0.8*0.5 = 80000 before toRound. QD917 rows get 0.
        /// </summary>
        [XmlElement(ElementName = "T_BHTT")]
        public decimal T_BHTT
        {
            get
            {
                if (PHAM_VI != 1)
                    return 0;
                else if (IsStent2()) return calstent2.T_BHTT;
                else if (IsCovid19())
                    return 0;
                else if (PHAM_VI == 2)
                    return 0;
                else if (vtyt_tt04)
                    return tt04_T_BHTT;
                else if (quyet_dinh == v_QuyetDinh.QD4210)
                {
                    if (RuleEGiamDinh.IsPhuLuc01_4210_6266BYT_BHYT(TYLE_TT, MA_NHOM))
                    {
                        return (THANH_TIEN * MUC_HUONG.toDecimal() * 0.01m.toDecimal()).toRound();
                    }
                    else
                    {
                        return (THANH_TIEN * MUC_HUONG.toDecimal() * 0.01m.toDecimal() * TYLE_TT * 0.01m.toDecimal()).toRound();
                    }
                }
                else
                    return 0;
            }
            set { }
        }


        /// <summary>
        /// Reads T_BHTT under every rule that reaches a formula, and under QD917 also reads T_BNTT
        /// and T_NGUONKHAC. T_BNTT never reads back into this property for QD917, so the mutual
        /// calls do not loop.
        /// </summary>
        [XmlElement(ElementName = "T_BNCCT")]
        public decimal T_BNCCT
        {
            get
            {
                if (PHAM_VI != 1)
                    return 0;
                else if (IsStent2()) return calstent2.T_BNCCT;
                else if (IsCovid19())
                    return 0;
                decimal val = 0;
                if (PHAM_VI == 2)
                    return 0;
                else if (vtyt_tt04)
                    val = tt04_T_BNCCT;
                else if (quyet_dinh == v_QuyetDinh.QD917)
                {
                    val = (THANH_TIEN - T_NGUONKHAC - T_BNTT - T_BHTT).toRound();
                    return val;
                }
                else if (quyet_dinh == v_QuyetDinh.QD4210)
                {
                    if (RuleEGiamDinh.IsPhuLuc01_4210_6266BYT_BHYT(TYLE_TT, MA_NHOM))
                    {
                        // The rate-only formula applies when ma_lydo_vvien is not "3", or when
                        // RuleEGiamDinh accepts the case by hospital level and NGAY_VAO. Otherwise
                        // the percentage from GetTRAITRUYEN scales the amount before T_BHTT is
                        // subtracted.
                        if ((ma_lydo_vvien != "3") || RuleEGiamDinh.IsTraiTuyen_By_ThongTuyen_Tuyen3(tuyenbv, NGAY_VAO, ma_lydo_vvien))
                            val = (THANH_TIEN - T_BHTT).toRound();
                        else
                        {
                            decimal tt = RuleEGiamDinh.GetTRAITRUYEN(ma_khu_vuc, tuyenbv);
                            val = ((THANH_TIEN * tt / 100.toDecimal()).toRound()) - T_BHTT;
                        }
                    }
                    else
                    {
                        // Non-appendix example with ma_lydo_vvien not "3": (200000*50/100) - 80000
                        // = 20000.
                        if ((ma_lydo_vvien != "3") || (RuleEGiamDinh.IsTraiTuyen_By_ThongTuyen_Tuyen3(tuyenbv, NGAY_VAO, ma_lydo_vvien)))
                            val = ((THANH_TIEN * TYLE_TT / 100.toDecimal()).toRound()) - T_BHTT;
                        else
                        {
                            decimal tt = RuleEGiamDinh.GetTRAITRUYEN(ma_khu_vuc, tuyenbv);
                            // TYLE_TT and the GetTRAITRUYEN percentage are both applied, each
                            // divided by 100, and the result is rounded before T_BHTT is
                            // subtracted.
                            val = (((THANH_TIEN * TYLE_TT) / 100.toDecimal() * tt / 100.toDecimal()).toRound()) - T_BHTT;
                        }
                    }
                }
                else
                    val = 0;
                // Applies to every branch that reaches this point, including the tt04 values.
                if (sdnguonkhac == 1)//bo sung su menh
                {
                    val = 0;
                }
                return val;
            }
            set { }
        }



        [XmlElement(ElementName = "T_NGOAIDS")]
        public decimal T_NGOAIDS { get => fT_NGOAIDS; set => fT_NGOAIDS = value; }


        [XmlElement(ElementName = "MA_KHOA")]
        public string MA_KHOA { get; set; }
        [XmlElement(ElementName = "MA_GIUONG")]
        public string MA_GIUONG { get; set; }

        [XmlElement(ElementName = "MA_BAC_SI")]
        public string MA_BAC_SI { get; set; }

        [XmlElement(ElementName = "MA_BENH")]
        public string MA_BENH { get; set; }

        [XmlElement(ElementName = "NGAY_YL")]
        public string NGAY_YL { get; set; }
        [XmlElement(ElementName = "NGAY_KQ")]
        public string NGAY_KQ { get; set; }

        [XmlElement(ElementName = "MA_PTTT")]
        public decimal MA_PTTT { get; set; }
        public string khocls { get; set; }


        public string macls { get; set; }

        public string maloai { get; set; }

        public string tencls { get; set; }

        public string madv { get; set; }

        public string maphong { get; set; }
        public string makb { get; set; }

        public string mabn { get; set; }
        public decimal noitru { get; set; }

        public DateTime ngaykcb { get; set; }

        /// <summary>
        /// Only QD917 and QD4210 produce amounts. Any other value makes THANH_TIEN, T_BHTT and
        /// T_BNTT 0.
        /// </summary>
        public v_QuyetDinh quyet_dinh { get; set; }

        public string ma_lydo_vvien { get; set; }

        /// <summary>
        /// When true, and the row is not stent2, the money elements return the tt04_* values below
        /// as assigned, instead of computing them.
        /// </summary>
        public bool vtyt_tt04 { get; set; }

        public bool vtyt_tt04_stent2 { get; set; }
        public decimal vtyt_tt04_stent2_t_trantt { get; set; }
        public decimal m_TONG_TIEN_BH { get; set; }
        public decimal m_TIEN_45TLCB { get; set; }
        public decimal tt04_T_BHTT { get; set; }
        public decimal tt04_T_BNCCT { get; set; }
        public decimal tt04_T_BNTT { get; set; }
        public decimal tt04_THANH_TIEN { get; set; }
        public decimal giabhyt { get; set; }
        public decimal thanhtienbhyt { get; set; }


        public string maicd { get; set; }
        public string maicdp { get; set; }

        public string kqcdoan { get; set; }
        public string kqcdoanp { get; set; }
        public string iddienbien { get; set; }
        public string idphauthuat { get; set; }

        public string tuyenbv { get; set; }

        public string ma_khu_vuc { get; set; }

        /// <summary>
        /// Read-only, so XmlSerializer skips it. The group name and sort key both come from
        /// MA_NHOM.
        /// </summary>
        public string ten_nhom
        {
            get
            {
                return RuleGiamdinh.TenNhomFor6556(MA_NHOM);
            }
        }

        public decimal ten_nhom_sort
        {
            get
            {
                return RuleGiamdinh.TenNhomSortFor6556(MA_NHOM);
            }
        }

        decimal fdongiabv;
        public decimal dongiabv { get => fdongiabv; set => fdongiabv = value; }

        decimal fdongia_chenhlech;
        public decimal dongia_chenhlech { get => fdongia_chenhlech; set => fdongia_chenhlech = value; }

        public string macls_cha { get; set; }
        public string mayhct { get; set; }
        public string tenyhct { get; set; }

        decimal fsdnguonkhac;
        public decimal sdnguonkhac { get => fsdnguonkhac; set => fsdnguonkhac = value; }

        public string NGAY_VAO { get; set; }

        /// <summary>
        /// True only when TYLE_TT is not 100 and MA_NHOM is "13", "15" or "8". TYLE_TT goes through
        /// its getter, so a covid19 row reads 0 here.
        /// </summary>
        public bool IsPhuLuc01_4210_6266BYT_BHYT()
        {
            if (TYLE_TT != 100 && (MA_NHOM == "13" || MA_NHOM == "15" || MA_NHOM == "8"))
            {
                return true;
            }
            else return false;
        }

        decimal fcovid19;
        public decimal covid19 { get => fcovid19; set => fcovid19 = value; }
        decimal ftonghop_sdnguonkhac;
        public decimal tonghop_sdnguonkhac { get => ftonghop_sdnguonkhac; set => ftonghop_sdnguonkhac = value; }
        decimal fdb_chiphi_sdnguonkhac;
        public decimal db_chiphi_sdnguonkhac { get => fdb_chiphi_sdnguonkhac; set => fdb_chiphi_sdnguonkhac = value; }

        public Decimal? db_chiphi_loainguonkhac { get; set; }

        /// <summary>
        /// All four conditions must hold. A value other than 1 in any of covid19,
        /// tonghop_sdnguonkhac or db_chiphi_sdnguonkhac keeps the normal rate rules.
        /// </summary>
        public bool IsCovid19()
        {
            return PHAM_VI == 1 && covid19 == 1 && tonghop_sdnguonkhac == 1 && db_chiphi_sdnguonkhac == 1;
        }

        public decimal? chidinhcls_dongia { get; set; }


        /// <summary>
        /// Uses chidinhcls_dongia rather than DON_GIA. The nullable product passes through
        /// toDecimalForce0 before T_BHTT and T_NGUONKHAC are subtracted.
        /// </summary>
        public decimal GetBntra()
        {
            return ((chidinhcls_dongia * SO_LUONG).toDecimalForce0()) - T_BHTT - T_NGUONKHAC;
        }

        public DateTime? chidinhcls_ngaykcb { get; set; }
        public DateTime? chidinhcls_ngaykq { get; set; }
        public DateTime? phauthuat_ngaygiobd { get; set; }
        public DateTime? phauthuat_ngaygiokt { get; set; }
        public bool? is_chiphi_thuocvtyt { get; set; }

        /// <summary>
        /// The result time is checked before the surgery end time, so at most one message is
        /// returned. An empty string means neither time falls after ngayinphieu.
        /// </summary>
        public string get_MessageTimeInPhieu(DateTime ngayinphieu)
        {
            if (chidinhcls_ngaykq.IsNullDateInDB() == false
                && chidinhcls_ngaykq.toDateTime() > ngayinphieu)
                return "Cận lâm sàng [" + macls + "] có thời gian trả kết quả [" + chidinhcls_ngaykq.toStringChuan("dd/MM/yyyy HH:mm") + "] sau thời gian hiện tại.";
            else if (phauthuat_ngaygiokt.IsNullDateInDB() == false
                && phauthuat_ngaygiokt.toDateTime() > ngayinphieu)
                return "Phiếu phẫu thuật [" + macls + "] có thời gian kết thúc [" + phauthuat_ngaygiokt.toStringChuan("dd/MM/yyyy HH:mm") + "] sau thời gian hiện tại.";

            return "";
        }

        public decimal? dmcls_vocamgayte { get; set; }

        public string chidinhcls_id { get; set; }

        public string dmcls_maicd9
        {
            get;set;
        }

        public string chidinhcls_MA_BAC_SI { get; set; }
        public string ekippt_MA_BAC_SI { get; set; }

        public string dmppvc_ma4750 { get; set; }

        decimal fdmthuoc_stent;
        public decimal dmthuoc_stent { get => fdmthuoc_stent; set => fdmthuoc_stent = value; } 

        decimal fdmthuoc_tyle_tt;
        public decimal dmthuoc_tyle_tt { get => fdmthuoc_tyle_tt; set => fdmthuoc_tyle_tt = value; } 

        decimal fpshdxn_giabhyt;
        public decimal pshdxn_giabhyt { get => fpshdxn_giabhyt; set => fpshdxn_giabhyt = value; } 

        decimal fdmthuoc_t_trantt;
        public decimal dmthuoc_t_trantt { get => fdmthuoc_t_trantt; set => fdmthuoc_t_trantt = value; }
        /// <summary>
        /// Must be assigned whenever dmthuoc_stent is 2, because the THANH_TIEN, T_TRANTT, T_BHTT,
        /// T_BNCCT and T_BNTT getters then dereference it.
        /// </summary>
        public stent2 calstent2 { get; set; }
        public bool IsStent2()
        {
            return dmthuoc_stent == 2;
        }
        public string dmthuoc_tt_thau4750 { get; set; }

        decimal fchidinhcls_giabhdm;
        public decimal chidinhcls_giabhdm { get => fchidinhcls_giabhdm; set => fchidinhcls_giabhdm = value; }

        decimal fchidinhcls_tile;

        public decimal chidinhcls_tile { get => fchidinhcls_tile; set => fchidinhcls_tile = value; }

        public DateTime? chidinhcls_giolaymau { get; set; }

        public string chidinhcls_tinhtranglaymau { get; set; }

        public DateTime? chidinhcls_ngaygiolaymau { get; set; }

        public string phauthuat_mamay { get; set; }

        public string dmcls_ma_xang_dau { get; set; }

        public string chidinhcls_nguoi_thuc_hien { get; set; }

        decimal fdmcls_sophutthuchienylenh;
        public decimal dmcls_sophutthuchienylenh { get => fdmcls_sophutthuchienylenh; set => fdmcls_sophutthuchienylenh = value; }

        decimal fdmloaicls_sophutthuchienylenh;
        public decimal dmloaicls_sophutthuchienylenh { get => fdmloaicls_sophutthuchienylenh; set => fdmloaicls_sophutthuchienylenh = value; }
        public string mahh { get;set;}

        public decimal? pg_toacon { get; set; }
    }
}
