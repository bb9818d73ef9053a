using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    /// <summary>
    /// Danh mục xét nghiệm gửi.
    /// </summary>
    [Category("lorrinor")]
    public class lorrinor_dmxetnghiem
    {
        /// <summary>
        /// macls is the test code, at most 20 characters.
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string macls { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maloai { get; set; }
    }
}
