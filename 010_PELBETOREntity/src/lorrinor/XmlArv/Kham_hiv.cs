/*
 * Describes one HIV examination record under the "kham_hiv" element for XmlSerializer. Plain
 * string properties start as "" and are written as they are. Dates and some text are kept in
 * XmlIgnore properties and reach the XML only through m_ properties whose getters format them:
 * dates through ClsRule.GetString, text through toVString, and the tuberculosis symptom
 * description chosen from its code. The m_ setters are empty, so the properties stay serializable,
 * but reading XML back does not fill the source values.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using PELBETOR.Common;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "kham_hiv")]
    public class Kham_hiv
    {
        [XmlElement(ElementName = "ma_lk")]
        public string Ma_lk { get; set; } = "";
        /// <summary>
        /// Holds the raw value, which is written only through m_Tinh_trang_dk.
        /// </summary>
        [XmlIgnore]
        public string Tinh_trang_dk { get; set; } = "";
        /// <summary>
        /// Normalizes the value through toVString, then removes every single quote from the result.
        /// </summary>
        [XmlElement(ElementName = "tinh_trang_dk")]
        public string m_Tinh_trang_dk { get { return Tinh_trang_dk.toVString().Replace("'",""); } set { } }
        [XmlElement(ElementName = "vien_gan_ghi_ro")]
        public string Vien_gan_ghi_ro { get; set; } = "";
        [XmlElement(ElementName = "trieu_chung_khac_ghi_ro")]
        public string Trieu_chung_khac_ghi_ro { get; set; } = "";
        [XmlElement(ElementName = "doi_tuong_kham")]
        public string Doi_tuong_kham { get; set; } = "";
        [XmlElement(ElementName = "gd_lam_sang_hiv")]
        public string Gd_lam_sang_hiv { get; set; } = "";
        [XmlElement(ElementName = "sang_loc_lao")]
        public string Sang_loc_lao { get; set; } = "";
        [XmlElement(ElementName = "trieu_chung_lao")]
        public string Trieu_chung_lao { get; set; } = "";
        [XmlElement(ElementName = "trieu_chung_lao_khac")]
        public string Trieu_chung_lao_khac { get; set; } = "";
        [XmlElement(ElementName = "kq_xn_lao")]
        public string Kq_xn_lao { get; set; } = "";
        [XmlElement(ElementName = "trieu_chung")]
        public string Trieu_chung { get; set; } = "";

        /// <summary>
        /// This date has no initializer, so an unset date is DateTime.MinValue, and how that is
        /// written depends on ClsRule.GetString.
        /// </summary>
        [XmlIgnore]
        public DateTime Ngay_khang_dinh_lao { get; set; } //16.2 N YYYYMMDD
        /// <summary>
        /// Returns the date as text, and because the setter is empty, values read from XML leave
        /// Ngay_khang_dinh_lao unchanged.
        /// </summary>
        [XmlElement(ElementName = "ngay_khang_dinh_lao")]
        public string m_Ngay_khang_dinh_lao { get { return ClsRule.GetString(Ngay_khang_dinh_lao); } set { } }
        [XmlIgnore]
        public DateTime Ngay_khoi_lieu_lao { get; set; } //10	N YYYYMMDD
        [XmlElement(ElementName = "ngay_khoi_lieu_lao")]
        public string m_Ngay_khoi_lieu_lao { get { return ClsRule.GetString(Ngay_khoi_lieu_lao); } set { } }
        [XmlElement(ElementName = "nguoi_nha_linh_thuoc")]
        public string Nguoi_nha_linh_thuoc { get; set; } = "";
        [XmlIgnore]
        public DateTime Ngay_hen_tai_kham { get; set; } //8	N YYYYMMDD
        [XmlElement(ElementName = "ngay_hen_tai_kham")]
        public string m_Ngay_hen_tai_kham { get { return ClsRule.GetString(Ngay_hen_tai_kham); } set { } }
        [XmlElement(ElementName = "so_ngay_tre_hen")]
        public string So_ngay_tre_hen { get; set; } = "";
        /// <summary>
        /// Unlike the plain strings, the _mt descriptions have no initializer and may be null when
        /// they are passed to toVString.
        /// </summary>
        [XmlIgnore]
        public string Tinh_trang_dk_mt { get; set; }//(0,3)	mô tả string(500) Bắt buộc trả khi tinh_trang_dk 
        [XmlElement(ElementName = "tinh_trang_dk_mt")]
        public string m_Tinh_trang_dk_mt { get { return Tinh_trang_dk_mt.toVString(); } set { } }
        [XmlIgnore]
        public string Doi_tuong_kham_mt { get; set; }//(0,2)	mô tả string(500) Bắt buộc trả khi tinh_trang_dk = 2
        [XmlElement(ElementName = "doi_tuong_kham_mt")]
        public string m_Doi_tuong_kham_mt { get { return Doi_tuong_kham_mt.toVString(); } set { } }
        [XmlIgnore]
        public string Trieu_chung_lao_mt { get; set; }//(0,3)	mô tả string(500) Bắt buộc trả khi trieu_chung_lao = 0
        [XmlElement(ElementName = "trieu_chung_lao_mt")]
        public string m_Trieu_chung_lao_mt
        {
            get
            {
                // Codes "0" to "5" write a fixed description and ignore Trieu_chung_lao_mt, so "2"
                // writes "Sốt". The match is exact, so "" (the default), "02" or " 2" fall through
                // to the default branch.
                switch (Trieu_chung_lao)
                {
                    case "0":
                        return "Không triệu chứng";
                    case "1":
                        return "Ho";
                    case "2":
                        return "Sốt";
                    case "3":
                        return "Sụt cân";
                    case "4":
                        return "Ra mồ hôi đêm";
                    case "5":
                        // Code "5" writes this fixed text, not the free description held in
                        // Trieu_chung_lao_mt.
                        return "Khác(nội dung)";
                    default:
                        return Trieu_chung_lao_mt.toVString();

                }
            }
            // The setter is empty so that XmlSerializer accepts the property, and any deserialized
            // input is dropped.
            set { }
        }
        [XmlIgnore]
        public string Tuan_thu_dieu_tri_mt { get; set; }//(0,3)	mô tả string(500) Bắt buộc trả khi Tuan_thu_dieu_tri = 0
        [XmlElement(ElementName = "tuan_thu_dieu_tri_mt")]
        public string m_Tuan_thu_dieu_tri_mt { get { return Tuan_thu_dieu_tri_mt.toVString(); } set { } }
        /// <summary>
        /// Unlike the tuberculosis symptoms, this code does not select the text of
        /// m_Tuan_thu_dieu_tri_mt, which always comes from Tuan_thu_dieu_tri_mt.
        /// </summary>
        [XmlElement(ElementName = "tuan_thu_dieu_tri")]
        public string Tuan_thu_dieu_tri { get; set; } = "";
        [XmlElement(ElementName = "ma_bac_si")]
        public string Ma_bac_si { get; set; } = "";
        [XmlElement(ElementName = "ten_bac_si")]
        public string Ten_bac_si { get; set; } = "";
        [XmlElement(ElementName = "ma_noi_chuyen_den")]
        public string Ma_noi_chuyen_den { get; set; } = "";
        [XmlElement(ElementName = "ten_noi_chuyen_den")]
        public string Ten_noi_chuyen_den { get; set; } = "";
    }
}
