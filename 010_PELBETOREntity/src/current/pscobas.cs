/*
 * Holds one row that mixes code strings and timestamps with three byte-array payloads and some
 * numeric counters. It is only a data holder: each Display GroupName names the SQL column type,
 * and the class converts or checks nothing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class pscobas
	{
		[Display(GroupName = "varchar (20)")]
		public string mabn { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string makb { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaykcb { get; set; }
	
		[Display(GroupName = "varchar (10)")]
		public string soid { get; set; }
	
		/// <summary>
		/// bytea maps to byte[]. Unlike the DateTime and decimal properties, the three byte[]
		/// properties start as null on a new instance.
		/// </summary>
		[Display(GroupName = "bytea")]
		public byte[] astm_gui { get; set; }
	
		[Display(GroupName = "bytea")]
		public byte[] astm_ketqua { get; set; }
	
		/// <summary>
		/// numeric(1,0) fits one digit, -9 to 9, with no fraction, but the decimal property itself
		/// takes any value.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal dagui { get; set; }
	
		[Display(GroupName = "numeric(10,0)")]
		public decimal sttngay { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngayth { get; set; }
	
		[Display(GroupName = "numeric(10,0)")]
		public decimal soluong { get; set; }
	
		[Display(GroupName = "bytea")]
		public byte[] astm_tam { get; set; }
	
		/// <summary>
		/// tenmay_tam allows up to 255 characters, far more than the varchar (20) codes.
		/// </summary>
		[Display(GroupName = "varchar (255)")]
		public string tenmay_tam { get; set; }
	}
}
