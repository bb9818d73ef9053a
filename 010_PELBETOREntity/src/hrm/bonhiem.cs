/*
 * Plain property bag with no logic holding a 32-digit id, string codes, a two-decimal hesopc, a
 * one-digit trangthai and two date columns.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm
{
	[Category("hrm")]
	public class bonhiem
    {
		public bonhiem() {}
		[Display(GroupName = "numeric(32,0)")] public decimal id { get; set; }
		[Display(GroupName = "varchar (20)")] public string manv { get; set; }	
		[Display(GroupName = "varchar (20)")] public string macv { get; set; }	
		[Display(GroupName = "varchar (20)")] public string madv { get; set; }	
		[Display(GroupName = "varchar (20)")] public string socv { get; set; }	
		[Display(GroupName = "numeric(14,2)")] public decimal hesopc { get; set; }	
		/// <summary>
		/// Both date columns map to non-nullable DateTime, so an unset value reads as
		/// DateTime.MinValue rather than null. The class does not strip any time part.
		/// </summary>
		[Display(GroupName = "date")] public DateTime ngay { get; set; }	
		[Display(GroupName = "numeric(1,0)")] public decimal trangthai { get; set; }	
		[Display(GroupName = "varchar (20)")] public string madvcha { get; set; }	
		[Display(GroupName = "date")] public DateTime ngayhethan { get; set; }	
	}
}
