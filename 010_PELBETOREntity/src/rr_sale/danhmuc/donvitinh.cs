/*
 * A catalogue row whose Display text names a unit of measure. The unit code dvt is its [Key], and
 * it has a name; both start as empty strings.
 */
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.rr_sale.danhmuc
{
  [System.ComponentModel.Category("danhmuc")]
  public class donvitinh
  {
    #region Điền dữ liệu bên dưới
    [Key]
    [Display(Name = "ĐVT", GroupName = "varchar (25)", Description = "Đơn vị tính")]
    public string dvt { get; set; } = "";
    [Display(Name = "Tên ĐVT", GroupName = "varchar (25)", Description = "Tên đơn vị tính (diễn giải)")]
    public string tendvt { get; set; } = "";
    #endregion
    #region Không được sửa dữ liệu bên dưới
    public donvitinh() { }
    /// <summary>
    /// Only dvt carries [Key]. Oid starts at 0, and nothing here assigns it.
    /// </summary>
    public long Oid { get; set; }
    #endregion
  }

}
