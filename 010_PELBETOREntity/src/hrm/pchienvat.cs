/*
 * Data record that pairs counts, unit prices and amounts for the ngay4h and ngay8h columns, with
 * each property typed by the SQL column in its Display GroupName.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class pchienvat 
    {
        public pchienvat() { }

        [Display(GroupName= "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName= "varchar (7)")]
        public string thangnam { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madvcha { get; set; }
        /// <summary>
        /// ngay4h and ngay8h are numeric(6,2), up to 9999.99.
        /// </summary>
        [Display(GroupName= "numeric(6,2)")]
        public decimal ngay4h { get; set; }
        [Display(GroupName= "numeric(6,2)")]
        public decimal ngay8h { get; set; }
        /// <summary>
        /// Unit prices keep two decimal places, while thanhtien4h, thanhtien8h and tongtien are
        /// whole numbers; the class only stores these values and computes none of them.
        /// </summary>
        [Display(GroupName= "numeric(14,2)")]
        public decimal dongia4h { get; set; }
        [Display(GroupName= "numeric(14,2)")]
        public decimal dongia8h { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal thanhtien4h { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal thanhtien8h { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal tongtien { get; set; }
	}
}
