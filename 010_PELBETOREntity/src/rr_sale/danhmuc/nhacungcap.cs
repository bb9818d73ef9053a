/*
 * Supplier record keyed by manhacc. Each field has a StringLength cap that matches the varchar
 * length in its GroupName. AutoGenerateField = true marks every field for automatically generated
 * UI.
 */
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.rr_sale.danhmuc
{
    /// <summary>
    /// Supplier. Unlike the other catalogues it has no Oid and no empty-string defaults, so its
    /// strings start null.
    /// </summary>
    [System.ComponentModel.Category("danhmuc")]
    public class nhacungcap
    {
        public nhacungcap() { }
        #region DECLARE

        /// <summary>
        /// StringLength is checked only when validation runs, for example through
        /// Validator.ValidateObject. The setter stores a 21-character manhacc, which fails only
        /// then. A null manhacc passes, since StringLength treats null as valid.
        /// </summary>
        [Key]
        [Display(AutoGenerateField = true, Name = "Mã nhà CC", Description = "Mã nhà cung cấp", GroupName = "varchar(20)")]
        [StringLength(20)]
        public string manhacc { get; set; }

        [Display(AutoGenerateField = true, Name = "Tên nhà CC", Description = "Tên nhà cung cấp", GroupName = "varchar(100)")]
        [StringLength(100)]
        public string tennhacc { get; set; }

        [Display(AutoGenerateField = true, Name = "Đại diện", Description = "Tên, tổ chức đại diện", GroupName = "varchar(100)")]
        [StringLength(100)]
        public string daidien { get; set; }

        [Display(AutoGenerateField = true, Name = "Địa chỉ", Description = "Địa chỉ", GroupName = "varchar(255)")]
        [StringLength(255)]
        public string diachi { get; set; }

        [Display(AutoGenerateField = true, Name = "Điện thoại", Description = "Điện thoại", GroupName = "varchar(20)")]
        [StringLength(20)]
        public string dienthoai { get; set; }

        /// <summary>
        /// StringLength caps at 20 characters, matching the varchar(20) given in GroupName.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Email", Description = "Địa chỉ Email", GroupName = "varchar(20)")]
        [StringLength(20)]
        public string email { get; set; }

        [Display(AutoGenerateField = true, Name = "MST", Description = "Mã số thuế", GroupName = "varchar(20)")]
        [StringLength(20)]
        public string masothue { get; set; }
        #endregion

    }
}
