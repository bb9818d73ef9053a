/*
 * Holds one row of four code strings, an account and a machine name, plus a timestamp. The class
 * has no logic, and each Display GroupName gives the column's SQL type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class plbenhkhoa
	{
		[Display(GroupName = "varchar (20)")]
		public string madv { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string mapl { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string maicd { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string taikhoan { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string tenmay { get; set; }
	
		/// <summary>
		/// DateTime is a non-nullable struct, so if ngaydc is never assigned it holds
		/// DateTime.MinValue rather than null.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaydc { get; set; }
	}
}
