using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    /// <summary>
    /// Danh mục xử trí.
    /// </summary>
    [Category("lorrinor")]
    public class lorrinor_dmxutri
    {
        [Display(GroupName = "varchar(20)")]
        public string maxutri { get; set; }
        [Display(GroupName = "varchar")]
        public string tenxutri { get; set; }
        /// <summary>
        /// ma4750 pairs the local maxutri code with its code under QĐ 4750.
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string ma4750 { get; set; }
    }
}
