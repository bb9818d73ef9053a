/*
 * A bed type lookup row with its code, held in ma_giuong, and a description, both shown in
 * generated grids.
 */
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosAdmin.EDMGiuongBenh
{
    public class DMLoai
    {
        [Display(AutoGenerateField = true, Name = "Mã loại", Description = "Mã loại")]
        public string ma_giuong { get; set; }
        [Display(AutoGenerateField = true, Name = "Diễn giải", Description = "Diễn giải")]
        public string diengiai { get; set; }
    }
}
