using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    /// <summary>
    /// Giai đoạn điều trị: vào, ra, chuyển đến, chuyển đi.
    /// </summary>
    [Category("lorrinor")]
    public class lorrinor_gddieutri
    {
        /// <summary>
        /// Unlike the other fields, oid has no GroupName type, and it is nullable.
        /// </summary>
        public long? oid { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabenhan { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string magd { get; set; }
        /// <summary>
        /// dong is a nullable whole number of up to 5 digits.
        /// </summary>
        [Display(GroupName = "numeric(5,0)")]
        public decimal? dong { get; set; }
        /// <summary>
        /// Every date of a stage is nullable, so a stage can be stored before its dates are known.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngayvao { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaybd { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaykt { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string malydovao { get; set; }
        [Display(GroupName = "varchar")]
        public string tenlydovao { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string malydora { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string manoichuyenden { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string manoichuyendi { get; set; }
    }
}
