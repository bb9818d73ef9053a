/*
 * Invoice line that carries the header's sohd, makh and loaixn and both dates again, plus an item
 * code, a quantity, a purchase price and a sale price. Both sohd and Oid carry [Key], so one
 * invoice can hold many lines that Oid tells apart. Quantity and prices sit in hidden backing
 * fields behind pass-through properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using PELBETOR.Common;

namespace PELBETOR.Entity.rr_sale.danhmuc
{
  [System.ComponentModel.Category("phatsinh")]
  public class hoadonct
  {
    #region Điền dữ liệu bên dưới
    /// <summary>
    /// sohd and Oid together are the Key: sohd ties the line to its hoadon, Oid tells apart the lines
    /// of one invoice.
    /// </summary>
    [Key]
    [Display(Name = "Số HĐ", GroupName = "varchar (25)", Description = "Số hóa đơn")]
    public string sohd { get; set; } = "";
    [Display(Name = "Mã KH", GroupName = "varchar (25)", Description = "Mã khách hàng")]
    public string makh { get; set; } = "";
    [Display(Name = "Mã hàng hóa", GroupName = "varchar (25)", Description = "Mã hàng hóa")]
    public string mahh { get; set; } = "";
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal _soluong = 0;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal _gianhap = 0;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal _giaxuat = 0;
    [Display(Name = "Loại xuất nhập", GroupName = "varchar (25)", Description = "Loại xuất nhập")]
    public string loaixn { get; set; } = "";
    #endregion

    #region Không được sửa dữ liệu bên dưới
    public hoadonct() { }
    [Key]
    public long Oid { get; set; }
    [Display(Name = "Ngày lập", GroupName = "timestamp without time zone", Description = "Ngày lập hóa đơn")]
    public DateTime ngaylap { get; set; }
    [Display(Name = "Ngày HĐ", GroupName = "timestamp without time zone", Description = "Ngày hóa đơn")]
    public DateTime ngayhd { get; set; }
    /// <summary>
    /// numeric(24,6) means 18 digits before the point and 6 after. The decimal property can hold
    /// more than that, and nothing here rounds or rejects a value.
    /// </summary>
    [Display(Name = "Số lượng", GroupName = "numeric(24,6)", Description = "Số lượng")]
    public decimal soluong
    {
      get
      {
        return this._soluong;
      }
      set
      {
        this._soluong = value;
      }
    }
    [Display(Name = "Giá nhập", GroupName = "numeric(24,6)", Description = "Giá nhập")]
    public decimal gianhap
    {
      get
      {
        return this._gianhap;
      }
      set
      {
        this._gianhap = value;
      }
    }
    /// <summary>
    /// gianhap and giaxuat are independent, and no line total is kept. A line with soluong 3 and
    /// giaxuat 50 has no stored 150; any line value is for callers to work out.
    /// </summary>
    [Display(Name = "Giá xuất", GroupName = "numeric(24,6)", Description = "Giá xuất")]
    public decimal giaxuat
    {
      get
      {
        return this._giaxuat;
      }
      set
      {
        this._giaxuat = value;
      }
    }
    #endregion
  }

}
