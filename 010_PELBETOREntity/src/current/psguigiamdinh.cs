using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Entity.HosBHXH.EXml917;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Hồ sơ đã gửi giám định (theo mã liên kết và mã giao dịch).
    /// </summary>
    [Category("current")]
    public class psguigiamdinh
    {
        [Display(GroupName = "varchar(100)")]
        public string ma_lk { get; set; }
        [Display(GroupName = "varchar(100)")]
        public string magiaodich { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngay_ttoan { get; set; }

        /// <summary>
        /// XML đã gửi, read from nkguigiamdinh by ma_lk and magiaodich (not a column here).
        /// </summary>
        public string xml { get; set; }

        public EAnalyzeXml917 analyze => new EAnalyzeXml917(xml);
    }
}
