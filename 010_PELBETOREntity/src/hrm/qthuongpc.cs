/*
 * A plain data record with an id, codes, a two-decimal value, a six-decimal value, a date and two
 * one-digit fields. Each property is tagged with its SQL column type text.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class qthuongpc
	{
		public qthuongpc()
		{
		}
	    [Display(GroupName = "numeric(32,0)")]
	    public  decimal id { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string manv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string mapc { get; set; }
	    [Display(GroupName = "numeric(14,2)")]
	    public  decimal phantram { get; set; }
	    [Display(GroupName = "numeric(14,6)")]
	    public  decimal hesopc { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string socv { get; set; }
	    [Display(GroupName = "date")]
	    public  DateTime ngay { get; set; }
	    /// <summary>
	    /// This field and pchienvat are both numeric(1,0), holding one digit from -9 to 9, though
	    /// nothing in the class limits the decimal to that range.
	    /// </summary>
	    [Display(GroupName = "numeric(1,0)")]
	    public  decimal trangthai { get; set; }
	    [Display(GroupName = "numeric(1,0)")]
	    public  decimal pchienvat { get; set; }
	}
}
