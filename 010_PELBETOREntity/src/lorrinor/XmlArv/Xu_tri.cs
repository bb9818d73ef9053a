/*
 * Holds one xu_tri row for XmlSerializer, and Ds_xu_tri lists these rows. As with the other row
 * classes, code fills [XmlIgnore] properties, and m_ properties emit them through toVString or
 * ClsRule.GetString. All m_ setters are empty, so XML read back leaves the fields unset. Tu_ngay
 * and Den_ngay are separate DateTime fields, and this class never compares them.
 */
namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    using PELBETOR.Common;
    using System;
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "xu_tri")]
    public class Xu_tri
    {
        #region ma_lk
        /// <summary>
        /// The six backing strings declared before Ma_bac_si have no initializer and start null.
        /// Ma_bac_si and the four strings after it start as empty strings.
        /// </summary>
        [XmlIgnore]
        public string Ma_lk { get; set; }
        [XmlElement(ElementName = "ma_lk")]
        public string m_Ma_lk
        {
            get { return Ma_lk.toVString(); }
            set { }
        }
        #endregion
        #region ma_xu_tri
        [XmlIgnore]
        public string Ma_xu_tri { get; set; }
        [XmlElement(ElementName = "ma_xu_tri")]
        public string m_Ma_xu_tri
        {
            get { return Ma_xu_tri.toVString(); }
            set { }
        }
        #endregion
        #region ten_xu_tri
        [XmlIgnore]
        public string Ten_xu_tri { get; set; }
        [XmlElement(ElementName = "ten_xu_tri")]
        public string m_Ten_xu_tri
        {
            get { return Ten_xu_tri.toVString(); }
            set { }
        }
        #endregion
        #region ma_phac_do
        [XmlIgnore]
        public string Ma_phac_do { get; set; }
        [XmlElement(ElementName = "ma_phac_do")]
        public string m_Ma_phac_do
        {
            get { return Ma_phac_do.toVString(); }
            set { }
        }
        #endregion
        #region ten_phac_do
        [XmlIgnore]
        public string Ten_phac_do { get; set; }
        [XmlElement(ElementName = "ten_phac_do")]
        public string m_Ten_phac_do
        {
            get { return Ten_phac_do.toVString(); }
            set { }
        }
        #endregion
        #region tu_ngay
        /// <summary>
        /// An unassigned DateTime holds DateTime.MinValue, which ClsRule.GetString still formats
        /// and which is written as tu_ngay.
        /// </summary>
        [XmlIgnore]
        public DateTime Tu_ngay { get; set; }
        [XmlElement(ElementName = "tu_ngay")]
        public string m_Tu_ngay
        {
            get { return ClsRule.GetString(Tu_ngay); }
            set { }
        }
        #endregion
        #region den_ngay
        /// <summary>
        /// Like Tu_ngay, this is DateTime.MinValue until set and is formatted the same way.
        /// </summary>
        [XmlIgnore]
        public DateTime Den_ngay { get; set; }
        [XmlElement(ElementName = "den_ngay")]
        public string m_Den_ngay
        {
            get { return ClsRule.GetString(Den_ngay); }
            set { }
        }
        #endregion
        #region ly_do_ket_thuc
        [XmlIgnore]
        public string Ly_do_ket_thuc { get; set; }
        [XmlElement(ElementName = "ly_do_ket_thuc")]
        public string m_Ly_do_ket_thuc
        {
            get { return Ly_do_ket_thuc.toVString(); }
            set { }
        }
        #endregion
        /// <summary>
        /// From here on, backing strings start empty, so toVString gets null for these only if a
        /// caller assigns null.
        /// </summary>
        [XmlIgnore]
        public string Ma_bac_si { get; set; } = "";
        [XmlElement(ElementName = "ma_bac_si")]
        public string m_Ma_bac_si
        {
            get { return Ma_bac_si.toVString(); }
            set { }
        }
        [XmlIgnore]
        public string Ten_bac_si { get; set; } = "";
        [XmlElement(ElementName = "ten_bac_si")]
        public string m_Ten_bac_si
        {
            get { return Ten_bac_si.toVString(); }
            set { }
        }
        [XmlIgnore]
        public string Ly_do_ket_thuc_mt { get; set; } = "";
        [XmlElement(ElementName = "ly_do_ket_thuc_mt")]
        public string m_Ly_do_ket_thuc_mt
        {
            get { return Ly_do_ket_thuc_mt.toVString(); }
            set { }
        }
        [XmlIgnore]
        public string Id { get; set; } = "";

        /// <summary>
        /// The empty setter keeps id serializable; an id value in input XML never reaches Id.
        /// </summary>
        [XmlElement(ElementName = "id")]
        public string m_Id
        {
            get { return Id.toVString(); }
            set { }
        }
        [XmlIgnore]
        public string Ma_ba_arv { get; set; } = "";

        /// <summary>
        /// Written through toVString like the other text fields; the empty setter drops any
        /// ma_ba_arv value read from XML.
        /// </summary>
        [XmlElement(ElementName = "ma_ba_arv")]
        public string m_Ma_ba_arv
        {
            get { return Ma_ba_arv.toVString(); }
            set { }
        }
    }
}
