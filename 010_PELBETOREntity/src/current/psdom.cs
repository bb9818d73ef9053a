/*
 * Holds one wide row with the usual mabn/makb/maba/macls keys and ngaykcb timestamp. Most of the
 * row is three numbered sets of fields with suffixes 1 to 3: timestamps, status strings, one-digit
 * am flags, afb strings, and three one-digit columns each for mot_cong, hai_cong and ba_cong. It
 * ends with an execution timestamp, staff code and month/year. Every property is an independent
 * auto-property, and nothing ties same-numbered fields together or checks them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public partial class psdom
	{
		[Display(GroupName = "varchar (20)")]
		public string mabn { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string makb { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string maba { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal noitru { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string macls { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaykcb { get; set; }
	
		/// <summary>
		/// Bare varchar has no length cap in the column type, unlike the varchar (20) codes above.
		/// </summary>
		[Display(GroupName = "varchar")]
		public string soxetnghiem { get; set; }
	
		/// <summary>
		/// Each ngaynhan is a separate non-nullable DateTime, so any one never assigned reads as
		/// DateTime.MinValue, not null.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaynhan1 { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaynhan2 { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaynhan3 { get; set; }
	
		/// <summary>
		/// trangthai1 to trangthai3 are unbounded varchar, one per suffix index.
		/// </summary>
		[Display(GroupName = "varchar")]
		public string trangthai1 { get; set; }
	
		[Display(GroupName = "varchar")]
		public string trangthai2 { get; set; }
	
		[Display(GroupName = "varchar")]
		public string trangthai3 { get; set; }
	
		/// <summary>
		/// am1 to am3 are numeric(1,0): one digit each, -9 to 9, no fraction.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal am1 { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal am2 { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal am3 { get; set; }
	
		[Display(GroupName = "varchar")]
		public string afb1 { get; set; }
	
		[Display(GroupName = "varchar")]
		public string afb2 { get; set; }
	
		[Display(GroupName = "varchar")]
		public string afb3 { get; set; }
	
		/// <summary>
		/// mot_cong, hai_cong and ba_cong each repeat for suffixes 1 to 3, nine one-digit columns
		/// in all. Changing one suffix set means touching all of them.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal mot_cong1 { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal mot_cong2 { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal mot_cong3 { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal hai_cong1 { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal hai_cong2 { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal hai_cong3 { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal ba_cong1 { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal ba_cong2 { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal ba_cong3 { get; set; }
	
		/// <summary>
		/// ngayth is another non-nullable timestamp, so it defaults to DateTime.MinValue if unset.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngayth { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string manv_th { get; set; }
	
		/// <summary>
		/// thangkt and namkt are capped at two and four characters by their column types.
		/// </summary>
		[Display(GroupName = "varchar (2)")]
		public string thangkt { get; set; }
	
		[Display(GroupName = "varchar (4)")]
		public string namkt { get; set; }
	}
}
