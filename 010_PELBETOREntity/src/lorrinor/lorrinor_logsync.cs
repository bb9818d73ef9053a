using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    /// <summary>
    /// Nhật ký các lần đồng bộ.
    /// </summary>
    [Category("lorrinor")]
    public class lorrinor_logsync
    {
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? date { get; set; }
    }
}
