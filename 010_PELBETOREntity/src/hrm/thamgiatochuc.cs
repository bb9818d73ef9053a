/*
 * A plain data record of four codes, two dates, a 255-character text, a one-digit number and
 * another code. Each property is tagged with its SQL column type text.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class thamgiatochuc
	{
		public thamgiatochuc()
		{
		}
	    [Display(GroupName = "varchar (20)")]
	    public  string manv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string matc { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string maloaitc { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string macvtc { get; set; }
	    /// <summary>
	    /// Both dates are non-nullable DateTime, so an unset one reads as DateTime.MinValue.
	    /// </summary>
	    [Display(GroupName = "date")]
	    public  DateTime ngayvao { get; set; }
	    [Display(GroupName = "date")]
	    public  DateTime ngayvaochinhthuc { get; set; }
	    [Display(GroupName = "varchar (255)")]
	    public  string noivao { get; set; }
	    /// <summary>
	    /// The numeric(1,0) type holds one digit, from -9 to 9.
	    /// </summary>
	    [Display(GroupName = "numeric(1,0)")]
	    public  decimal sinhhoat { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string sothe { get; set; }
	}
}
