/*
 * Holds one row of four varchar(20) code strings as plain auto-properties, with each SQL column
 * type recorded in its Display GroupName.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class psbngiaiphau
	{
		[Display(GroupName = "varchar (20)")]
		public string mabn { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string makb { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string maba { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string magb { get; set; }
	}
}
