using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Nhật ký thao tác: ai, lúc nào, máy nào, module nào, làm gì.
    /// </summary>
    [Category("current")]
    public class nhatky
    {
        [Display(GroupName = "varchar(50)")]
        public string taikhoan { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaygio { get; set; }
        [Display(GroupName = "varchar(100)")]
        public string tenmay { get; set; }
        [Display(GroupName = "varchar(100)")]
        public string module { get; set; }
        [Display(GroupName = "varchar")]
        public string tacvu { get; set; }
        [Display(GroupName = "varchar")]
        public string noidung { get; set; }
    }
}
