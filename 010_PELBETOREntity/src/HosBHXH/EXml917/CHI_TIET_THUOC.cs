/*
 * XmlSerializer mapping for one CHI_TIET_THUOC record and a DSACH_CHI_TIET_THUOC list of them;
 * each element name equals its property name. Descriptive fields such as HAM_LUONG, LIEU_DUNG and
 * NGAY_YL are strings, while STT, the amounts and MA_PTTT are decimals.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.EXml917
{
    [XmlRoot(ElementName = "CHI_TIET_THUOC")]
    public class CHI_TIET_THUOC
    {
        [XmlElement(ElementName = "MA_LK")]
        public string MA_LK { get; set; }
        /// <summary>
        /// A decimal, so non-numeric text makes XmlSerializer throw when reading.
        /// </summary>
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
        /// <summary>
        /// A string, kept exactly as given, with no format check.
        /// </summary>
        [XmlElement(ElementName = "SO_DANG_KY")]
        public string SO_DANG_KY { get; set; }
        /// <summary>
        /// SO_LUONG, DON_GIA, TYLE_TT and THANH_TIEN are stored independently; nothing here
        /// multiplies or checks them. An element missing from the XML leaves 0, and every value, 0
        /// included, is written.
        /// </summary>
        [XmlElement(ElementName = "SO_LUONG")]
        public decimal SO_LUONG { get; set; }
        [XmlElement(ElementName = "DON_GIA")]
        public decimal DON_GIA { get; set; }
        [XmlElement(ElementName = "TYLE_TT")]
        public decimal TYLE_TT { get; set; }
        [XmlElement(ElementName = "THANH_TIEN")]
        public decimal THANH_TIEN { get; set; }
        [XmlElement(ElementName = "MA_KHOA")]
        public string MA_KHOA { get; set; }
        [XmlElement(ElementName = "MA_BAC_SI")]
        public string MA_BAC_SI { get; set; }
        [XmlElement(ElementName = "MA_BENH")]
        public string MA_BENH { get; set; }
        [XmlElement(ElementName = "NGAY_YL")]
        public string NGAY_YL { get; set; }
        /// <summary>
        /// A decimal, so it is always written and must be numeric when read.
        /// </summary>
        [XmlElement(ElementName = "MA_PTTT")]
        public decimal MA_PTTT { get; set; }
    }

    [XmlRoot(ElementName = "DSACH_CHI_TIET_THUOC")]
    public class DSACH_CHI_TIET_THUOC
    {
        public DSACH_CHI_TIET_THUOC()
        {
            CHI_TIET_THUOC = new List<CHI_TIET_THUOC>();
        }
        /// <summary>
        /// XmlElement writes each item as a CHI_TIET_THUOC child directly under the root, with no
        /// wrapper; the constructor starts the list empty.
        /// </summary>
        [XmlElement(ElementName = "CHI_TIET_THUOC")]
        public List<CHI_TIET_THUOC> CHI_TIET_THUOC { get; set; }
    }
}
