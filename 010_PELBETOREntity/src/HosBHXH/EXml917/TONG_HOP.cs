/*
 * Maps the TONG_HOP XML element to a class for XmlSerializer, with each element name matching its
 * property name. Dates and several codes stay as strings and are not parsed here. Amounts and
 * codes are decimal, except MUC_HUONG, which is double. SO_NGAY_DTRI and KET_QUA_DTRI are
 * nullable, so when their elements are absent they can be told apart from zero.
 */
using System;
using System.Xml.Serialization;

namespace PELBETOR.Entity.HosBHXH.EXml917
{
    /// <summary>
    /// The root name must match exactly, since XmlSerializer rejects a document whose root element
    /// has a different name.
    /// </summary>
    [XmlRoot(ElementName = "TONG_HOP")]
    public class TONG_HOP
    {
        public TONG_HOP()
        {
        }
        [XmlElement(ElementName = "MA_LK")]
        public string MA_LK { get; set; }
        /// <summary>
        /// A non-nullable decimal stays 0 when its element is absent, but a present value that is
        /// not numeric makes deserialization fail.
        /// </summary>
        [XmlElement(ElementName = "STT")]
        public decimal STT { get; set; }
        [XmlElement(ElementName = "MA_BN")]
        public string MA_BN { get; set; }
        [XmlElement(ElementName = "HO_TEN")]
        public string HO_TEN { get; set; }
        /// <summary>
        /// Kept as raw text, so any date format in the source passes through unchecked.
        /// </summary>
        [XmlElement(ElementName = "NGAY_SINH")]
        public string NGAY_SINH { get; set; }
        [XmlElement(ElementName = "GIOI_TINH")]
        public decimal GIOI_TINH { get; set; }
        [XmlElement(ElementName = "DIA_CHI")]
        public string DIA_CHI { get; set; }
        [XmlElement(ElementName = "MA_THE")]
        public string MA_THE { get; set; }
        [XmlElement(ElementName = "MA_DKBD")]
        public string MA_DKBD { get; set; }
        [XmlElement(ElementName = "GT_THE_TU")]
        public string GT_THE_TU { get; set; }
        [XmlElement(ElementName = "GT_THE_DEN")]
        public string GT_THE_DEN { get; set; }
        [XmlElement(ElementName = "TEN_BENH")]
        public string TEN_BENH { get; set; }
        [XmlElement(ElementName = "MA_BENH")]
        public string MA_BENH { get; set; }
        [XmlElement(ElementName = "MA_BENHKHAC")]
        public string MA_BENHKHAC { get; set; }
        [XmlElement(ElementName = "MA_LYDO_VVIEN")]
        public string MA_LYDO_VVIEN { get; set; }
        [XmlElement(ElementName = "MA_NOI_CHUYEN")]
        public string MA_NOI_CHUYEN { get; set; }
        [XmlElement(ElementName = "MA_TAI_NAN")]
        public decimal MA_TAI_NAN { get; set; }
        [XmlElement(ElementName = "NGAY_VAO")]
        public string NGAY_VAO { get; set; }
        [XmlElement(ElementName = "NGAY_RA")]
        public string NGAY_RA { get; set; }
        /// <summary>
        /// Nullable, unlike most numeric fields, so a missing element leaves null rather than 0.
        /// </summary>
        [XmlElement(ElementName = "SO_NGAY_DTRI")]
        public Nullable<decimal> SO_NGAY_DTRI { get; set; }
        [XmlElement(ElementName = "KET_QUA_DTRI")]
        public Nullable<decimal> KET_QUA_DTRI { get; set; }
        [XmlElement(ElementName = "TINH_TRANG_RV")]
        public decimal TINH_TRANG_RV { get; set; }
        [XmlElement(ElementName = "NGAY_TTOAN")]
        public string NGAY_TTOAN { get; set; }
        /// <summary>
        /// The only double in the class, so arithmetic that mixes it with the decimal totals needs
        /// an explicit conversion.
        /// </summary>
        [XmlElement(ElementName = "MUC_HUONG")]
        public double MUC_HUONG { get; set; }
        [XmlElement(ElementName = "T_THUOC")]
        public decimal T_THUOC { get; set; }
        [XmlElement(ElementName = "T_VTYT")]
        public decimal T_VTYT { get; set; }
        [XmlElement(ElementName = "T_TONGCHI")]
        public decimal T_TONGCHI { get; set; }
        [XmlElement(ElementName = "T_BHTT")]
        public decimal T_BHTT { get; set; }
        [XmlElement(ElementName = "T_BNTT")]
        public decimal T_BNTT { get; set; }
        [XmlElement(ElementName = "T_NGUONKHAC")]
        public decimal T_NGUONKHAC { get; set; }
        [XmlElement(ElementName = "T_NGOAIDS")]
        public decimal T_NGOAIDS { get; set; }
        /// <summary>
        /// The year and month are held as strings, so they are compared as text unless they are
        /// converted first.
        /// </summary>
        [XmlElement(ElementName = "NAM_QT")]
        public string NAM_QT { get; set; }
        [XmlElement(ElementName = "THANG_QT")]
        public string THANG_QT { get; set; }
        [XmlElement(ElementName = "MA_LOAI_KCB")]
        public decimal MA_LOAI_KCB { get; set; }
        [XmlElement(ElementName = "MA_KHOA")]
        public string MA_KHOA { get; set; }
        [XmlElement(ElementName = "MA_CSKCB")]
        public string MA_CSKCB { get; set; }
        [XmlElement(ElementName = "MA_KHUVUC")]
        public string MA_KHUVUC { get; set; }
        [XmlElement(ElementName = "MA_PTTT_QT")]
        public string MA_PTTT_QT { get; set; }
        /// <summary>
        /// Weight is held as text, not as a number.
        /// </summary>
        [XmlElement(ElementName = "CAN_NANG")]
        public string CAN_NANG { get; set; }
    }
}
