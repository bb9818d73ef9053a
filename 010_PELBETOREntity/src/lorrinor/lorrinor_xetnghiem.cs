using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    /// <summary>
    /// Kết quả xét nghiệm của bệnh nhân điều trị ARV.
    /// </summary>
    [Category("lorrinor")]
    public class lorrinor_xetnghiem
    {
        [Display(GroupName = "varchar")]
        public string ketqua { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabenhan { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string macls { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mamay { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaygio { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaykcb { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngayth { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaytra { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngayxn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string tinhtrang { get; set; }
    }
}
