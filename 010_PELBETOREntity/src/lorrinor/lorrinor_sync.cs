using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    /// <summary>
    /// Lần đồng bộ cuối của một bệnh án (JSON đã gửi).
    /// </summary>
    [Category("lorrinor")]
    public class lorrinor_sync
    {
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabenhan { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? lastdatesync { get; set; }
        [Display(GroupName = "varchar")]
        public string lastxmlsync { get; set; }
    }
}
