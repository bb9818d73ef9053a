/*
 * Holds one row with type, group, item and maker codes and names, a unit, a price, two closing
 * totals and a one-digit loai. All strings except maloaivt are unbounded varchar.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class pskhochan
	{
		/// <summary>
		/// maloaivt is the only string here with a length cap, at 50 characters.
		/// </summary>
		[Display(GroupName = "varchar (50)")]
		public string maloaivt { get; set; }
	
		[Display(GroupName = "varchar")]
		public string manhomvt { get; set; }
	
		[Display(GroupName = "varchar")]
		public string tennhomvt { get; set; }
	
		[Display(GroupName = "varchar")]
		public string mavt { get; set; }
	
		[Display(GroupName = "varchar")]
		public string tenvt { get; set; }
	
		[Display(GroupName = "varchar")]
		public string tenbd { get; set; }
	
		[Display(GroupName = "varchar")]
		public string dvt { get; set; }
	
		/// <summary>
		/// numeric(14,6) allows up to 99,999,999.999999.
		/// </summary>
		[Display(GroupName = "numeric(14,6)")]
		public decimal dongia { get; set; }
	
		/// <summary>
		/// sltoncuoi and tttoncuoi are numeric(14,2). The class does not derive tttoncuoi from
		/// sltoncuoi and dongia.
		/// </summary>
		[Display(GroupName = "numeric(14,2)")]
		public decimal sltoncuoi { get; set; }
	
		[Display(GroupName = "numeric(14,2)")]
		public decimal tttoncuoi { get; set; }
	
		[Display(GroupName = "varchar")]
		public string manhasx { get; set; }
	
		[Display(GroupName = "varchar")]
		public string tennhasx { get; set; }
	
		/// <summary>
		/// loai is numeric(1,0), a single digit.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal loai { get; set; }
	}
}
