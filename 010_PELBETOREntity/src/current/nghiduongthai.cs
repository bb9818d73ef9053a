using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Giấy chứng nhận nghỉ dưỡng thai / nghỉ việc hưởng BHXH của một lượt khám (XML10).
    /// </summary>
    [Category("current")]
    public class nghiduongthai
    {
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string sophieu { get; set; }
        /// <summary>
        /// numeric(5,0) stores whole days only, up to 99999.
        /// </summary>
        [Display(GroupName = "numeric(5,0)")]
        public decimal songay { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string noict { get; set; }
        [Display(GroupName = "varchar(500)")]
        public string lydo { get; set; }
        /// <summary>
        /// tungay, denngay and ngaylap are nullable timestamps without time zone, so the clock time
        /// is stored as given.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? tungay { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? denngay { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaylap { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string madv { get; set; }
    }
}
