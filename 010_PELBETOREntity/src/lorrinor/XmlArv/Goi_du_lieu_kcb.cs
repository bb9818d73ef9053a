/*
 * Root of the exported package: facility code and name plus period strings, followed by
 * du_lieu_ban_dau, which leads down to patients and their visits.
 */
using System.Xml.Serialization;

namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    [XmlRoot(ElementName = "goi_du_lieu_kcb")]
    public class Goi_du_lieu_kcb
    {
        public Goi_du_lieu_kcb() { }
        [XmlElement(ElementName = "ma_cskcb")]
        public string Ma_cskcb { get; set; }
        [XmlElement(ElementName = "ten_cskcb")]
        public string Ten_cskcb { get; set; }
        /// <summary>
        /// The period values are plain strings, written exactly as assigned with no date
        /// conversion.
        /// </summary>
        [XmlElement(ElementName = "tu_ngay")]
        public string Tu_ngay { get; set; }
        [XmlElement(ElementName = "den_ngay")]
        public string Den_ngay { get; set; }
        [XmlElement(ElementName = "ngay")]
        public string Ngay { get; set; }

        [XmlElement(ElementName = "du_lieu_ban_dau")]
        public Du_lieu_ban_dau Du_lieu_ban_dau { get; set; }
    }
}
