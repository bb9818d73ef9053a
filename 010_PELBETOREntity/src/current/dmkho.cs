using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Hàng hóa theo kho (mã kho, mã hàng, có BHYT).
    /// </summary>
    [Category("current")]
    public partial class dmkho
    {
        [Display(GroupName = "varchar(20)")]
        public string makho { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mahh { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal bhyt { get; set; }
    }
}
