/*
 * Declares tkdatatemp, a flat record of strings, decimals and one DateTime, each tagged with a
 * GroupName column-type string. It has no methods, so values are only set and read through its
 * auto-properties. Its GroupName strings put a space before the parenthesis, as in "varchar (50)",
 * while chidinhcls writes "varchar(20)". Code that compares these strings letter for letter sees
 * the two forms as different.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class tkdatatemp
    {
        public tkdatatemp() { }
        [Display(GroupName = "varchar (50)")]
        public String mahh { get; set; }
        /// <summary>
        /// giavat, giaxuat and giakc use numeric(24,6), which keeps six decimal places and up to 18
        /// digits before the point.
        /// </summary>
        [Display(GroupName = "numeric(24,6)")]
        public decimal giavat { get; set; }
        [Display(GroupName = "numeric(24,6)")]
        public decimal giaxuat { get; set; }
        [Display(GroupName = "varchar (10)")]
        public String handung { get; set; }
        [Display(GroupName = "varchar (500)")]
        public String visa { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String solo { get; set; }
        [Display(GroupName = "numeric(14,2)")]
        public decimal soluong { get; set; }
        [Display(GroupName = "varchar (50)")]
        public String sohd { get; set; }
        /// <summary>
        /// The date type keeps no time of day, so any time part of this DateTime is not kept by
        /// such a column.
        /// </summary>
        [Display(GroupName = "date")]
        public DateTime ngaylv { get; set; }
        [Display(GroupName = "varchar (10)")]
        public String loaixn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String tenmay { get; set; }
        /// <summary>
        /// trangthai, formstatus and change are each limited to one character by varchar (1).
        /// </summary>
        [Display(GroupName = "varchar (1)")]
        public String trangthai { get; set; }
        [Display(GroupName = "varchar (1)")]
        public String formstatus { get; set; }
        [Display(GroupName = "varchar (1)")]
        public String change { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String cachuong { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String madv { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String module { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String tenmaywin { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String khocp { get; set; }
        [Display(GroupName = "varchar (2)")]
        public String thangkt { get; set; }
        [Display(GroupName = "varchar (4)")]
        public String namkt { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String tutruc { get; set; }
        [Display(GroupName = "numeric(24,6)")]
        public decimal giakc { get; set; }
    }
}
