/*
 * Describes one tien_su_benh_gd entry for XmlSerializer output. Each value lives in a plain
 * property marked XmlIgnore, and the serializer reads a paired m_ property instead, whose getter
 * passes that value through toVString. The m_ setters are empty, so deserializing fills nothing,
 * and values must be set on the plain properties before serializing.
 */
using PELBETOR.Common;
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "tien_su_benh_gd")]
    public class Tien_su_benh_gd
    {
        /// <summary>
        /// This is the value callers set. XmlIgnore stops it from being written twice, once raw and
        /// once through m_Id.
        /// </summary>
        [XmlIgnore]
        public string Id { get; set; }
        /// <summary>
        /// XmlSerializer writes only public properties that have both a getter and a setter, so the
        /// empty setter is what keeps this element in the output.
        /// </summary>
        [XmlElement(ElementName = "id")]
        public string m_Id { get { return Id.toVString(); } set { } }

        [XmlIgnore]
        public string Ma_ba_arv { get; set; }
        [XmlElement(ElementName = "ma_ba_arv")]
        public string m_Ma_ba_arv { get { return Ma_ba_arv.toVString(); } set { } }

        [XmlIgnore]
        public string Quan_he { get; set; }
        [XmlElement(ElementName = "quan_he")]
        public string m_Quan_he { get { return Quan_he.toVString(); } set { } }

        [XmlIgnore]
        public string Nam_sinh { get; set; }
        [XmlElement(ElementName = "nam_sinh")]
        public string m_Nam_sinh { get { return Nam_sinh.toVString(); } set { } }

        [XmlIgnore]
        public string Tinh_trang_hiv { get; set; }
        [XmlElement(ElementName = "tinh_trang_hiv")]
        public string m_Tinh_trang_hiv { get { return Tinh_trang_hiv.toVString(); } set { } }

        [XmlIgnore]
        public string Dang_dieu_tri_arv { get; set; }
        [XmlElement(ElementName = "dang_dieu_tri_arv")]
        public string m_Dang_dieu_tri_arv { get { return Dang_dieu_tri_arv.toVString(); } set { } }

        [XmlIgnore]
        public string Noi_dieu_tri { get; set; }
        [XmlElement(ElementName = "noi_dieu_tri")]
        public string m_Noi_dieu_tri { get { return Noi_dieu_tri.toVString(); } set { } }

        [XmlIgnore]
        public string Quan_he_mt { get; set; }
        [XmlElement(ElementName = "quan_he_mt")]
        public string m_Quan_he_mt { get { return Quan_he_mt.toVString(); } set { } }
    }
}
