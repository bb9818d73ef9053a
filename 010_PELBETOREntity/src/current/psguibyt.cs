using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Hồ sơ đã gửi Bộ Y tế: thông điệp, XML, kết quả và tổng tiền của hồ sơ.
    /// </summary>
    [Category("current")]
    public class psguibyt
    {
        [Display(GroupName = "varchar(100)")]
        public string ma_lk { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabattconbh2 { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string loaihosokcb { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaygui { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string loaithongdiep { get; set; }
        [Display(GroupName = "varchar")]
        public string xml { get; set; }
        /// <summary>
        /// Error_Message and Transaction_ID keep the reply to the send; unlike the other columns,
        /// their names are mixed case.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string Error_Message { get; set; }
        [Display(GroupName = "varchar(100)")]
        public string Transaction_ID { get; set; }
        /// <summary>
        /// ngay_ttoan is varchar(20) here but a timestamp in psxml, so it must be turned into text
        /// when copied.
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string ngay_ttoan { get; set; }
        [Display(GroupName = "varchar(2)")]
        public string thang_qt { get; set; }
        [Display(GroupName = "varchar(4)")]
        public string nam_qt { get; set; }
        /// <summary>
        /// Totals are numeric(15,2), which allows 13 digits before the point and 2 after;
        /// psguigiamdinh uses numeric(18,2), so a total that fits there can be too large here.
        /// </summary>
        [Display(GroupName = "numeric(15,2)")]
        public decimal t_tongchi { get; set; }
        [Display(GroupName = "numeric(15,2)")]
        public decimal t_bhtt { get; set; }
        [Display(GroupName = "numeric(15,2)")]
        public decimal t_bntt { get; set; }
        [Display(GroupName = "numeric(15,2)")]
        public decimal t_thuoc { get; set; }
        [Display(GroupName = "numeric(15,2)")]
        public decimal t_vtyt { get; set; }
    }
}
