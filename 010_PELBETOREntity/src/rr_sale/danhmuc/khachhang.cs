/*
 * Customer row keyed by makh, with name parts, address, phone, birth date and a decimal gender
 * code. Strings start empty, gioitinh starts at 0 and ngaysinh at DateTime.MinValue. It has the
 * same shape as nhanvien, without the account and password fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace PELBETOR.Entity.rr_sale.danhmuc
{
  [System.ComponentModel.Category("danhmuc")]
  public class khachhang
  {
    #region Điền dữ liệu bên dưới
    [Key]
    [Display(Name = "Mã số", GroupName = "varchar (25)", Description = "Mã số khách hàngn")]
    public string makh { get; set; } = "";
    [Display(Name = "Họ lót", GroupName = "varchar (25)", Description = "Họ lót")]
    public string holot { get; set; } = "";
    [Display(Name = "Tên", GroupName = "varchar (25)", Description = "Tên")]
    public string ten { get; set; } = "";
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal _gioitinh = 0;
    [Display(Name = "Địa chỉ", GroupName = "varchar (500)", Description = "Địa chỉ")]
    public string diachi { get; set; } = "";
    [Display(Name = "Điện thoại", GroupName = "varchar (500)", Description = "Điện thoại")]
    public string dienthoai { get; set; } = "";
    #endregion

    #region Không được sửa dữ liệu bên dưới
    public khachhang() { }
    public long Oid { get; set; }
    /// <summary>
    /// numeric (1,0) fits one digit, and the description lists codes 0, 1 and 2. The setter stores
    /// any decimal, so 5 or 1.5 passes unchecked here.
    /// </summary>
    [Display(Name = "Giới tính", GroupName = "numeric (1,0)", Description = "Giới tính(0:Nữ;1:Nam;2:KXD)")]
    public decimal gioitinh
    {
      get
      {
        return this._gioitinh;
      }

      set
      {
        this._gioitinh = value;
      }
    }
    [Display(Name = "Ngày sinh", GroupName = "timestamp without time zone", Description = "Ngày sinh")]
    public DateTime ngaysinh { get; set; }
    #endregion
  }

}
