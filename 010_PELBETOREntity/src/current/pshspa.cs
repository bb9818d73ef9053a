/*
 * Holds one row with the mabn/makb/maba keys, a mahspa code, a three-digit soto count, a
 * four-character mahsba and a month/year pair.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class pshspa
	{
		[Display(GroupName = "varchar (20)")]
		public string mabn { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string makb { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string maba { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string mahspa { get; set; }
	
		/// <summary>
		/// numeric(3,0) allows whole numbers from -999 to 999.
		/// </summary>
		[Display(GroupName = "numeric(3,0)")]
		public decimal soto { get; set; }
	
		/// <summary>
		/// mahsba is capped at four characters, shorter than the other codes.
		/// </summary>
		[Display(GroupName = "varchar (4)")]
		public string mahsba { get; set; }
	
		[Display(GroupName = "varchar (2)")]
		public string thangkt { get; set; }
	
		[Display(GroupName = "varchar (4)")]
		public string namkt { get; set; }
	}
}
