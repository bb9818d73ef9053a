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
        [Display(GroupName = "varchar(20)")]
        public string ngay_ttoan { get; set; }
        [Display(GroupName = "numeric(10,0)")]
        public decimal solangui { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string loaihosokcb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabattconbh2 { get; set; }
        [Display(GroupName = "varchar(4)")]
        public string nam_qt { get; set; }
        [Display(GroupName = "varchar(2)")]
        public string thang_qt { get; set; }
        [Display(GroupName = "numeric(18,2)")]
        public decimal t_bhtt { get; set; }
        [Display(GroupName = "numeric(18,2)")]
        public decimal t_bntt { get; set; }
        [Display(GroupName = "numeric(18,2)")]
        public decimal t_thuoc { get; set; }
        [Display(GroupName = "numeric(18,2)")]
        public decimal t_tongchi { get; set; }
        [Display(GroupName = "numeric(18,2)")]
        public decimal t_vtyt { get; set; }
        /// <summary>1 when the settlement period or the visit dates differ from the last XML sent.</summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal khachoso { get; set; }

        /// <summary>
        /// XML đã gửi, read from nkguigiamdinh by ma_lk and magiaodich (not a column here).
        /// </summary>
        public string xml { get; set; }

        public EAnalyzeXml917 analyze => new EAnalyzeXml917(xml);
    }
}
