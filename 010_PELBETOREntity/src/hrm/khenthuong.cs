/*
 * Plain data record in the hrm category, made of a public parameterless constructor and
 * auto-properties. Each property carries a Display attribute whose GroupName holds the SQL column
 * type it maps to: decimal for numeric columns, string for varchar and DateTime for date.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class khenthuong 
    {
        public khenthuong() { }

        [Display(GroupName= "numeric(32,0)")]
        public decimal id { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string makt { get; set; }
        [Display(GroupName= "numeric(4,0)")]
        public decimal nam { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string socv { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string nguoiky { get; set; }
        /// <summary>
        /// DateTime is not nullable, so an unset ngayky reads as DateTime.MinValue, not null.
        /// </summary>
        [Display(GroupName= "date")]
        public DateTime ngayky { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string maht { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madh { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal tienthuong { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string noidung { get; set; }
	}
}
