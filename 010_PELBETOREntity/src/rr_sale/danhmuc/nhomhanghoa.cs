/*
 * Group row keyed by manhom, with a name and the manganh of its nganhhanghoa. Nothing here checks
 * that this manganh exists or is non-empty, and it starts as an empty string.
 */
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.rr_sale.danhmuc
{
  [System.ComponentModel.Category("danhmuc")]
  public class nhomhanghoa
  {
    #region Điền dữ liệu bên dưới
    [Key]
    [Display(Name = "Mã nhóm", GroupName = "varchar (25)", Description = "Mã nhóm")]
    public string manhom { get; set; } = "";
    [Display(Name = "Tên nhóm", GroupName = "varchar (255)", Description = "Tên nhóm")]
    public string tennhom { get; set; } = "";
    [Display(Name = "Mã ngành", GroupName = "varchar (25)", Description = "Mã số ngành hàng")]
    public string manganh { get; set; } = "";
    #endregion
    #region Không được sửa dữ liệu bên dưới
    public nhomhanghoa() { }
    public long Oid { get; set; }
    #endregion
  }

}
