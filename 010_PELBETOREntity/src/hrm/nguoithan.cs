/*
 * Data record in the hrm category that maps each property to the SQL column type named in its
 * Display GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class nguoithan 
    {
        public nguoithan() { }

        [Display(GroupName= "numeric(32,0)")]
        public decimal id { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string maloaiqh { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string holot { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string ten { get; set; }
        /// <summary>
        /// gioitinh is numeric(1,0), a single whole digit, and phuthuoc and damat below use the
        /// same type.
        /// </summary>
        [Display(GroupName= "numeric(1,0)")]
        public decimal gioitinh { get; set; }
        /// <summary>
        /// cmnd is capped at 20 characters, while dienthoai and diachi allow 255.
        /// </summary>
        [Display(GroupName= "varchar (20)")]
        public string cmnd { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string dienthoai { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string diachi { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string suckhoe { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string ddchinhtri { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string manghe { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string noict { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal phuthuoc { get; set; }
        /// <summary>
        /// thunhap is numeric(14,0), a whole amount of up to 14 digits.
        /// </summary>
        [Display(GroupName= "numeric(14,0)")]
        public decimal thunhap { get; set; }
        /// <summary>
        /// ngaysinh is a non-nullable DateTime, so a missing date reads as DateTime.MinValue, not
        /// null.
        /// </summary>
        [Display(GroupName= "date")]
        public DateTime ngaysinh { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal damat { get; set; }
	}
}
