/*
 * Data record in the hrm category whose properties mirror SQL columns, with the column type in
 * each Display GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class kyluat 
    {
        public kyluat() { }

        [Display(GroupName= "numeric(32,0)")]
        public decimal id { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string makl { get; set; }
        [Display(GroupName= "numeric(4,0)")]
        public decimal nam { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string socv { get; set; }
        /// <summary>
        /// nguoiky is limited to 20 characters by its column type.
        /// </summary>
        [Display(GroupName= "varchar (20)")]
        public string nguoiky { get; set; }
        [Display(GroupName= "date")]
        public DateTime ngayky { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string lydo { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string macap { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string maht { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string thoihankl { get; set; }
        /// <summary>
        /// ngaybd and ngaykt are non-nullable DateTime, so a record without these dates carries
        /// DateTime.MinValue, not null.
        /// </summary>
        [Display(GroupName= "date")]
        public DateTime ngaybd { get; set; }
        [Display(GroupName= "date")]
        public DateTime ngaykt { get; set; }
	}
}
