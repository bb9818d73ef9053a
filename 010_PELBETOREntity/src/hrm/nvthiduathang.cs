/*
 * Data record in the hrm category whose properties map to SQL columns typed in each Display
 * GroupName.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class nvthiduathang 
    {
        public nvthiduathang() { }

        [Display(GroupName= "numeric(32,0)")]
        public decimal id { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string maxeploai { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string ghichu { get; set; }
        /// <summary>
        /// ngaycong is numeric(4,2), so it takes values up to 99.99 with two decimal places, for
        /// example 22.50.
        /// </summary>
        [Display(GroupName= "numeric(4,2)")]
        public decimal ngaycong { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madvcha { get; set; }
	}
}
