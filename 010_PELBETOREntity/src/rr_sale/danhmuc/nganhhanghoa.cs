/*
 * Catalogue row keyed by the manganh code, with a name. nhomhanghoa refers to it through a field
 * of the same name and length. Oid starts at 0 and is not the key.
 */
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.rr_sale.danhmuc
{
  [System.ComponentModel.Category("danhmuc")]
  public class nganhhanghoa
  {
    #region Điền dữ liệu bên dưới
    
    [Key]
    [Display(Name = "Mã ngành", GroupName = "varchar (25)", Description = "Mã số ngành hàng")]
    public string manganh { get; set; } = "";
    [Display(Name = "Tên ngành", GroupName = "varchar (255)", Description = "Tên ngành hàng hóa")]
    public string tennganh { get; set; }="";
    #endregion

    #region Không được sửa dữ liệu bên dưới
    public nganhhanghoa() { }
    public long Oid { get; set; }
    #endregion
  }

}
