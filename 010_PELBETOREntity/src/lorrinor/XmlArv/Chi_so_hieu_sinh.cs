/*
 * Carries eight text values for XML output through XmlSerializer. Each value is held in an
 * [XmlIgnore] property that code sets. Beside it is an m_ property that XmlSerializer writes under
 * the lowercase element name, and it returns the value passed through toVString. The m_ setters
 * exist only so XmlSerializer treats these as read/write properties. They discard what they are
 * given, so deserializing XML fills none of the values. XmlRoot names the element only when this
 * class is the document root.
 */
namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    using PELBETOR.Common;
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "chi_so_hieu_sinh")]
    public class Chi_so_hieu_sinh
    {
        #region fields
        [XmlIgnore]
        public string Ma_lk { get; set; } = "";
        [XmlElement(ElementName = "ma_lk")]
        public string m_Ma_lk
        {
            get { return Ma_lk.toVString(); }
            set { }
        }
        [XmlIgnore]
        public string Chieu_cao { get; set; } = "";
        [XmlElement(ElementName = "chieu_cao")]
        public string m_Chieu_cao
        {
            get { return Chieu_cao.toVString(); }
            set { }
        }
        [XmlIgnore]
        public string Can_nang { get; set; } = "";
        [XmlElement(ElementName = "can_nang")]
        public string m_Can_nang
        {
            get { return Can_nang.toVString(); }
            set { }
        }
        [XmlIgnore]
        public string Huyet_ap { get; set; } = "";
        [XmlElement(ElementName = "huyet_ap")]
        public string m_Huyet_ap
        {
            get { return Huyet_ap.toVString(); }
            set { }
        }
        [XmlIgnore]
        public string Nhiet_do { get; set; } = "";
        [XmlElement(ElementName = "nhiet_do")]
        public string m_Nhiet_do
        {
            get { return Nhiet_do.toVString(); }
            set { }
        }
        [XmlIgnore]
        public string Mach { get; set; } = "";
        [XmlElement(ElementName = "mach")]
        public string m_Mach
        {
            get { return Mach.toVString(); }
            set { }
        }
        [XmlIgnore]
        public string Nhip_tho { get; set; } = "";
        [XmlElement(ElementName = "nhip_tho")]
        public string m_Nhip_tho
        {
            get { return Nhip_tho.toVString(); }
            set { }
        }
        [XmlIgnore]
        public string BMI { get; set; } = "";
        [XmlElement(ElementName = "BMI")]
        public string m_BMI
        {
            get { return BMI.toVString(); }
            set { }
        }
        #endregion
    }
}
