using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    /// <summary>
    /// Danh mục phác đồ.
    /// </summary>
    [Category("lorrinor")]
    public partial class lorrinor_phacdo
    {
        [Display(GroupName = "varchar(20)")]
        public string maphacdo { get; set; }
        [Display(GroupName = "varchar")]
        public string tenphacdo { get; set; }
        /// <summary>Bậc phác đồ (1, 2, 3): MA_BAC_PHAC_DO of XML6.</summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal? kieu { get; set; }
    }
}
