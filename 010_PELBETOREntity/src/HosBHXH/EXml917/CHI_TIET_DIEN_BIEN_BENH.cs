/*
 * XmlSerializer mapping for one CHI_TIET_DIEN_BIEN_BENH record and the
 * DSACH_CHI_TIET_DIEN_BIEN_BENH list that holds them; element names match property names.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.EXml917
{
    [XmlRoot(ElementName = "CHI_TIET_DIEN_BIEN_BENH")]
    public class CHI_TIET_DIEN_BIEN_BENH
    {
        [XmlElement(ElementName = "MA_LK")]
        public string MA_LK { get; set; }
        [XmlElement(ElementName = "STT")]
        public decimal STT { get; set; }
        [XmlElement(ElementName = "DIEN_BIEN")]
        public string DIEN_BIEN { get; set; }
        [XmlElement(ElementName = "HOI_CHAN")]
        public string HOI_CHAN { get; set; }
        [XmlElement(ElementName = "PHAU_THUAT")]
        public string PHAU_THUAT { get; set; }
        /// <summary>
        /// A string, so no date format is enforced on read or write.
        /// </summary>
        [XmlElement(ElementName = "NGAY_YL")]
        public string NGAY_YL { get; set; }
    }

    [XmlRoot(ElementName = "DSACH_CHI_TIET_DIEN_BIEN_BENH")]
    public class DSACH_CHI_TIET_DIEN_BIEN_BENH
    {
        public DSACH_CHI_TIET_DIEN_BIEN_BENH()
        {
            CHI_TIET_DIEN_BIEN_BENH = new List<CHI_TIET_DIEN_BIEN_BENH>();
        }
        /// <summary>
        /// Items are written as repeated children of the root with no wrapper element; the list
        /// starts empty, so a new instance accepts Add.
        /// </summary>
        [XmlElement(ElementName = "CHI_TIET_DIEN_BIEN_BENH")]
        public List<CHI_TIET_DIEN_BIEN_BENH> CHI_TIET_DIEN_BIEN_BENH { get; set; }
    }
}
