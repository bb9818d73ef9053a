/*
 * Describes one drug line of a claim as an XML element and works out its cost split on every read
 * from SO_LUONG, DON_GIA, TYLE_TT, PHAM_VI, quyet_dinh, MUC_HUONG and the other-source flags. The
 * computed amounts have empty setters, so XmlSerializer writes their current values but drops
 * whatever it reads in. The amounts build on each other: THANH_TIEN and the private THANH_TIEN_BH
 * feed T_BHTT, which feeds T_NGUONKHAC, T_BNCCT and GetBntra, so changing one formula moves the
 * others. IsCovid19 and IsViemGanC mark two cases that zero the payment rate and the insurer
 * share.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosBHXH.EGiamDinh
{
    /// <summary>
    /// Every amount here starts at 0, and nothing computes them.
    /// </summary>
    public class stent2
    {
        public decimal DON_GIA { get; set; } = 0;
        public decimal THANH_TIEN { get; set; } = 0;
        public decimal T_TRANTT { get; set; } = 0;
        public decimal T_BHTT { get; set; } = 0;
        public decimal T_BNTT { get; set; } = 0;
        public decimal T_BNCCT { get; set; } = 0;
        public decimal chenhlech { get; set; } = 0;
    }
    [XmlRoot(ElementName = "CHI_TIET_THUOC")]
    public class CHI_TIET_THUOC
    {
        [XmlElement(ElementName = "MA_LK")]
        public string MA_LK { get; set; }
        [XmlElement(ElementName = "STT")]
        public decimal STT { get; set; }
        [XmlElement(ElementName = "MA_THUOC")]
        public string MA_THUOC { get; set; }
        [XmlElement(ElementName = "MA_NHOM")]
        public string MA_NHOM { get; set; }
        [XmlElement(ElementName = "TEN_THUOC")]
        public string TEN_THUOC { get; set; }
        [XmlElement(ElementName = "DON_VI_TINH")]
        public string DON_VI_TINH { get; set; }
        [XmlElement(ElementName = "HAM_LUONG")]
        public string HAM_LUONG { get; set; }
        [XmlElement(ElementName = "DUONG_DUNG")]
        public string DUONG_DUNG { get; set; }
        [XmlElement(ElementName = "LIEU_DUNG")]
        public string LIEU_DUNG { get; set; }
        [XmlElement(ElementName = "SO_DANG_KY")]
        public string SO_DANG_KY { get; set; }
        [XmlElement(ElementName = "TT_THAU")]
        public string TT_THAU { get; set; }
        [XmlElement(ElementName = "PHAM_VI")]
        public decimal PHAM_VI { get; set; }
        [XmlElement(ElementName = "SO_LUONG")]
        public decimal SO_LUONG { get; set; } = 0;
        [XmlElement(ElementName = "DON_GIA")]
        public decimal DON_GIA { get; set; } = 0;

        /// <summary>
        /// Zeroes the stored rate whenever either case applies. It runs in both the getter and the
        /// setter, so TYLE_TT reads 0 even if the flags are set after the rate. The zero also stays
        /// in fTYLE_TT after the flags are cleared.
        /// </summary>
        private void Check_TYLE_TT()
        {
            if (IsCovid19()) fTYLE_TT = 0;//covid19
            if (IsViemGanC()) fTYLE_TT = 0;//viemganc
        }
        private decimal fTYLE_TT;
        [XmlElement(ElementName = "TYLE_TT")]
        public decimal TYLE_TT
        {
            get {
                Check_TYLE_TT();
                return fTYLE_TT;
            }
            set { fTYLE_TT = value; Check_TYLE_TT() ; }
        }
        [XmlElement(ElementName = "THANH_TIEN")]
        public decimal THANH_TIEN
        {
            get
            {
                // Under QD917 the rate is applied here: 3 units at 10000 with TYLE_TT 50 give 3 ×
                // 10000 × 50 × 0.01 = 15000, rounded to 2 places away from zero. Under QD4210 the
                // rate is left out (30000 for the same line) and is applied later in
                // THANH_TIEN_BH. Any other decree gives 0.
                if(quyet_dinh == v_QuyetDinh.QD917)
                    return Math.Round(SO_LUONG * DON_GIA * TYLE_TT * ClsExtensionMethods.toDecimal(0.01), 2, MidpointRounding.AwayFromZero);
                else if (quyet_dinh == v_QuyetDinh.QD4210)
                    return ClsExtensionMethods.toRound(SO_LUONG * DON_GIA, decimals: 2);
                return 0;
            }
            // Assigned values, including those read from XML, are discarded because THANH_TIEN is
            // recomputed on each read.
            set { }
        }
        /// <summary>
        /// This is the covered amount before the coverage level. It is 0 unless PHAM_VI is 1;
        /// otherwise it is quantity × price × TYLE_TT / 100, for example 2 × 50000 × 80 / 100 =
        /// 80000. Because it is private and read-only, XmlSerializer never writes it.
        /// </summary>
        private decimal THANH_TIEN_BH
        {
            get
            {
                if(PHAM_VI != 1)
                    return 0;
                return ClsExtensionMethods.toRound(SO_LUONG * DON_GIA * ClsExtensionMethods.toDecimal(TYLE_TT) / 100, decimals: 2);
            }
        }
        [XmlElement(ElementName = "MUC_HUONG")]
        public double MUC_HUONG { get; set; } = 0;
        [XmlElement(ElementName = "T_TRANTT")]
        public string T_TRANTT { get; set; }
        [XmlElement(ElementName = "T_NGUONKHAC")]
        public decimal T_NGUONKHAC
        {
            // Hepatitis C lines (PHAM_VI 2) are let past the PHAM_VI test, so their full amount
            // goes to the other source.
            get
            {
                if(PHAM_VI != 1 && !IsViemGanC())
                    return 0;
                // IsViemGanC is tested first because its lines have PHAM_VI 2. With sdnguonkhac 1,
                // the other source takes what insurance does not: THANH_TIEN 100000 minus T_BHTT
                // 80000 gives 20000. An IsCovid19 line with that flag also lands here, and because
                // its T_BHTT is 0 the result is still the full THANH_TIEN.
                if (IsViemGanC()) return THANH_TIEN;//viemganc
                else if (sdnguonkhac == 1)
                    return THANH_TIEN - T_BHTT;
                else if (IsCovid19()) return THANH_TIEN; //covid19
                return 0;
            }
            set { }
        }
        [XmlElement(ElementName = "T_BNTT")]
        public decimal T_BNTT
        {
            get
            {
                // Out-of-scope lines, apart from the IsViemGanC case, are charged fully to the
                // patient. A covered line pays THANH_TIEN minus THANH_TIEN_BH, for example 100000
                // − 80000 = 20000 under QD4210.
                if (PHAM_VI != 1 && !IsViemGanC())
                    return THANH_TIEN;
                // IsCovid19, IsViemGanC and sdnguonkhac 1 each send the line to the other source,
                // so the patient pays nothing here.
                if (IsCovid19()) return 0;//covid19
                else if (IsViemGanC()) return 0;//viemganc
                else if (sdnguonkhac == 1) return 0;
                return THANH_TIEN - THANH_TIEN_BH;
            }
            set { }

        }
        [XmlElement(ElementName = "T_BHTT")]
        public decimal T_BHTT
        {
            get
            {
                if (PHAM_VI != 1)
                    return 0;
                if (IsCovid19()) return 0;//covid19
                else if (IsViemGanC()) return 0;//viemganc
                // Only QD4210 produces an insurer share: THANH_TIEN_BH × MUC_HUONG / 100, so 80000
                // at 80 gives 64000. MUC_HUONG is a double and goes through toDecimal first.
                if (quyet_dinh == v_QuyetDinh.QD4210)
                    return ClsExtensionMethods.toRound(THANH_TIEN_BH * ClsExtensionMethods.toDecimal(MUC_HUONG) *
                        ClsExtensionMethods.toDecimal(0.01), decimals: 2);
                return 0;
            }
            set { }
        }
        [XmlElement(ElementName = "T_BNCCT")]
        public decimal T_BNCCT
        {
            get
            {
                if (PHAM_VI != 1)
                    return 0;
                if (IsCovid19()) return 0;//covid19
                else if (IsViemGanC()) return 0;//viemganc
                decimal bntra = 0;
                if (quyet_dinh == v_QuyetDinh.QD4210)
                {
                    // Unless ma_lydo_vvien is "3" and IsTraiTuyen_By_ThongTuyen_Tuyen3 returns
                    // false, the co-payment is the covered amount less the insurer share, for
                    // example 80000 − 64000 = 16000. Otherwise the covered amount is first scaled
                    // by the percentage that GetTRAITRUYEN gives for ma_khu_vuc and tuyenbv.
                    if (ma_lydo_vvien != "3" || RuleEGiamDinh.IsTraiTuyen_By_ThongTuyen_Tuyen3(tuyenbv, NGAY_VAO, ma_lydo_vvien))
                    {                        
                        bntra = ClsExtensionMethods.toRound(THANH_TIEN_BH, decimals: 2) - T_BHTT;
                    }
                    else
                    {
                        decimal tyleTraiTuyen6556 = RuleEGiamDinh.GetTRAITRUYEN(ma_khu_vuc, tuyenbv);
                        bntra = ClsExtensionMethods.toRound(THANH_TIEN_BH * tyleTraiTuyen6556 / 100, decimals: 2) - T_BHTT;
                    }
                } else
                {
                    bntra = 0;
                }
                // sdnguonkhac 1 overrides both branches and leaves no co-payment, in line with
                // T_BNTT returning 0 for the same flag.
                if (sdnguonkhac == 1)
                {
                    bntra = 0;                    
                }
                return bntra;
            }
            set { }
        }
        [XmlElement(ElementName = "T_NGOAIDS")]
        public decimal T_NGOAIDS { get; set; }
        [XmlElement(ElementName = "MA_KHOA")]
        public string MA_KHOA { get; set; }
        [XmlElement(ElementName = "MA_BAC_SI")]
        public string MA_BAC_SI { get; set; }
        [XmlElement(ElementName = "MA_BENH")]
        public string MA_BENH { get; set; }
        [XmlElement(ElementName = "NGAY_YL")]
        public string NGAY_YL { get; set; }
        [XmlElement(ElementName = "MA_PTTT")]
        public decimal MA_PTTT { get; set; }

        /// <summary>
        /// Public read/write properties here that have no XmlElement attribute are still written by
        /// XmlSerializer under their own names. The get-only ten_nhom and ten_nhom_sort are
        /// skipped.
        /// </summary>
        public string khoql { get; set; }
        public decimal ngayuong { get; set; }
        public string mahh { get; set; }
        public long oid { get; set; }
        /// <summary>
        /// Defaults to QD4210, so THANH_TIEN leaves the rate out and T_BHTT and T_BNCCT are
        /// computed, unless another decree is set.
        /// </summary>
        public v_QuyetDinh quyet_dinh { get; set; } = v_QuyetDinh.QD4210;
        public string ma_lydo_vvien { get; set; }
        public decimal giabhyt { get; set; }
        public decimal thanhtienbhyt { get; set; }
        public string maicd { get; set; }
        public string maicdp { get; set; }
        public string kqcdoan { get; set; }
        public string kqcdoanp { get; set; }
        public string tuyenbv { get; set; }
        public string ma_khu_vuc { get; set; }
        /// <summary>
        /// The group name and sort key are looked up from MA_NHOM through RuleGiamdinh on every
        /// read.
        /// </summary>
        public string ten_nhom => RuleGiamdinh.TenNhomFor6556(MA_NHOM);

        public decimal ten_nhom_sort => RuleGiamdinh.TenNhomSortFor6556(MA_NHOM);
        public decimal dongiabv { get; set; } = 0;
        public decimal dongia_chenhlech { get; set; } = 0;
        public string tenthuocbv { get; set; }
        public string thuoc_sohd { get; set; }
        public decimal thuoc_stt { get; set; } = 0;
        public string mayhct { get; set; }
        public string tenyhct { get; set; }
        /// <summary>
        /// On covered lines, a value of 1 moves the uninsured part to T_NGUONKHAC and zeroes T_BNTT
        /// and T_BNCCT. Any other value leaves the normal split.
        /// </summary>
        public decimal sdnguonkhac { get; set; } = 0;
        public string NGAY_VAO { get; set; }
        public string chungtu_taikhoan { get; set; }
        public string chungtu_manv { get; set; }
        public decimal viemganc { get; set; } = 0;
        public decimal covid19 { get; set; } = 0;
        public decimal tonghop_sdnguonkhac { get; set; } = 0;
        public decimal db_chiphi_sdnguonkhac { get; set; } = 0;
        public decimal? db_chiphi_loainguonkhac { get; set; } = 0;

        /// <summary>
        /// IsCovid19 needs PHAM_VI 1 and IsViemGanC needs PHAM_VI 2, so a line can never be both.
        /// </summary>
        public bool IsCovid19() => PHAM_VI == 1 && covid19 == 1 && tonghop_sdnguonkhac == 1 && db_chiphi_sdnguonkhac == 1;
        public bool IsViemGanC() => PHAM_VI == 2 && tonghop_sdnguonkhac == 1 && viemganc == 1;
        public decimal? pshdxn_giaban { get; set; }
        /// <summary>
        /// A null pshdxn_giaban makes the product null under lifted decimal arithmetic before
        /// toDecimalForce0 converts it. Otherwise, for example, 12000 × 5 = 60000, less T_BHTT and
        /// T_NGUONKHAC.
        /// </summary>
        public decimal GetBntra()
        {
            return (pshdxn_giaban * SO_LUONG).toDecimalForce0() - T_BHTT - T_NGUONKHAC;
        }
        public string chungtu_macls { get; set; }

        public string dmthuoc_ma_pp_chebien { get; set; }
        public string pshdxn_cachuong { get; set; }
        public string dmthuoc_dangbc { get; set; }
        public string dmtoathuoc_dangbc { get; set; }

        [XmlElement(ElementName = "CACH_DUNG")]
        public string CACH_DUNG { get; set; }

        public decimal dmthuoc_stent { get; set; } = 0; // chiều dài stent
        public decimal dmthuoc_tyle_tt { get; set; } = 0; // tỷ lệ thanh toán, tạm lưu 
        public decimal pshdxn_giabhyt { get; set; } = 0;
        public decimal dmthuoc_t_trantt { get; set; } = 0;
        public string dmthuoc_tt_thau4750 { get; set; }
        public string pshdxn_sohd { get; set; }
        public string pshdxn_sohdx { get; set; }
        public string pshdxn_handung { get; set; }
        public string pshdxn_madt { get; set; }
        public string pshdxn_bhyt { get; set; }
        public string MIEN_CUNG_CT { get; set; }
        public string chidinhcls_MA_BAC_SI { get; set; }
        public decimal? pg_toacon { get; set; }
    }
    /// <summary>
    /// Keys a record by mabn, makb and maba and carries its form type, file name, SigntoryCode and
    /// a JSON string. LoaiPhieu is nullable, so an unset form type stays null.
    /// </summary>
    public class HoSoInfo
    {
        public HoSoInfo()
        {
        }
        public string mabn { get; set; }
        public string makb { get; set; }
        public string maba { get; set; }

        public string mabattconbh2 { get; set; }

        public string LoaiHoSoKCB { get; set; }

        public LoaiPhieuKySoEnum? LoaiPhieu { get; set; }
        public string filename { get; set; }
        public string SigntoryCode { get; set; }

        public string JsonFileXML { get; set; }
    }
}
