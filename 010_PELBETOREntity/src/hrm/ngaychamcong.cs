/*
 * Data record whose properties map to the SQL columns named in each Display GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class ngaychamcong 
    {
        public ngaychamcong() { }

        /// <summary>
        /// ngay fits 2 characters and thu fits 4, while thangnam takes up to 7.
        /// </summary>
        [Display(GroupName= "varchar (2)")]
        public string ngay { get; set; }
        [Display(GroupName= "varchar (7)")]
        public string thangnam { get; set; }
        [Display(GroupName= "date")]
        public DateTime ngaythang { get; set; }
        [Display(GroupName= "varchar (4)")]
        public string thu { get; set; }
        /// <summary>
        /// le and ngaynghi are numeric(1,0), a single whole digit each.
        /// </summary>
        [Display(GroupName= "numeric(1,0)")]
        public decimal le { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal ngaynghi { get; set; }
	}
}
