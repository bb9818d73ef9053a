using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Người nuôi dưỡng của trẻ (theo bệnh án của mẹ, mabame), gửi trong XML9.
    /// </summary>
    [Category("current")]
    public class psnguoinuoiduong
    {
        /// <summary>
        /// Rows are keyed by mabame, the mother's record, not by the child's own record.
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string mabame { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string ma_bhxh_nnd { get; set; }
        [Display(GroupName = "varchar(30)")]
        public string ma_the_nnd { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string ho_ten_nnd { get; set; }
        /// <summary>
        /// The birth date and the ID issue date are nullable; null means the date is not set.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaysinh_nnd { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string ma_dantoc_nnd { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string so_cccd_nnd { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaycap_cccd_nnd { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string noicap_cccd_nnd { get; set; }
        [Display(GroupName = "varchar(500)")]
        public string noi_cu_tru_nnd { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string ma_quoctich { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string id_cu_tru_nnd { get; set; }
    }
}
