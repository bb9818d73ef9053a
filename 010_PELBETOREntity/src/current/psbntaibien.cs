/*
 * Holds one row of four varchar(20) codes plus a month and a year, both as strings. Nothing here
 * validates them.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class psbntaibien
	{
		[Display(GroupName = "varchar (20)")]
		public string mabn { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string makb { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string maba { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string matb { get; set; }
	
		/// <summary>
		/// thangkt allows at most two characters and namkt at most four.
		/// </summary>
		[Display(GroupName = "varchar (2)")]
		public string thangkt { get; set; }
	
		[Display(GroupName = "varchar (4)")]
		public string namkt { get; set; }
	}
}
