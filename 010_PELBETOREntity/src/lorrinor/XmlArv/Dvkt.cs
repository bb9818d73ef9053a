/*
 * Holds one dvkt row for XmlSerializer, and Ds_dvkt lists these rows. Code sets data on
 * [XmlIgnore] properties. The m_ property beside each one is what gets written, converted with
 * toVString, toDecimal, ClsRule.GetString or "n0" formatting. Most m_ setters are empty and exist
 * so XmlSerializer serializes the property, so reading XML back fills only Pham_vi and Ma_pttt.
 * thanh_tien has no stored value and is derived from three other fields. Lowercase [XmlIgnore]
 * members let other code read or set some fields under a second name without adding elements.
 */
namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    using PELBETOR.Common;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "dvkt")]
    public class Dvkt
    {
        #region field
        #region id
        /// <summary>
        /// Every backing string in this class starts null, unlike in Chi_so_hieu_sinh, so an unset
        /// field reaches toVString (or toDecimal, for Pham_vi) as null.
        /// </summary>
        [XmlIgnore]
        public string Id { get; set; }
        /// <summary>
        /// XmlSerializer writes this getter's result. The empty setter keeps the property
        /// serializable but throws away the incoming XML value.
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
        #region Ma_dich_vu_bv
        [XmlIgnore]
        public string Ma_dich_vu_bv { get; set; }
        [XmlElement(ElementName = "ma_dich_vu_bv")]
        public string m_Ma_dich_vu_bv
        {
            get { return Ma_dich_vu_bv.toVString(); }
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
        #region ma_vat_tu
        [XmlIgnore]
        public string Ma_vat_tu { get; set; }
        [XmlElement(ElementName = "ma_vat_tu")]
        public string m_Ma_vat_tu
        {
            get { return Ma_vat_tu.toVString(); }
            set { }
        }
        #endregion
        #region ma_nhom
        [XmlIgnore]
        public string Ma_nhom { get; set; }
        [XmlElement(ElementName = "ma_nhom")]
        public string m_Ma_nhom
        {
            get { return Ma_nhom.toVString(); }
            set { }
        }
        #endregion
        #region goi_vtyt
        [XmlIgnore]
        public string Goi_vtyt { get; set; }
        [XmlElement(ElementName = "goi_vtyt")]
        public string m_Goi_vtyt
        {
            get { return Goi_vtyt.toVString(); }
            set { }
        }
        #endregion
        #region ten_vat_tu
        [XmlIgnore]
        public string Ten_vat_tu { get; set; }
        [XmlElement(ElementName = "ten_vat_tu")]
        public string m_Ten_vat_tu
        {
            get { return Ten_vat_tu.toVString(); }
            set { }
        }
        #endregion
        #region ten_dich_vu
        [XmlIgnore]
        public string Ten_dich_vu { get; set; }
        [XmlElement(ElementName = "ten_dich_vu")]
        public string m_Ten_dich_vu
        {
            get { return Ten_dich_vu.toVString(); }
            set { }
        }
        #endregion
        #region don_vi_tinh
        [XmlIgnore]
        public string Don_vi_tinh { get; set; }
        [XmlElement(ElementName = "don_vi_tinh")]
        public string m_Don_vi_tinh
        {
            get { return Don_vi_tinh.toVString(); }
            set { }
        }
        #endregion
        #region pham_vi
        /// <summary>
        /// Stored as text but written as a number, so the text must be something toDecimal can
        /// read.
        /// </summary>
        [XmlIgnore]
        public string Pham_vi { get; set; }
        [XmlElement(ElementName = "pham_vi")]
        public string m_Pham_vi
        {
            // Parsed with toDecimal and reformatted with "n0": no decimal places, with group
            // separators from the current culture. For example, 1234567 is written as 1,234,567
            // under en-US, which differs from the invariant output used for the decimal elements.
            get { return Pham_vi.toDecimal().ToString("n0"); }
            // Unlike the other text mirrors, this setter stores the incoming text in Pham_vi, so
            // deserializing does fill it.
            set { Pham_vi = value; }
        }
        #endregion
        #region so_luong
        /// <summary>
        /// Quantities and amounts are decimal and default to 0. XmlSerializer writes decimal
        /// elements in invariant culture, so they carry no group separators, unlike pham_vi and
        /// ma_pttt.
        /// </summary>
        [XmlIgnore]
        public decimal So_luong { get; set; }
        [XmlElement(ElementName = "so_luong")]
        public decimal m_So_luong
        {
            get { return So_luong.toDecimal(); }
            set { }
        }
        #endregion
        #region don_gia
        [XmlIgnore]
        public decimal Don_gia { get; set; }
        [XmlElement(ElementName = "don_gia")]
        public decimal m_Don_gia
        {
            get { return Don_gia.toDecimal(); }
            set { }
        }
        #endregion
        #region tt_thau
        [XmlIgnore]
        public string Tt_thau { get; set; }
        [XmlElement(ElementName = "tt_thau")]
        public string m_Tt_thau
        {
            get { return Tt_thau.toVString(); }
            set { }
        }
        #endregion
        #region tyle_tt
        /// <summary>
        /// Thanh_tien reads this as a percent: 100 charges the full Don_gia × So_luong, and 50
        /// charges half.
        /// </summary>
        [XmlIgnore]
        public decimal Tyle_tt { get; set; }
        [XmlElement(ElementName = "tyle_tt")]
        public decimal m_Tyle_tt
        {
            get { return Tyle_tt.toDecimal(); }
            set { }
        }
        #endregion
        #region thanh_tien
        /// <summary>
        /// This is the only element in the class without a backing property. It is computed fresh
        /// on every read, so changing Don_gia, So_luong or Tyle_tt changes the emitted thanh_tien.
        /// </summary>
        [XmlElement(ElementName = "thanh_tien")]
        public decimal Thanh_tien
        {
            get
            {
                // The expression is Don_gia × So_luong × Tyle_tt × 0.01. For example, Don_gia
                // 50000, So_luong 2 and Tyle_tt 80 give 50000 × 2 × 80 × 0.01 = 80000.
                return (Don_gia.toDecimal() * So_luong.toDecimal() * Tyle_tt.toDecimal() * 0.01.toDecimal()).toDecimal();
            }
            // Assignments are ignored, so a thanh_tien value in input XML is dropped and the
            // figure always comes from the three source fields.
            set { }
        }
        #endregion
        #region t_trantt
        /// <summary>
        /// Kept as text, unlike the neighbouring t_ amounts, so it goes through toVString rather
        /// than toDecimal.
        /// </summary>
        [XmlIgnore]
        public string T_trantt { get; set; }
        [XmlElement(ElementName = "t_trantt")]
        public string m_T_trantt
        {
            get { return T_trantt.toVString(); }
            set { }
        }
        #endregion
        #region muc_huong
        /// <summary>
        /// These amounts are stored and written exactly as assigned. This class does not compare
        /// them with thanh_tien or with each other.
        /// </summary>
        [XmlIgnore]
        public decimal Muc_huong { get; set; }
        [XmlElement(ElementName = "muc_huong")]
        public decimal m_Muc_huong
        {
            get { return Muc_huong.toDecimal(); }
            set { }
        }
        #endregion
        #region t_nguonkhac
        [XmlIgnore]
        public decimal T_nguonkhac { get; set; }
        [XmlElement(ElementName = "t_nguonkhac")]
        public decimal m_T_nguonkhac
        {
            get { return T_nguonkhac.toDecimal(); }
            set { }
        }
        #endregion
        #region t_bntt
        [XmlIgnore]
        public decimal T_bntt { get; set; }
        [XmlElement(ElementName = "t_bntt")]
        public decimal m_T_bntt
        {
            get { return T_bntt.toDecimal(); }
            set { }
        }
        #endregion
        #region t_bhtt
        [XmlIgnore]
        public decimal T_bhtt { get; set; }
        [XmlElement(ElementName = "t_bhtt")]
        public decimal m_T_bhtt
        {
            get { return T_bhtt.toDecimal(); }
            set { }
        }
        #endregion
        #region t_bncct
        [XmlIgnore]
        public decimal T_bncct { get; set; }
        [XmlElement(ElementName = "t_bncct")]
        public decimal m_T_bncct
        {
            get { return T_bncct.toDecimal(); }
            set { }
        }
        #endregion
        #region t_ngoaids
        [XmlIgnore]
        public decimal T_ngoaids { get; set; }
        [XmlElement(ElementName = "t_ngoaids")]
        public decimal m_T_ngoaids
        {
            get { return T_ngoaids.toDecimal(); }
            set { }
        }
        #endregion
        #region ma_khoa
        [XmlIgnore]
        public string Ma_khoa { get; set; }
        [XmlElement(ElementName = "ma_khoa")]
        public string m_Ma_khoa
        {
            get { return Ma_khoa.toVString(); }
            set { }
        }
        #endregion
        #region ma_giuong
        [XmlIgnore]
        public string Ma_giuong { get; set; }
        [XmlElement(ElementName = "ma_giuong")]
        public string m_Ma_giuong
        {
            get { return Ma_giuong.toVString(); }
            set { }
        }
        #endregion
        #region ma_bac_si
        [XmlIgnore]
        public string Ma_bac_si { get; set; }
        [XmlElement(ElementName = "ma_bac_si")]
        public string m_Ma_bac_si
        {
            get { return Ma_bac_si.toVString(); }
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
        #region ma_benh
        [XmlIgnore]
        public string Ma_benh { get; set; }
        [XmlElement(ElementName = "ma_benh")]
        public string m_Ma_benh
        {
            get { return Ma_benh.toVString(); }
            set { }
        }
        #endregion
        #region ngay_yl
        /// <summary>
        /// A DateTime that was never assigned holds DateTime.MinValue, and that value is still
        /// passed to ClsRule.GetString and written. ngay_th_yl reads and writes this same value as
        /// text, so setting ngay_th_yl changes the ngay_yl element.
        /// </summary>
        [XmlIgnore]
        public DateTime Ngay_yl { get; set; }
        [XmlElement(ElementName = "ngay_yl")]
        public string m_Ngay_yl
        {
            get { return ClsRule.GetString(Ngay_yl); }
            set { }
        }
        #endregion
        #region ngay_kq
        /// <summary>
        /// Like Ngay_yl, this is DateTime.MinValue until assigned and is formatted by
        /// ClsRule.GetString either way.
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
        #region ma_pttt
        /// <summary>
        /// Held as a decimal but written as text formatted with "n0". A code of 1234 is emitted as
        /// 1,234 under en-US.
        /// </summary>
        [XmlIgnore]
        public decimal Ma_pttt { get; set; }
        [XmlElement(ElementName = "ma_pttt")]
        public string m_Ma_pttt
        {
            get { return Ma_pttt.toDecimal().ToString("n0"); }
            // The setter parses incoming text back into Ma_pttt with toDecimal, so this field,
            // unlike most, is filled when XML is read.
            set { Ma_pttt = value.toDecimal(); }
        }
        #endregion
        #region Oid
        /// <summary>
        /// Has no m_ mirror, so it is never written to or read from XML.
        /// </summary>
        [XmlIgnore]
        public long Oid { get; set; }
        #endregion
        #endregion
        public string GetAllPropertyValue()
        {
            return "";
        }

        /// <summary>The row number the service rows are checked by: the record id.</summary>
        [XmlIgnore]
        public string stt => Id;
        /// <summary>
        /// Read-only alias of Ten_dich_vu for other code. XmlIgnore keeps it out of the XML, where
        /// m_Ten_dich_vu already writes the ten_dich_vu element.
        /// </summary>
        [XmlIgnore]
        public string ten_dich_vu => Ten_dich_vu;
        /// <summary>The order date of an inpatient row, when the query gives one.</summary>
        [XmlIgnore]
        public string noitru_wherein { get; set; }
        /// <summary>The order execution date as text (an inpatient row sets it from noitru_wherein): Ngay_yl.</summary>
        [XmlIgnore]
        public string ngay_th_yl { get => Ngay_yl.toStringTimeChuan(); set => Ngay_yl = value.toDateTime(); }
    }
}
