/*
 * Models one treatment visit as a lan_kham element, using the same scheme as Benh_nhan. Raw values
 * live in XmlIgnore properties, and paired m_ getters write converted copies. Their setters
 * discard input, so those fields serialize but never come back on deserialization. Money totals
 * are decimals passed through toDecimal, dates are DateTime values turned into text by GetString,
 * and codes and names go through toVString. Nested child elements follow the scalar fields, and
 * the trailing XmlIgnore members carry extra working values that never reach the XML.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using PELBETOR.Common;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "lan_kham")]
    public class Lan_kham
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the type.
        /// </summary>
        public Lan_kham() { }
        /// <summary>
        /// Ma_lk and the following properties through T_so_tien_dt_bhyt start as empty strings, so
        /// a fresh object hands toVString "" for them. The later string properties start as null.
        /// </summary>
        [XmlIgnore]
        public string Ma_lk { get; set; } = "";
        [XmlElement(ElementName = "ma_lk")]
        public string m_Ma_lk { get => Ma_lk.toVString(); set { } }
        /// <summary>
        /// MÃ ĐỚT ĐIỀU TRỊ
        /// </summary>
        [XmlIgnore]
        public string Ma_dot_dieu_tri { get; set; } = "";
        [XmlElement(ElementName = "ma_dot_dieu_tri")]
        public string m_Ma_dot_dieu_tri { get => Ma_dot_dieu_tri.toVString(); set { } }
        /// <summary>
        /// The patient code is repeated on each visit, and nothing in this class ties it to the
        /// enclosing benh_nhan element's ma_bn.
        /// </summary>
        [XmlIgnore]
        public string Ma_bn { get; set; } = "";
        [XmlElement(ElementName = "ma_bn")]
        public string m_Ma_bn { get => Ma_bn.toVString(); set { } }
        [XmlIgnore]
        public string Ma_the { get; set; } = "";
        [XmlElement(ElementName = "ma_the")]
        public string m_Ma_the { get => Ma_the.toVString(); set { } }
        [XmlIgnore]
        public string Ma_dkbd { get; set; } = "";
        [XmlElement(ElementName = "ma_dkbd")]
        public string m_Ma_dkbd { get => Ma_dkbd.toVString(); set { } }
        /// <summary>
        /// Both attributes are present and XmlIgnore takes precedence, so this total and the next
        /// four are not written. The element name has no effect while XmlIgnore stays.
        /// </summary>
        [XmlElement(ElementName = "t_thuoc_bh")]
        [XmlIgnore]
        public string T_thuoc_bh { get; set; } = "";
        [XmlElement(ElementName = "t_thuoc_nguon_arv")]
        [XmlIgnore]
        public string T_thuoc_nguon_arv { get; set; } = "";
        [XmlElement(ElementName = "t_thuoc_nguon_cdc")]
        [XmlIgnore]
        public string T_thuoc_nguon_cdc { get; set; } = "";
        [XmlElement(ElementName = "t_thuoc_nguon_ctmtqg")]
        [XmlIgnore]
        public string T_thuoc_nguon_ctmtqg { get; set; } = "";
        [XmlElement(ElementName = "t_so_tien_dt_bhyt")]
        [XmlIgnore]
        public string T_so_tien_dt_bhyt { get; set; } = "";
        /// <summary>
        /// The card validity dates follow the date pattern: an unassigned value is
        /// DateTime.MinValue, and that is what GetString then receives.
        /// </summary>
        [XmlIgnore]
        public DateTime Gt_the_tu { get; set; }
        [XmlElement(ElementName = "gt_the_tu")]
        public string m_Gt_the_tu { get => Gt_the_tu.GetString(); set { } }
        [XmlIgnore]
        public DateTime Gt_the_den { get; set; }
        [XmlElement(ElementName = "gt_the_den")]
        public string m_Gt_the_den { get => Gt_the_den.GetString(); set { } }
        [XmlIgnore]
        public string Ma_khuvuc { get; set; }
        [XmlElement(ElementName = "ma_khuvuc")]
        public string m_Ma_khuvuc { get => Ma_khuvuc.toVString(); set { } }
        [XmlIgnore]
        public DateTime Mien_cung_ct { get; set; }
        /// <summary>
        /// |miễn cùng chi trả
        /// </summary>
        [XmlElement(ElementName = "mien_cung_ct")]
        public string m_Mien_cung_ct { get => Mien_cung_ct.GetString(); set { } }
        /// <summary>
        /// Mã bệnh ICD 10
        /// </summary>
        [XmlIgnore]
        public string Ma_benh { get; set; }
        [XmlElement(ElementName = "ma_benh")]
        public string m_Ma_benh { get => Ma_benh.toVString(); set { } }
        [XmlIgnore]
        public string Ten_benh { get; set; }
        [XmlElement(ElementName = "ten_benh")]
        public string m_Ten_benh { get => Ten_benh.toVString(); set { } }
        [XmlIgnore]
        public string Ma_benhkhac { get; set; }
        [XmlElement(ElementName = "ma_benhkhac")]
        public string m_Ma_benhkhac { get => Ma_benhkhac.toVString(); set { } }
        /// <summary>
        /// Lý do đến ttin
        /// </summary>
        [XmlIgnore]
        public string Ma_lydo_vvien { get; set; }
        [XmlElement(ElementName = "ma_lydo_vvien")]
        public string m_Ma_lydo_vvien { get => Ma_lydo_vvien.toVString(); set { } }
        [XmlIgnore]
        public string Ma_noi_chuyen { get; set; }
        [XmlElement(ElementName = "ma_noi_chuyen")]
        public string m_Ma_noi_chuyen { get => Ma_noi_chuyen.toVString(); set { } }
        [XmlIgnore]
        public string Ma_tai_nan { get; set; }
        [XmlElement(ElementName = "ma_tai_nan")]
        public string m_Ma_tai_nan { get => Ma_tai_nan.toVString(); set { } }
        /// <summary>
        /// Entry and discharge times go through the same GetString conversion. Nothing here checks
        /// that Ngay_ra is not before Ngay_vao.
        /// </summary>
        [XmlIgnore]
        public DateTime Ngay_vao { get; set; }
        [XmlElement(ElementName = "ngay_vao")]
        public string m_Ngay_vao { get => Ngay_vao.GetString(); set { } }
        [XmlIgnore]
        public DateTime Ngay_ra { get; set; }
        [XmlElement(ElementName = "ngay_ra")]
        public string m_Ngay_ra { get => Ngay_ra.GetString(); set { } }
        /// <summary>
        /// The day count is stored as a string and passed through as given; it is not derived from
        /// Ngay_vao and Ngay_ra.
        /// </summary>
        [XmlIgnore]
        public string So_ngay_dtri { get; set; }
        [XmlElement(ElementName = "so_ngay_dtri")]
        public string m_So_ngay_dtri { get => So_ngay_dtri.toVString(); set { } }
        [XmlIgnore]
        public string Ket_qua_dtri { get; set; }
        [XmlElement(ElementName = "ket_qua_dtri")]
        public string m_Ket_qua_dtri { get => Ket_qua_dtri.toVString(); set { } }
        [XmlIgnore]
        public string Tinh_trang_rv { get; set; }
        [XmlElement(ElementName = "tinh_trang_rv")]
        public string m_Tinh_trang_rv { get => Tinh_trang_rv.toVString(); set { } }
        /// <summary>
        /// bắt buộc có thông tin về thời điểm ttt (t_bntt)
        /// </summary>
        [XmlIgnore]
        public DateTime Ngay_ttoan { get; set; }
        [XmlElement(ElementName = "ngay_ttoan")]
        public string m_Ngay_ttoan { get => Ngay_ttoan.GetString(); set { } }
        /// <summary>
        /// Tổng chi phí thuốc trong đợt
        /// </summary>
        [XmlIgnore]
        public decimal T_thuoc { get; set; }
        /// <summary>
        /// The element is written as a decimal in the serializer's invariant numeric form. Because
        /// decimal cannot be null, a total never assigned is still written, as 0, instead of being
        /// omitted.
        /// </summary>
        [XmlElement(ElementName = "t_thuoc")]
        public decimal m_T_thuoc { get => T_thuoc.toDecimal(); set { } }
        /// <summary>
        /// tổng chi phí thuốc yt 
        /// </summary>
        [XmlIgnore]
        public decimal T_vtyt { get; set; }
        [XmlElement(ElementName = "t_vtyt")]
        public decimal m_T_vtyt { get => T_vtyt.toDecimal(); set { } }
        /// <summary>
        /// Tổng chi phí VTYT theo danh mục BHYT
        /// </summary>
        [XmlIgnore]
        public decimal T_vtyt_bh { get; set; }
        /// <summary>
        /// The same precedence applies here: XmlIgnore removes this element, so T_vtyt_bh stays in
        /// memory only.
        /// </summary>
        [XmlElement(ElementName = "t_vtyt_bh")]
        [XmlIgnore]
        public decimal m_T_vtyt_bh { get => T_vtyt_bh.toDecimal(); set { } }
        /// <summary>
        ///||tổng chi phí trong đợt điều trị
        /// </summary>
        [XmlIgnore]
        public decimal T_tongchi { get; set; }
        [XmlElement(ElementName = "t_tongchi")]
        public decimal m_T_tongchi { get => T_tongchi.toDecimal(); set { } }
        /// <summary>
        /// Thành tiền BN cùng chi trả
        /// </summary>
        [XmlIgnore]
        public decimal T_bntt { get; set; }
        [XmlElement(ElementName = "t_bntt")]
        public decimal m_T_bntt { get => T_bntt.toDecimal(); set { } }
        [XmlIgnore]
        //|THÀNH TIỀN BN TRONG DANH MỤC BHYT CÙNG CT
        public decimal T_bncct { get; set; }
        [XmlElement(ElementName = "t_bncct")]
        public decimal m_T_bncct { get => T_bncct.toDecimal(); set { } }
        /// <summary>
        /// Số tiền BHYT thanh toán
        /// </summary>
        [XmlIgnore]
        public decimal T_bhtt { get; set; }
        [XmlElement(ElementName = "t_bhtt")]
        public decimal m_T_bhtt { get => T_bhtt.toDecimal(); set { } }
        [XmlIgnore]
        //| tiền nguồn khác chi trả
        public decimal T_nguonkhac { get; set; }
        [XmlElement(ElementName = "t_nguonkhac")]
        public decimal m_T_nguonkhac { get => T_nguonkhac.toDecimal(); set { } }
        [XmlIgnore]
        //||thành tiền quỹ CDC/MTQG chi trả     
        public decimal T_thuphi { get; set; }
        [XmlElement(ElementName = "t_thuphi")]
        public decimal m_T_thuphi { get => T_thuphi.toDecimal(); set { } }
        [XmlIgnore]
        public decimal T_ngoaids { get; set; }
        [XmlElement(ElementName = "t_ngoaids")]
        public decimal m_T_ngoaids { get => T_ngoaids.toDecimal(); set { } }
        /// <summary>
        /// Settlement year and month are strings, so no range or format check happens here.
        /// </summary>
        [XmlIgnore]
        public string Nam_qt { get; set; }
        [XmlElement(ElementName = "nam_qt")]
        public string m_Nam_qt { get => Nam_qt.toVString(); set { } }
        [XmlIgnore]
        public string Thang_qt { get; set; }
        [XmlElement(ElementName = "thang_qt")]
        public string m_Thang_qt { get => Thang_qt.toVString(); set { } }
        [XmlIgnore]
        public string Ma_loai_kcb { get; set; }
        [XmlElement(ElementName = "ma_loai_kcb")]
        public string m_Ma_loai_kcb { get => Ma_loai_kcb.toVString(); set { } }
        [XmlIgnore]
        public string Ma_khoa { get; set; }
        [XmlElement(ElementName = "ma_khoa")]
        public string m_Ma_khoa { get => Ma_khoa.toVString(); set { } }
        [XmlIgnore]
        public string Ma_cskcb { get; set; }
        [XmlElement(ElementName = "ma_cskcb")]
        public string m_Ma_cskcb { get => Ma_cskcb.toVString(); set { } }
        [XmlIgnore]
        public string Ma_pttt_qt { get; set; }
        [XmlElement(ElementName = "ma_pttt_qt")]
        public string m_Ma_pttt_qt { get => Ma_pttt_qt.toVString(); set { } }
        /// <summary>
        /// Child objects have real setters and deserialize normally. A child left null is omitted
        /// from the lan_kham element.
        /// </summary>
        [XmlElement(ElementName = "kham_hiv")]
        public Kham_hiv Kham_hiv { get; set; }
        [XmlElement(ElementName = "ds_thuoc")]
        public Ds_thuoc Ds_thuoc { get; set; }
        [XmlElement(ElementName = "ds_thuoc_mua_ngoai")]
        public Ds_thuoc_mua_ngoai Ds_thuoc_mua_ngoai { get; set; }
        [XmlElement(ElementName = "ds_dvkt")]
        public Ds_dvkt Ds_dvkt { get; set; }
        [XmlElement(ElementName = "ds_ket_qua_cls")]
        public Ds_ket_qua_cls Ds_ket_qua_cls { get; set; }
        [XmlElement(ElementName = "dieu_tri_tai_xa")]
        public Dieu_tri_tai_xa Dieu_tri_tai_xa { get; set; }

        [XmlElement(ElementName = "chi_so_hieu_sinh")]
        public Chi_so_hieu_sinh Chi_so_hieu_sinh { get; set; }

        /// <summary>
        /// From here down, every member is marked XmlIgnore only and never appears in the XML;
        /// these values travel with the visit object in memory.
        /// </summary>
        [XmlIgnore]
        public decimal muc_huong { get; set; }

        [XmlIgnore]
        public DateTime qtdieutri_ngaydt { get; set; }

        [XmlIgnore]
        public string qtdieutri_maicd { get; set; }

        [XmlIgnore]
        public string qtdieutri_kqcdoan { get; set; }

        [XmlIgnore]
        public string qtdieutri_maicdp { get; set; }

        [XmlIgnore]
        public string qtdieutri_kqcdoanp { get; set; }

        /// <summary>
        /// These two identifiers are longs, unlike the string codes above.
        /// </summary>
        [XmlIgnore]
        public long qtdieutri_oid { get; set; }

        [XmlIgnore]
        public long qtdieutri_madieutri { get; set; }

        /// <summary>
        /// This read-only alias returns Ma_bn. Without a setter, XmlSerializer would skip it
        /// anyway, and XmlIgnore makes that explicit.
        /// </summary>
        [XmlIgnore]
        public string mabn => Ma_bn;
    }
}
