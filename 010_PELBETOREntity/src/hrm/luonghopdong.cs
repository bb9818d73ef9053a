/*
 * Data record in the hrm category holding amount and rate columns, with each property's SQL column
 * type stored in its Display GroupName.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class luonghopdong 
    {
        public luonghopdong() { }

        [Display(GroupName= "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName= "varchar (7)")]
        public string thangnam { get; set; }
        /// <summary>
        /// numeric(14,0) columns such as tienluong hold whole amounts of up to 14 digits, with no
        /// decimal places.
        /// </summary>
        [Display(GroupName= "numeric(14,0)")]
        public decimal tienluong { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal tienxang { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal tienthemgio { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal thuclanh { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string ghichu { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal tiendochai { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal tienuudainghe { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madvcha { get; set; }
        /// <summary>
        /// dotluong is numeric(1,0), so it takes one whole digit.
        /// </summary>
        [Display(GroupName= "numeric(1,0)")]
        public decimal dotluong { get; set; }
        /// <summary>
        /// These six columns are numeric(14,2) and keep two decimal places, for example 1234.56,
        /// while trubhnhanvien below goes back to whole numbers.
        /// </summary>
        [Display(GroupName= "numeric(14,2)")]
        public decimal bhxhnhanvien { get; set; }
        [Display(GroupName= "numeric(14,2)")]
        public decimal bhytnhanvien { get; set; }
        [Display(GroupName= "numeric(14,2)")]
        public decimal bhtnnhanvien { get; set; }
        [Display(GroupName= "numeric(14,2)")]
        public decimal tienbhxhnv { get; set; }
        [Display(GroupName= "numeric(14,2)")]
        public decimal tienbhytnv { get; set; }
        [Display(GroupName= "numeric(14,2)")]
        public decimal tienbhtnnv { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal trubhnhanvien { get; set; }
	}
}
