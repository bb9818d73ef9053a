using PELBETOR.Common;
using PELBETOR.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
#pragma warning disable 1591
namespace PELBETOR.Entity.HosAdmin.EBKXuatXml917
{
    #region SFW_GetEntity, kv_db = vDb_current, kv_SchemaName = "current", kv_TableName = "psxml"
    /// <summary>
    /// Maps to table psxml in schema current; only members with PELBETORAttribute are bound to
    /// columns, the patient fields below are not.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "current",TableName = "psxml")]
    public class bkxml917 
    {
        [PELBETORAttribute(vdata_type = v_Data_type.string_)]
        [Display(AutoGenerateField = true, Name = "Mã LK", Description = "Mã liên kết (ma_lk trong psxml)")]
        public string ma_lk { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.string_)]
        [Display(AutoGenerateField = true, Name = "Hồ sơ", Description = "Loại hồ sơ (loaihosokcb trong psxml)")]
        public string loaihosokcb { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.string_)]
        [Display(AutoGenerateField = true, Name = "Mã BN", Description = "Mã bệnh nhân (mabn trong psxml)")]
        public string mabn { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.string_)]
        [Display(AutoGenerateField = true, Name = "Mã KB", Description = "Mã khám bệnh (makb trong psxml)")]
        public string makb { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.string_)]
        [Display(AutoGenerateField = true, Name = "Mã BA", Description = "Mã bệnh án (maba trong psxml)")]
        public string maba { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.string_)]
        [Display(AutoGenerateField = true, Name = "Mã BA con,BH2", Description = "Mã BA con hoặc thẻ BHYT thứ 2 (mabattconbh2 trong psxml)")]
        public string mabattconbh2 { get; set; }
        /// <summary>
        /// Raw sent-to-ministry marker as a decimal; it is hidden from generated columns because
        /// booldaguibyt shows it instead.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.dec)]
        [Display(AutoGenerateField = false, Name = "Gửi BYT", Description = "Gửi BYT (daguibyt trong psxml)")]
        public decimal daguibyt { get; set; }
        /// <summary>
        /// Any value above zero reads as sent: 1 gives true, while 0 or a negative value gives
        /// false. The empty setter gives the property a setter but discards whatever is assigned,
        /// so a toggle never changes daguibyt and the flag only changes through the decimal.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Gửi BYT", Description = "Gửi BYT (daguibyt trong psxml)")]
        public bool booldaguibyt { get{return daguibyt > 0;} set{} }
        [PELBETORAttribute(vdata_type = v_Data_type.dec)]
        [Display(AutoGenerateField = false, Name = "Gửi BHXH", Description = "Gửi BHXH (daguibhxh trong psxml)")]
        public decimal daguibhxh { get; set; }
        /// <summary>
        /// Same rule as booldaguibyt, applied to daguibhxh.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Gửi BHXH", Description = "Gửi BHXH (daguibhxh trong psxml)")]
        public bool booldaguibhxh { get { return daguibhxh > 0; } set { } }
        [PELBETORAttribute(vdata_type = v_Data_type.dec)]
        [Display(AutoGenerateField = false, Name = "Gửi SYT CT", Description = "Gửi SYT Cần Thơ (daguiselnerix trong psxml)")]
        public decimal daguiselnerix { get; set; }
        /// <summary>
        /// Same rule: sent means daguiselnerix &gt; 0, and the setter discards the value.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Gửi SYT CT", Description = "Gửi SYT Cần Thơ (daguiselnerix trong psxml)")]
        public bool booldaguiselnerix { get { return daguiselnerix > 0; } set { } }
        /// <summary>
        /// Non-nullable, so a row whose payment date was never filled holds default(DateTime)
        /// rather than null.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.date)]
        [Display(AutoGenerateField = true, Name = "Ngày TT", Description = "Ngày thanh toán (ngay_ttoan trong psxml)")]
        public DateTime ngay_ttoan { get; set; }
        /// <summary>
        /// Settlement month and year are held as strings, so comparing or sorting them is textual:
        /// "10" sorts before "9".
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.string_)]
        [Display(AutoGenerateField = true, Name = "Tháng QT", Description = "Tháng quyết toán (thang_qt trong psxml)")]
        public string thang_qt { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.string_)]
        [Display(AutoGenerateField = true, Name = "Năm QT", Description = "Năm quyết toán (nam_qt trong psxml)")]
        public string nam_qt { get; set; }
        /// <summary>
        /// From here to the end, the values come from outside psxml (the patient list and the visit
        /// and admission totals), according to their Display descriptions.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Họ lót", Description = "Họ lót (holot trong dmbenhnhan)")]
        public string holot { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên", Description = "Tên (ten trong dmbenhnhan)")]
        public string ten { get; set; }
        [Display(AutoGenerateField = false, Name = "G.Tính", Description = "Giới tính (gioitinh trong dmbenhnhan)")]
        public decimal gioitinh { get; set; }
        /// <summary>
        /// Only the code 1 maps to "Nam". Every other value maps to "Nữ", including 0 from an unset
        /// field. The setter discards input, so edits go through gioitinh.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "G.Tính", Description = "Giới tính (gioitinh trong dmbenhnhan)")]
        public string gd_gioitinh { get { return gioitinh == 1 ? "Nam" : "Nữ"; } set { } }
        [Display(AutoGenerateField = true, Name = "Ngày sinh", Description = "Ngày sinh (ngaysinh trong dmbenhnhan)")]
        public DateTime ngaysinh { get; set; }
        /// <summary>
        /// Backing field hidden from debugger windows, so only the bnnoitru_ravien property shows
        /// while stepping; the property adds no logic over it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _bnnoitru_ravien;
        [Display(AutoGenerateField = true, Name = "BA Ra viện", Description = "BA Ra viện")]
        public decimal bnnoitru_ravien { get { return _bnnoitru_ravien; } set { _bnnoitru_ravien = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _psdangky_dain;
        [Display(AutoGenerateField = true, Name = "KB Số lần in", Description = "KB Số lần in")]
        public decimal psdangky_dain { get { return _psdangky_dain; } set { _psdangky_dain = value; } }
        /// <summary>
        /// Both card-number fields start as empty strings, so readers get "" instead of null unless
        /// a caller assigns null.
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Mã thẻ", Description = "Mã thẻ")]
        public string psdangky_mathe { get; set; } = "";
        [Display(AutoGenerateField = false, Name = "Mã thẻ", Description = "Mã thẻ")]
        public string bnnoitru_mathe { get; set; } = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _bnnoitru_tongtienbh;
        [Display(AutoGenerateField = false, Name = " BA Tổng tiền BH", Description = "BA Tổng tiền BH")]
        public decimal bnnoitru_tongtienbh { get { return _bnnoitru_tongtienbh; } set { _bnnoitru_tongtienbh = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _psdangky_tongtienbh;
        [Display(AutoGenerateField = false, Name = "KB Tổng tiền BH", Description = "KB Tổng tiền BH")]
        public decimal psdangky_tongtienbh { get { return _psdangky_tongtienbh; } set { _psdangky_tongtienbh = value; } }
        /// <summary>
        /// Hospital-side and insurance-side total spend. They are hidden from generated columns
        /// and, like the other totals, are plain stored values with nothing derived in this class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _t_tongchi_bv;
        [Display(AutoGenerateField = false, Name = "t_tongchi_bv", Description = "t_tongchi_bv")]
        public decimal t_tongchi_bv { get { return _t_tongchi_bv; } set { _t_tongchi_bv = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _t_tongchi_bh;
        [Display(AutoGenerateField = false, Name = "t_tongchi_bh", Description = "t_tongchi_bh")]
        public decimal t_tongchi_bh { get { return _t_tongchi_bh; } set { _t_tongchi_bh = value; } }
    }
    #endregion
}
