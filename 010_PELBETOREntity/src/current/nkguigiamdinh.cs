using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Nhật ký gửi hồ sơ giám định BHYT: hồ sơ gửi, XML và kết quả từng bước của cổng.
    /// </summary>
    [Category("current")]
    public class nkguigiamdinh
    {
        /// <summary>
        /// ma_lk together with magiaodich is how psguigiamdinh.xml is read from this table.
        /// </summary>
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
        [Display(GroupName = "varchar(100)")]
        public string module { get; set; }
        /// <summary>
        /// ngaygui is not nullable: left unset it holds DateTime.MinValue.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaygui { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string taikhoan { get; set; }
        [Display(GroupName = "varchar(100)")]
        public string tenmayw { get; set; }
        [Display(GroupName = "varchar(100)")]
        public string magiaodich { get; set; }
        /// <summary>
        /// The full XML and the raw reply of each portal step are kept as unbounded text.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string xml { get; set; }
        [Display(GroupName = "varchar")]
        public string result_phienlamviec { get; set; }
        [Display(GroupName = "varchar")]
        public string result_guihosogiamdinh { get; set; }
        [Display(GroupName = "varchar")]
        public string result_kqguihosogiamdinh { get; set; }
    }
}
