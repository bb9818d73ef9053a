/*
 * XmlSerializer mapping for one CHI_TIET_CLS record and a DSACH_CHI_TIET_CLS list of them; each
 * element name equals its property name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.EXml917
{
    [XmlRoot(ElementName = "CHI_TIET_CLS")]
    public class CHI_TIET_CLS
    {
        [XmlElement(ElementName = "MA_LK")]
        public string MA_LK { get; set; }
        /// <summary>
        /// A decimal, so XmlSerializer throws on non-numeric text here; NGAY_KQ and the other
        /// strings pass through with no parsing.
        /// </summary>
        [XmlElement(ElementName = "STT")]
        public decimal STT { get; set; }
        [XmlElement(ElementName = "MA_DICH_VU")]
        public string MA_DICH_VU { get; set; }
        [XmlElement(ElementName = "MA_CHI_SO")]
        public string MA_CHI_SO { get; set; }
        [XmlElement(ElementName = "TEN_CHI_SO")]
        public string TEN_CHI_SO { get; set; }
        [XmlElement(ElementName = "GIA_TRI")]
        public string GIA_TRI { get; set; }
        [XmlElement(ElementName = "MA_MAY")]
        public string MA_MAY { get; set; }
        [XmlElement(ElementName = "MO_TA")]
        public string MO_TA { get; set; }
        [XmlElement(ElementName = "KET_LUAN")]
        public string KET_LUAN { get; set; }
        [XmlElement(ElementName = "NGAY_KQ")]
        public string NGAY_KQ { get; set; }
    }

    [XmlRoot(ElementName = "DSACH_CHI_TIET_CLS")]
    public class DSACH_CHI_TIET_CLS
    {
        public DSACH_CHI_TIET_CLS()
        {
            CHI_TIET_CLS = new List<CHI_TIET_CLS>();
        }
        /// <summary>
        /// XmlElement on the list writes each item as a CHI_TIET_CLS child directly under the root,
        /// with no wrapper element; the constructor gives a new instance an empty list that is
        /// ready for Add.
        /// </summary>
        [XmlElement(ElementName = "CHI_TIET_CLS")]
        public List<CHI_TIET_CLS> CHI_TIET_CLS { get; set; }
    }
}
