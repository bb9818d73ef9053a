/*
 * Describes one benh_an record for XmlSerializer output, with the same split as Tien_su_benh_gd:
 * plain properties hold the data and are ignored, while m_ mirrors with empty setters produce the
 * elements. Text goes through toVString and dates go through ClsRule.GetString. The
 * khoi_lieu_arv_tai_cs value is computed from two dates, one of them the unserialized
 * ngaybatdaudt. The nested ds_dot_dieu_tri, ds_tien_su_benh_gd and ds_xu_tri sections are written
 * inside the record when they are set.
 */
using PELBETOR.Common;
using System;
using System.Text;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "benh_an")]
    public class Benh_an
    {
        /// <summary>
        /// Like every value here, this code reaches the XML only through its m_ mirror, so it must
        /// be set on this property.
        /// </summary>
        [XmlIgnore]
        public string Ma_ba_arv { get; set; }
        [XmlElement(ElementName = "ma_ba_arv")]
        public string m_Ma_ba_arv { get { return Ma_ba_arv.toVString(); } set { } }

        [XmlIgnore]
        public string Ma_bn { get; set; }
        [XmlElement(ElementName = "ma_bn")]
        public string m_Ma_bn { get { return Ma_bn.toVString(); } set { } }

        /// <summary>
        /// DateTime is a value type, so a date that is never assigned is DateTime.MinValue rather
        /// than null, and that value is what ClsRule.GetString receives.
        /// </summary>
        [XmlIgnore]
        public DateTime Ngay_dang_ky { get; set; }
        [XmlElement(ElementName = "ngay_dang_ky")]
        public string m_Ngay_dang_ky { get { return ClsRule.GetString(Ngay_dang_ky); } set { } }

        [XmlIgnore]
        public DateTime Ngay_ket_thuc { get; set; }
        [XmlElement(ElementName = "ngay_ket_thuc")]
        public string m_Ngay_ket_thuc { get { return ClsRule.GetString(Ngay_ket_thuc); } set { } }

        [XmlIgnore]
        public DateTime Ngay_khang_dinh_hiv { get; set; }
        [XmlElement(ElementName = "ngay_khang_dinh_hiv")]
        public string m_Ngay_khang_dinh_hiv { get { return ClsRule.GetString(Ngay_khang_dinh_hiv); } set { } }

        [XmlIgnore]
        public string Ma_noi_khang_dinh_hiv { get; set; }
        [XmlElement(ElementName = "ma_noi_khang_dinh_hiv")]
        public string m_Ma_noi_khang_dinh_hiv { get { return Ma_noi_khang_dinh_hiv.toVString(); } set { } }

        [XmlIgnore]
        public string Ten_noi_khang_dinh_hiv { get; set; }
        [XmlElement(ElementName = "ten_noi_khang_dinh_hiv")]
        public string m_Ten_noi_khang_dinh_hiv { get { return Ten_noi_khang_dinh_hiv.toVString(); } set { } }

        [XmlIgnore]
        public DateTime Ngay_khoi_lieu_arv { get; set; }
        [XmlElement(ElementName = "ngay_khoi_lieu_arv")]
        public string m_Ngay_khoi_lieu_arv { get { return ClsRule.GetString(Ngay_khoi_lieu_arv); } set { } }

        [XmlIgnore]
        public decimal Khoi_lieu_arv_tai_cs { get; set; }
        /// <summary>
        /// This element is written as a decimal, not a string, and is derived entirely in the
        /// getter. For example, an ARV start on day 10 against an ngaybatdaudt on day 8 yields 1,
        /// and against day 12 it yields 0.
        /// </summary>
        [XmlElement(ElementName = "khoi_lieu_arv_tai_cs")]
        public decimal m_Khoi_lieu_arv_tai_cs
        {
            // 0 when IsNullDateInDB reports Ngay_khoi_lieu_arv empty, 1 when it falls on or
            // after the day of ngaybatdaudt, otherwise (ARV started elsewhere before) 0.
            get
            {
                if (Ngay_khoi_lieu_arv.IsNullDateInDB()) return System.Convert.ToDecimal(0);
                else if (Ngay_khoi_lieu_arv.toDecimalDate() >= ngaybatdaudt.toDecimalDate()) return 1;
                else return 0;
            }
            // The empty setter keeps the computed value serializable, and nothing assigned here is
            // stored.
            set { }
        }
        [XmlIgnore]
        public string Ma_phac_do_ban_dau { get; set; }
        [XmlElement(ElementName = "ma_phac_do_ban_dau")]
        public string m_Ma_phac_do_ban_dau { get { return Ma_phac_do_ban_dau.toVString(); } set { } }

        [XmlIgnore]
        public string Ten_phac_do_ban_dau { get; set; }
        [XmlElement(ElementName = "ten_phac_do_ban_dau")]
        public string m_Ten_phac_do_ban_dau { get { return Ten_phac_do_ban_dau.toVString(); } set { } }

        [XmlIgnore]
        public string Tien_su_thoi_gian_phac_do { get; set; }
        [XmlElement(ElementName = "tien_su_thoi_gian_phac_do")]
        public string m_Tien_su_thoi_gian_phac_do { get { return Tien_su_thoi_gian_phac_do.toVString(); } set { } }

        /// <summary>
        /// It starts as an empty string, so an unassigned value reaches replaceForce as empty
        /// rather than null.
        /// </summary>
        [XmlIgnore]
        public string Tien_su_thuoc_arv { get; set; } = "";
        /// <summary>
        /// This is the only text field here not routed through toVString. Its output is
        /// replaceForce applied with a single quote and an empty string.
        /// </summary>
        [XmlElement(ElementName = "tien_su_thuoc_arv")]
        public string m_Tien_su_thuoc_arv { get { return Tien_su_thuoc_arv.replaceForce("'",""); } set { } }

        [XmlIgnore]
        public string Tien_su_di_ung { get; set; }
        [XmlElement(ElementName = "tien_su_di_ung")]
        public string m_Tien_su_di_ung { get { return Tien_su_di_ung.toVString(); } set { } }

        [XmlIgnore]
        public string Tien_su_nuoi_duong { get; set; }
        [XmlElement(ElementName = "tien_su_nuoi_duong")]
        public string m_Tien_su_nuoi_duong { get { return Tien_su_nuoi_duong.toVString(); } set { } }

        [XmlIgnore]
        public string Chi_so_pcr_lan1 { get; set; }
        [XmlElement(ElementName = "chi_so_pcr_lan1")]
        public string m_Chi_so_pcr_lan1 { get { return Chi_so_pcr_lan1.toVString(); } set { } }

        [XmlIgnore]
        public DateTime Ngay_lay_mau_pcr_lan1 { get; set; }
        [XmlElement(ElementName = "ngay_lay_mau_pcr_lan1")]
        public string m_Ngay_lay_mau_pcr_lan1 { get { return ClsRule.GetString(Ngay_lay_mau_pcr_lan1); } set { } }

        [XmlIgnore]
        public string Chi_so_pcr_lan2 { get; set; }
        [XmlElement(ElementName = "chi_so_pcr_lan2")]
        public string m_Chi_so_pcr_lan2 { get { return Chi_so_pcr_lan2.toVString(); } set { } }

        [XmlIgnore]
        public DateTime Ngay_lay_mau_pcr_lan2 { get; set; }
        [XmlElement(ElementName = "ngay_lay_mau_pcr_lan2")]
        public string m_Ngay_lay_mau_pcr_lan2 { get { return ClsRule.GetString(Ngay_lay_mau_pcr_lan2); } set { } }

        [XmlIgnore]
        public DateTime Ngay_mat { get; set; }
        [XmlElement(ElementName = "ngay_mat")]
        public string m_Ngay_mat { get { return ClsRule.GetString(Ngay_mat); } set { } }

        /// <summary>
        /// XmlSerializer omits a nested section that is null, so a record written without
        /// ds_dot_dieu_tri, ds_tien_su_benh_gd or ds_xu_tri simply lacks those elements.
        /// </summary>
        [XmlElement(ElementName = "ds_dot_dieu_tri")]
        public Ds_dot_dieu_tri Ds_dot_dieu_tri { get; set; }
        [XmlElement(ElementName = "ds_tien_su_benh_gd")]
        public Ds_tien_su_benh_gd Ds_tien_su_benh_gd { get; set; }
        [XmlElement(ElementName = "ds_xu_tri")]
        public Ds_xu_tri Ds_xu_tri { get; set; }
        /// <summary>
        /// This value is never written to XML, but the khoi_lieu_arv_tai_cs getter compares against
        /// it. It must be assigned before serializing, or the comparison uses DateTime.MinValue.
        /// </summary>
        [XmlIgnore]
        public DateTime ngaybatdaudt { get; set; }
    }
}
