using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    /// <summary>
    /// Danh mục phác đồ.
    /// </summary>
    [Category("lorrinor")]
    public class lorrinor_phacdo
    {
        [Display(GroupName = "varchar(20)")]
        public string maphacdo { get; set; }
        [Display(GroupName = "varchar")]
        public string tenphacdo { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string kieu { get; set; }
    }
}
