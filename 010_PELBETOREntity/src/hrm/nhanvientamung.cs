/*
 * Data record whose properties map to SQL columns typed in each Display GroupName: keys and text
 * are varchar, ngay is date and tientu is numeric(14,0).
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class nhanvientamung 
    {
        public nhanvientamung() { }

        [Display(GroupName= "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string sophieu { get; set; }
        [Display(GroupName= "date")]
        public DateTime ngay { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal tientu { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string lydo { get; set; }
        /// <summary>
        /// hantt is free text of up to 255 characters, not a date column, so its type puts no date
        /// rule on the value.
        /// </summary>
        [Display(GroupName= "varchar (255)")]
        public string hantt { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madvcha { get; set; }
	}
}
