/*
 * Data record in the hrm category whose properties map to SQL columns, with each column type
 * recorded in its Display GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class nghiphep 
    {
        public nghiphep() { }

        /// <summary>
        /// id is numeric(32,0), a whole number held in a decimal.
        /// </summary>
        [Display(GroupName= "numeric(32,0)")]
        public decimal id { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string mavang { get; set; }
        /// <summary>
        /// ngaybd and ngaykt, like tuthang and denthang further down, are non-nullable DateTime, so
        /// unset values read as DateTime.MinValue.
        /// </summary>
        [Display(GroupName= "date")]
        public DateTime ngaybd { get; set; }
        [Display(GroupName= "date")]
        public DateTime ngaykt { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string socv { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string lydo { get; set; }
        /// <summary>
        /// Each huong column here is numeric(1,0), one whole digit, and so are truluong and the two
        /// huong columns at the end.
        /// </summary>
        [Display(GroupName= "numeric(1,0)")]
        public decimal huongluong { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal huongpcchucvu { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal huongpcvuotkhung { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal huongpcuudainghe { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal huongpcdochai { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal huongbhxh { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal truluong { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madvcha { get; set; }
        /// <summary>
        /// tuthang and denthang map to date columns, so any time of day on the DateTime has no
        /// matching part in the column type.
        /// </summary>
        [Display(GroupName= "date")]
        public DateTime tuthang { get; set; }
        [Display(GroupName= "date")]
        public DateTime denthang { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal huongpctrachnhiem { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal huongpckiemnhiem { get; set; }
	}
}
