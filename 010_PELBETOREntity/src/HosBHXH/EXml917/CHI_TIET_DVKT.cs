/*
 * XmlSerializer mapping for one CHI_TIET_DVKT service record and a DSACH_CHI_TIET_DVKT list of
 * them; each element name equals its property name. Codes and dates are strings, while STT, the
 * amounts and MA_PTTT are decimals.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.EXml917
{
    [XmlRoot(ElementName = "CHI_TIET_DVKT")]
    public class CHI_TIET_DVKT
    {
        [XmlElement(ElementName = "MA_LK")]
        public string MA_LK { get; set; }
        /// <summary>
        /// A decimal, so non-numeric text makes XmlSerializer throw when reading.
        /// </summary>
        [XmlElement(ElementName = "STT")]
        public decimal STT { get; set; }
        [XmlElement(ElementName = "MA_DICH_VU")]
        public string MA_DICH_VU { get; set; }
        [XmlElement(ElementName = "MA_VAT_TU")]
        public string MA_VAT_TU { get; set; }
        [XmlElement(ElementName = "MA_NHOM")]
        public string MA_NHOM { get; set; }
        [XmlElement(ElementName = "TEN_DICH_VU")]
        public string TEN_DICH_VU { get; set; }
        [XmlElement(ElementName = "DON_VI_TINH")]
        public string DON_VI_TINH { get; set; }
        /// <summary>
        /// SO_LUONG, DON_GIA, TYLE_TT and THANH_TIEN are independent decimals; THANH_TIEN is not
        /// computed from the others here. Any of them missing from the XML stays 0.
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
        /// <summary>
        /// NGAY_YL and NGAY_KQ are strings, so their format is neither checked nor converted.
        /// </summary>
        [XmlElement(ElementName = "NGAY_YL")]
        public string NGAY_YL { get; set; }
        [XmlElement(ElementName = "NGAY_KQ")]
        public string NGAY_KQ { get; set; }
        /// <summary>
        /// A decimal, unlike the string codes, so it is always written, 0 included, and must be
        /// numeric when read.
        /// </summary>
        [XmlElement(ElementName = "MA_PTTT")]
        public decimal MA_PTTT { get; set; }
    }

    [XmlRoot(ElementName = "DSACH_CHI_TIET_DVKT")]
    public class DSACH_CHI_TIET_DVKT
    {
        public DSACH_CHI_TIET_DVKT()
        {
            CHI_TIET_DVKT = new List<CHI_TIET_DVKT>();
        }
        /// <summary>
        /// Items are written as repeated CHI_TIET_DVKT children directly under the root; the
        /// constructor starts the list empty.
        /// </summary>
        [XmlElement(ElementName = "CHI_TIET_DVKT")]
        public List<CHI_TIET_DVKT> CHI_TIET_DVKT { get; set; }
    }
}
