using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    /// <summary>
    /// Giai đoạn xử trí (phác đồ) của bệnh nhân.
    /// </summary>
    [Category("lorrinor")]
    public class lorrinor_gdxutri
    {
        /// <summary>
        /// id is text of at most 20 characters, not a number.
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string id { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabenhan { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maxutri { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maphacdo { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string malydo { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabs { get; set; }
        /// <summary>
        /// tungay and denngay bound the stage; both are nullable, so either end can be left open.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? tungay { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? denngay { get; set; }
    }
}
