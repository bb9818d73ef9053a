/*
 * Detail record with no behaviour, each property tagged with its SQL column type. It repeats mahd,
 * madv, namthau, lanthau and ngayhd from hdthau and adds mahh, three amounts, a row number and a
 * one-digit xoa with its timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class hdthauct
    {
        #region Constructors
        public hdthauct(){}
        #endregion
        #region Properties
        [Display(GroupName = "varchar (255)")]
        public string mahd { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string mahh { get; set; }
        /// <summary>
        /// numeric(24,6) keeps six decimal places, soluong keeps two and thanhtien two. A product
        /// of dongia and soluong can carry eight fraction digits, e.g. 1.234567 × 3.50 = 4.3209845,
        /// which thanhtien's two places can hold only as 4.32.
        /// </summary>
        [Display(GroupName = "numeric(24,6)")]
        public decimal dongia { get; set; }
        [Display(GroupName = "numeric(14,2)")]
        public decimal soluong { get; set; }
        [Display(GroupName = "numeric(24,2)")]
        public decimal thanhtien { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string tenmay { get; set; }
        [Display(GroupName = "varchar (4)")]
        public string namthau { get; set; }
        [Display(GroupName = "varchar (2)")]
        public string lanthau { get; set; }
        /// <summary>
        /// numeric(32,0) allows 32 digits, more than the 28 to 29 significant digits a C# decimal
        /// holds, so the widest values of the tagged type cannot all be represented in stt.
        /// </summary>
        [Display(GroupName = "numeric(32,0)")]
        public decimal stt { get; set; }
        /// <summary>
        /// xoa is one digit, -9 to 9. ngayxoa below keeps date and time and stays DateTime.MinValue
        /// when not set.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa { get; set; }
        [Display(GroupName = "date")]
        public DateTime ngayhd { get; set; }
        #endregion
        #region Methods
        #endregion
    }
}
