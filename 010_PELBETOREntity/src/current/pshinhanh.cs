/*
 * Holds one row that ties the usual mabn/makb/maba keys, a timestamp and macls to a two-digit stt.
 * It also has a 255-character mota, a 500-character hinhanh string, a month/year pair, an ngaycd
 * timestamp and a one-digit chon flag.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class pshinhanh
	{
		[Display(GroupName = "varchar (20)")]
		public string mabn { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string makb { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string maba { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaykcb { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string macls { get; set; }
	
		/// <summary>
		/// numeric(2,0) limits stt to whole numbers from -99 to 99.
		/// </summary>
		[Display(GroupName = "numeric(2,0)")]
		public decimal stt { get; set; }
	
		[Display(GroupName = "varchar (255)")]
		public string mota { get; set; }
	
		/// <summary>
		/// hinhanh is a string of up to 500 characters, not binary data.
		/// </summary>
		[Display(GroupName = "varchar (500)")]
		public string hinhanh { get; set; }
	
		[Display(GroupName = "varchar (2)")]
		public string thangkt { get; set; }
	
		[Display(GroupName = "varchar (4)")]
		public string namkt { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaycd { get; set; }
	
		/// <summary>
		/// chon is numeric(1,0), a single digit.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal chon { get; set; }
	}
}
