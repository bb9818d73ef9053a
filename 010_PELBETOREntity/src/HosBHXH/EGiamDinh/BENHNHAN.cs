/*
 * Groups five XML sections, XML1 to XML5, where XML2 to XML5 are list wrapper classes. Their
 * XmlRoot and XmlElement attributes make XmlSerializer write each wrapper as a named root element,
 * with its items as repeated child elements. A new BENHNHAN starts with XML1 to XML3 allocated and
 * empty, while XML4 and XML5 must be assigned before use.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.EGiamDinh
{
    public class BENHNHAN
    {
        /// <summary>
        /// Only XML1 to XML3 are created here. XML4 and XML5 start as null, so code that reads them
        /// must check or assign them first.
        /// </summary>
        public BENHNHAN()
        {
            this.XML1 = new TONG_HOP();
            this.XML2 = new DSACH_CHI_TIET_THUOC();
            this.XML3 = new DSACH_CHI_TIET_DVKT();
        }
        public TONG_HOP XML1 { get; set; }
        public DSACH_CHI_TIET_THUOC XML2 { get; set; }
        public DSACH_CHI_TIET_DVKT XML3 { get; set; }

        public DSACH_CHI_TIET_CLS XML4 { get; set; }
        public DSACH_CHI_TIET_DIEN_BIEN_BENH XML5 { get; set; }
    }

    [XmlRoot(ElementName = "DSACH_CHI_TIET_THUOC")]
    public class DSACH_CHI_TIET_THUOC
    {
        public DSACH_CHI_TIET_THUOC()
        {
            this.CHI_TIET_THUOC = new List<CHI_TIET_THUOC>();
        }
        /// <summary>
        /// XmlElement on the list writes each item as a CHI_TIET_THUOC element directly under the
        /// root, with no extra element wrapping the list. The other wrapper classes below follow
        /// the same pattern.
        /// </summary>
        [XmlElement(ElementName = "CHI_TIET_THUOC")]
        public List<CHI_TIET_THUOC> CHI_TIET_THUOC { get; set; }
    }

    [XmlRoot(ElementName = "DSACH_CHI_TIET_DVKT")]
    public class DSACH_CHI_TIET_DVKT
    {
        public DSACH_CHI_TIET_DVKT()
        {
            this.CHI_TIET_DVKT = new List<CHI_TIET_DVKT>();
        }
        [XmlElement(ElementName = "CHI_TIET_DVKT")]
        public List<CHI_TIET_DVKT> CHI_TIET_DVKT { get; set; }
    }
    [XmlRoot(ElementName = "DSACH_CHI_TIET_CLS")]
    public class DSACH_CHI_TIET_CLS
    {
        public DSACH_CHI_TIET_CLS()
        {
            this.CHI_TIET_CLS = new List<CHI_TIET_CLS>();
        }
        [XmlElement(ElementName = "CHI_TIET_CLS")]
        public List<CHI_TIET_CLS> CHI_TIET_CLS { get; set; }
    }

    [XmlRoot(ElementName = "DSACH_CHI_TIET_DIEN_BIEN_BENH")]
    public class DSACH_CHI_TIET_DIEN_BIEN_BENH
    {
        public DSACH_CHI_TIET_DIEN_BIEN_BENH()
        {
            this.CHI_TIET_DIEN_BIEN_BENH = new List<CHI_TIET_DIEN_BIEN_BENH>();
        }
        [XmlElement(ElementName = "CHI_TIET_DIEN_BIEN_BENH")]
        public List<CHI_TIET_DIEN_BIEN_BENH> CHI_TIET_DIEN_BIEN_BENH { get; set; }
    }
}
