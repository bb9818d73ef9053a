/*
 * Country row keyed by maquocgia, with a short name and a full name of up to 255 characters each
 * per GroupName. All three strings start empty, and Oid starts at 0 without being the key.
 */
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.rr_sale.danhmuc
{
  [System.ComponentModel.Category("danhmuc")]

    public class quocgia
  {
    #region Điền dữ liệu bên dưới
    [Key]
    [Display(Name = "Quốc gia", GroupName = "varchar (25)", Description = "Quốc gia")]
    public string maquocgia { get; set; } = "";
    [Display(Name = "Tên Quốc gia", GroupName = "varchar (255)", Description = "Tên quốc gia")]
    public string tenquocgia { get; set; } = "";
    [Display(Name = "Tên Quốc gia (đầy đủ)", GroupName = "varchar (255)", Description = "Tên quốc gia đầy đủ")]
    public string tenquocgia_daydu { get; set; } = "";
    #endregion
    #region Không được sửa dữ liệu bên dưới
    public quocgia() { }
    public long Oid { get; set; }
    #endregion
  }

}
