/*
 * A plain data record with an id, codes, a two-decimal value, a six-decimal value, two
 * whole-number amounts, a date and a one-digit state. Each property is tagged with its SQL column
 * type text.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class qthuongluong
	{
		public qthuongluong()
		{
		}
	    [Display(GroupName = "numeric(32,0)")]
	    public  decimal id { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string manv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string loaicc { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string mabac { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string mangach { get; set; }
	    /// <summary>
	    /// The numeric(14,2) type keeps exactly two decimals, so a value like 12.345 has one digit
	    /// more than the declared scale allows.
	    /// </summary>
	    [Display(GroupName = "numeric(14,2)")]
	    public  decimal phantram { get; set; }
	    /// <summary>
	    /// The numeric(14,6) type leaves 8 digits before the point and 6 after, so 12345678.123456
	    /// is the widest shape that fits.
	    /// </summary>
	    [Display(GroupName = "numeric(14,6)")]
	    public  decimal heso { get; set; }
	    [Display(GroupName = "numeric(14,0)")]
	    public  decimal luongtt { get; set; }
	    [Display(GroupName = "numeric(14,0)")]
	    public  decimal mucluong { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string socv { get; set; }
	    [Display(GroupName = "date")]
	    public  DateTime ngay { get; set; }
	    [Display(GroupName = "numeric(1,0)")]
	    public  decimal trangthai { get; set; }
	}
}
