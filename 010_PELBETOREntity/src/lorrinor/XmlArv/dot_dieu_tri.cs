/*
 * Describes one dot_dieu_tri period for XmlSerializer output, with the same layout as Benh_an.
 * Ignored plain properties carry the data, and m_ mirrors with empty setters write it: text
 * through toVString and dates through ClsRule.GetString. Only the Ngay_bd alias has no mirror, so
 * it stays out of the XML.
 */
using PELBETOR.Common;
using System;
using System.Text;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "dot_dieu_tri")]
    public class Dot_dieu_tri
    {
        /// <summary>
        /// This code names the period. Every value below must be set on the plain property, because
        /// deserializing into an m_ mirror stores nothing.
        /// </summary>
        [XmlIgnore]
        public string Ma_dot_dieu_tri { get; set; }
        [XmlElement(ElementName = "ma_dot_dieu_tri")]
        public string m_Ma_dot_dieu_tri { get { return Ma_dot_dieu_tri.toVString(); } set { } }

        /// <summary>
        /// Benh_an has the same ma_ba_arv and ma_bn fields. Carrying them here lets a period listed
        /// directly in Du_lieu_cap_nhat.Ds_dot_dieu_tri stand on its own, without a parent benh_an
        /// element.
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
        /// Ngay_bd reads this property, so changing the registration date also moves the period
        /// start. An unset value is DateTime.MinValue, not null.
        /// </summary>
        [XmlIgnore]
        public DateTime Ngay_dang_ky { get; set; }
        [XmlElement(ElementName = "ngay_dang_ky")]
        public string m_Ngay_dang_ky { get { return ClsRule.GetString(Ngay_dang_ky); } set { } }

        [XmlIgnore]
        public string Ly_do_dang_ky { get; set; }
        [XmlElement(ElementName = "ly_do_dang_ky")]
        public string m_Ly_do_dang_ky { get { return Ly_do_dang_ky.toVString(); } set { } }

        [XmlIgnore]
        public string Noi_gioi_thieu { get; set; }
        [XmlElement(ElementName = "noi_gioi_thieu")]
        public string m_Noi_gioi_thieu { get { return Noi_gioi_thieu.toVString(); } set { } }

        [XmlIgnore]
        public string Ma_noi_chuyen_den { get; set; }
        [XmlElement(ElementName = "ma_noi_chuyen_den")]
        public string m_Ma_noi_chuyen_den { get { return Ma_noi_chuyen_den.toVString(); } set { } }

        [XmlIgnore]
        public string Ten_noi_chuyen_den { get; set; }
        [XmlElement(ElementName = "ten_noi_chuyen_den")]
        public string m_Ten_noi_chuyen_den { get { return Ten_noi_chuyen_den.toVString(); } set { } }

        /// <summary>
        /// No null is possible here, so an unset ngay_gioi_thieu still reaches ClsRule.GetString as
        /// DateTime.MinValue.
        /// </summary>
        [XmlIgnore]
        public DateTime Ngay_gioi_thieu { get; set; }
        [XmlElement(ElementName = "ngay_gioi_thieu")]
        public string m_Ngay_gioi_thieu { get { return ClsRule.GetString(Ngay_gioi_thieu); } set { } }

        [XmlIgnore]
        public string Chan_doan_noi_chuyen { get; set; }
        [XmlElement(ElementName = "chan_doan_noi_chuyen")]
        public string m_Chan_doan_noi_chuyen { get { return Chan_doan_noi_chuyen.toVString(); } set { } }

        /// <summary>
        /// Ket_thuc is free text, separate from the Ngay_ket_thuc date below. The serializer writes
        /// both independently and does not check that they agree.
        /// </summary>
        [XmlIgnore]
        public string Ket_thuc { get; set; }
        [XmlElement(ElementName = "ket_thuc")]
        public string m_Ket_thuc { get { return Ket_thuc.toVString(); } set { } }

        [XmlIgnore]
        public DateTime Ngay_ket_thuc { get; set; }
        [XmlElement(ElementName = "ngay_ket_thuc")]
        public string m_Ngay_ket_thuc { get { return ClsRule.GetString(Ngay_ket_thuc); } set { } }

        [XmlIgnore]
        public string Ly_do_ket_thuc { get; set; }
        [XmlElement(ElementName = "ly_do_ket_thuc")]
        public string m_Ly_do_ket_thuc { get { return Ly_do_ket_thuc.toVString(); } set { } }

        [XmlIgnore]
        public string Ma_noi_chuyen_di { get; set; }
        [XmlElement(ElementName = "ma_noi_chuyen_di")]
        public string m_Ma_noi_chuyen_di { get { return Ma_noi_chuyen_di.toVString(); } set { } }

        [XmlIgnore]
        public string Ten_noi_chuyen_di { get; set; }
        [XmlElement(ElementName = "ten_noi_chuyen_di")]
        public string m_Ten_noi_chuyen_di { get { return Ten_noi_chuyen_di.toVString(); } set { } }
        /// <summary>
        /// Each _mt field holds a value separate from the field of the same name without the
        /// suffix, and is written as its own element.
        /// </summary>
        [XmlIgnore]
        public string Ly_do_dang_ky_mt { get; set; }
        [XmlElement(ElementName = "ly_do_dang_ky_mt")]
        public string m_Ly_do_dang_ky_mt { get { return Ly_do_dang_ky_mt.toVString(); } set { } }
        [XmlIgnore]
        public string Noi_gioi_thieu_mt { get; set; }
        [XmlElement(ElementName = "noi_gioi_thieu_mt")]
        public string m_Noi_gioi_thieu_mt { get { return Noi_gioi_thieu_mt.toVString(); } set { } }
        [XmlIgnore]
        public string Ly_do_ket_thuc_mt { get; set; }
        [XmlElement(ElementName = "ly_do_ket_thuc_mt")]
        public string m_Ly_do_ket_thuc_mt { get { return Ly_do_ket_thuc_mt.toVString(); } set { } }

        /// <summary>The period start: its registration date.</summary>
        [XmlIgnore]
        public DateTime Ngay_bd => Ngay_dang_ky;
    }
}
