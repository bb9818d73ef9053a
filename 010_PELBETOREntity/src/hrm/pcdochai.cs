/*
 * Data record in the hrm category with one property per SQL column, with the column type stored in
 * each Display GroupName.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class pcdochai 
    {
        public pcdochai() { }

        [Display(GroupName= "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName= "varchar (7)")]
        public string thangnam { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal luongtt { get; set; }
        /// <summary>
        /// dochai keeps six decimal places as numeric(14,6), while ngaycong keeps two and luongtt
        /// and tongtien keep none.
        /// </summary>
        [Display(GroupName= "numeric(14,6)")]
        public decimal dochai { get; set; }
        [Display(GroupName= "numeric(14,2)")]
        public decimal ngaycong { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal tongtien { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal truylanh { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string ghichu { get; set; }
        /// <summary>
        /// sothang is numeric(4,0), whole numbers up to 9999, and dotluong below is a single digit.
        /// </summary>
        [Display(GroupName= "numeric(4,0)")]
        public decimal sothang { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madvcha { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal dotluong { get; set; }
	}
}
