/*
 * Employee row with the same name, address, phone, gender and birth-date fields as khachhang, plus
 * a login account and a password text. Strings start empty, gioitinh and Oid start at 0, and
 * ngaysinh starts at DateTime.MinValue.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace PELBETOR.Entity.rr_sale.danhmuc
{
  [System.ComponentModel.Category("danhmuc")]
  public class nhanvien
  {
    #region Điền dữ liệu bên dưới
    [Key]
    [Display(Name = "Mã NV", GroupName = "varchar (25)", Description = "Mã nhân viên")]
    public string manv { get; set; } = "";
    /// <summary>
    /// Both manv and taikhoan carry [Key], so code that reads these attributes sees a two-part key.
    /// </summary>
    [Key]
    [Display(Name = "Tài khoản", GroupName = "varchar (25)", Description = "Tài khoản")]
    public string taikhoan { get; set; } = "";
    /// <summary>
    /// The class does no hashing: matkhau keeps whatever string is set. varchar (500) leaves room
    /// well beyond the 32 characters of a hex MD5 digest.
    /// </summary>
    [Display(Name = "Mật khẩu", GroupName = "varchar (500)", Description = "Mật khẩu được mã hóa MD5")]
    public string matkhau { get; set; } = "";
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
    public nhanvien() { }
    public long Oid { get; set; }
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
