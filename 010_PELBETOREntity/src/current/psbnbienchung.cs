/*
 * Holds one row of four varchar(20) codes plus a month and a year, both kept as short strings.
 * Only auto-properties, no logic.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class psbnbienchung
	{
		[Display(GroupName = "varchar (20)")]
		public string mabn { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string makb { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string maba { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string mabc { get; set; }
	
		/// <summary>
		/// The varchar (2) and varchar (4) types cap thangkt and namkt at two and four characters,
		/// but the string properties accept any length.
		/// </summary>
		[Display(GroupName = "varchar (2)")]
		public string thangkt { get; set; }
	
		[Display(GroupName = "varchar (4)")]
		public string namkt { get; set; }
	}
}
