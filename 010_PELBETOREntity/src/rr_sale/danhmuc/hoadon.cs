/*
 * Invoice header whose [Key] is sohd alone; hoadonct has a field of the same name for its lines.
 * String codes start empty, the two dates start at DateTime.MinValue, and the three decimal
 * amounts start at 0 in hidden backing fields. Each Display GroupName holds a column type text
 * such as varchar (25) or numeric(24,6) rather than a group label. No member computes or checks
 * anything.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using PELBETOR.Common;

namespace PELBETOR.Entity.rr_sale.danhmuc
{
  [System.ComponentModel.Category("phatsinh")]
  public class hoadon
  {
    #region Điền dữ liệu bên dưới

    [Key]
    [Display(Name = "Số HĐ", GroupName = "varchar (25)", Description = "Số hóa đơn")]
    public string sohd { get; set; } = "";
    [Display(Name = "Mã KH", GroupName = "varchar (25)", Description = "Mã khách hàng")]
    public string makh { get; set; } = "";
    [Display(Name = "Mẫu số", GroupName = "varchar (25)", Description = "Mẫu số trên hóa đơn")]
    public string mauso { get; set; } = "";
    [Display(Name = "Ký hiệu", GroupName = "varchar (25)", Description = "Ký hiệu trên hóa đơn")]
    public string kyhieu { get; set; } = "";
    [Display(Name = "Nhà cung cấp", GroupName = "varchar (25)", Description = "Mã số nhà cung cấp")]
    public string manhacc { get; set; } = "";
    /// <summary>
    /// DebuggerBrowsable Never hides each backing field, so the debugger shows only the public
    /// property that wraps it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal _thanhtien = 0;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal _thuesuat = 0;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal _thanhtienthue = 0;
    [Display(Name = "Loại xuất nhập", GroupName = "varchar (25)", Description = "Loại xuất nhập")]
    public string loaixn { get; set; } = "";
    #endregion
    #region Không được sửa dữ liệu bên dưới
    public hoadon() { }
    public long Oid { get; set; }
    [Display(Name = "Ngày lập", GroupName = "timestamp without time zone", Description = "Ngày lập hóa đơn")]
    public DateTime ngaylap { get; set; }
    [Display(Name = "Ngày HĐ", GroupName = "timestamp without time zone", Description = "Ngày hóa đơn")]
    public DateTime ngayhd { get; set; }
    [Display(Name = "Thành tiền", GroupName = "numeric(24,6)", Description = "Thành tiền trên hóa đơn")]
    public decimal thanhtien
    {
      get
      {
        return this._thanhtien;
      }
      set
      {
        this._thanhtien = value;
      }
    }
    /// <summary>
    /// numeric(3,1) allows three digits with one after the point, so a rate of 10 is 10.0 and 99.9
    /// is the largest that fits. The setter itself accepts any decimal.
    /// </summary>
    [Display(Name = "Thuế suất", GroupName = "numeric(3,1)", Description = "Thuế suất trên hóa đơn")]
    public decimal thuesuat
    {
      get
      {
        return this._thuesuat;
      }
      set
      {
        this._thuesuat = value;
      }
    }
    /// <summary>
    /// thanhtienthue is stored, not derived. Setting thanhtien to 1000 and thuesuat to 10 leaves it
    /// at 0 until the caller sets it, for example to 100.
    /// </summary>
    [Display(Name = "Thành tiền thuế", GroupName = "numeric(24,6)", Description = "Thành tiền thuế GTGT")]
    public decimal thanhtienthue
    {
      get
      {
        return this._thanhtienthue;
      }
      set
      {
        this._thanhtienthue = value;
      }
    }
    #endregion
  }

}
