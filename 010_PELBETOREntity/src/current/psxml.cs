using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Hồ sơ XML BHYT của một lượt khám: mã liên kết, quyết toán, trạng thái gửi và check-in.
    /// </summary>
    [Category("current")]
    public class psxml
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
        /// <summary>
        /// ngay_ttoan is not nullable: left unset it holds DateTime.MinValue. thang_qt and nam_qt
        /// keep the settlement period as text.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngay_ttoan { get; set; }
        [Display(GroupName = "varchar(2)")]
        public string thang_qt { get; set; }
        [Display(GroupName = "varchar(4)")]
        public string nam_qt { get; set; }
        /// <summary>
        /// The sent markers daguibhxh, daguibyt and daguiselnerix are numeric(5,0), not booleans.
        /// </summary>
        [Display(GroupName = "numeric(5,0)")]
        public decimal daguibhxh { get; set; }
        [Display(GroupName = "numeric(5,0)")]
        public decimal daguibyt { get; set; }
        [Display(GroupName = "numeric(5,0)")]
        public decimal daguiselnerix { get; set; }
        /// <summary>
        /// xml917, xmlm0001 and xmlm0002 keep whole XML documents as unbounded text.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string xml917 { get; set; }
        [Display(GroupName = "varchar")]
        public string xmlm0001 { get; set; }
        [Display(GroupName = "varchar")]
        public string xmlm0002 { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngay_checkin { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string macls { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string mahh_thuoc { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string mahh_vtyt { get; set; }
        /// <summary>
        /// The check-in and error fields are numeric(5,0): whole numbers up to 99999.
        /// </summary>
        [Display(GroupName = "numeric(5,0)")]
        public decimal checkin_cls { get; set; }
        [Display(GroupName = "numeric(5,0)")]
        public decimal checkin_thuoc { get; set; }
        [Display(GroupName = "numeric(5,0)")]
        public decimal checkin_vtyt { get; set; }
        [Display(GroupName = "numeric(5,0)")]
        public decimal checkin_error { get; set; }
        [Display(GroupName = "numeric(5,0)")]
        public decimal hoso_error { get; set; }
    }
}
