/*
 * Holds one ket_qua_cls row for XmlSerializer, and Ds_ket_qua_cls lists these rows. It follows the
 * same pattern as Dvkt: code sets [XmlIgnore] properties, and the m_ property beside each one
 * supplies the element text. Every m_ setter here is empty, so deserializing XML leaves every
 * field unset. Gia_tri alone also passes through AddCDDATA. Chi_so gives other code a second name
 * for reading and writing Gia_tri.
 */
namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    using PELBETOR.Common;
    using System;
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "ket_qua_cls")]
    public class Ket_qua_cls
    {
        #region id
        /// <summary>
        /// Backing strings in this class have no initializer and start null, so toVString receives
        /// null for any field that was not assigned.
        /// </summary>
        [XmlIgnore]
        public string Id { get; set; }
        /// <summary>
        /// The empty setter is there so XmlSerializer will write the property; any id value in
        /// incoming XML is discarded.
        /// </summary>
        [XmlElement(ElementName = "id")]
        public string m_Id
        {
            get { return Id.toVString(); }
            set { }
        }
        #endregion
        #region ma_lk
        [XmlIgnore]
        public string Ma_lk { get; set; }
        [XmlElement(ElementName = "ma_lk")]
        public string m_Ma_lk
        {
            get { return Ma_lk.toVString(); }
            set { }
        }
        #endregion
        #region ma_dich_vu
        [XmlIgnore]
        public string Ma_dich_vu { get; set; }
        [XmlElement(ElementName = "ma_dich_vu")]
        public string m_Ma_dich_vu
        {
            get { return Ma_dich_vu.toVString(); }
            set { }
        }
        #endregion
        #region ma_chi_so
        [XmlIgnore]
        public string Ma_chi_so { get; set; }
        [XmlElement(ElementName = "ma_chi_so")]
        public string m_Ma_chi_so
        {
            get { return Ma_chi_so.toVString(); }
            set { }
        }
        #endregion
        #region ten_chi_so
        [XmlIgnore]
        public string Ten_chi_so { get; set; }
        [XmlElement(ElementName = "ten_chi_so")]
        public string m_Ten_chi_so
        {
            get { return Ten_chi_so.toVString(); }
            set { }
        }
        #endregion
        #region gia_tri
        /// <summary>
        /// Chi_so reads and writes this same property, so assigning either one changes what
        /// m_Gia_tri emits.
        /// </summary>
        [XmlIgnore]
        public string Gia_tri { get; set; }
        [XmlElement(ElementName = "gia_tri")]
        public string m_Gia_tri
        {
            // toVString runs first, and AddCDDATA is applied to its result. The element text is
            // whatever AddCDDATA returns for the converted value, and no other field in this class
            // gets that step.
            get { return Gia_tri.toVString().AddCDDATA(); }
            set { }
        }
        #endregion
        #region ma_may
        [XmlIgnore]
        public string Ma_may { get; set; }
        [XmlElement(ElementName = "ma_may")]
        public string m_Ma_may
        {
            get { return Ma_may.toVString(); }
            set { }
        }
        #endregion
        #region mo_ta
        [XmlIgnore]
        public string Mo_ta { get; set; }
        [XmlElement(ElementName = "mo_ta")]
        public string m_Mo_ta
        {
            get { return Mo_ta.toVString(); }
            set { }
        }
        #endregion
        #region ket_luan
        [XmlIgnore]
        public string Ket_luan { get; set; }
        [XmlElement(ElementName = "ket_luan")]
        public string m_Ket_luan
        {
            get { return Ket_luan.toVString(); }
            set { }
        }
        #endregion
        #region ngay_kq
        /// <summary>
        /// Holds DateTime.MinValue until assigned, and that value is still handed to
        /// ClsRule.GetString and written as ngay_kq.
        /// </summary>
        [XmlIgnore]
        public DateTime Ngay_kq { get; set; }
        [XmlElement(ElementName = "ngay_kq")]
        public string m_Ngay_kq
        {
            get { return ClsRule.GetString(Ngay_kq); }
            set { }
        }
        #endregion
        #region ma_bac_si_doc_kq
        [XmlIgnore]
        public string Ma_bac_si_doc_kq { get; set; }
        [XmlElement(ElementName = "ma_bac_si_doc_kq")]
        public string m_Ma_bac_si_doc_kq
        {
            get { return Ma_bac_si_doc_kq.toVString(); }
            set { }
        }
        #endregion
        #region ten_bac_si
        [XmlIgnore]
        public string Ten_bac_si { get; set; }
        [XmlElement(ElementName = "ten_bac_si")]
        public string m_Ten_bac_si
        {
            get { return Ten_bac_si.toVString(); }
            set { }
        }
        #endregion
        #region ma_dich_vu_bv
        [XmlIgnore]
        public string Ma_dich_vu_bv { get; set; }
        [XmlElement(ElementName = "ma_dich_vu_bv")]
        public string m_Ma_dich_vu_bv
        {
            get { return Ma_dich_vu_bv.toVString(); }
            set { }
        }
        #endregion

        /// <summary>The index value (Gia_tri).</summary>
        [XmlIgnore]
        public string Chi_so { get => Gia_tri; set => Gia_tri = value; }
    }
}
