/*
 * Holds one row as plain get/set properties: two code strings, two whole-number counts and a type
 * tag. Each Display GroupName records the column's SQL type as text.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class phimmacdinh
	{
		[Display(GroupName = "varchar (20)")]
		public string macls { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string maphim { get; set; }
	
		[Display(GroupName = "numeric(2,0)")]
		public decimal soluong { get; set; }
	
		[Display(GroupName = "numeric(3,0)")]
		public decimal lanchup { get; set; }
	
		[Display(GroupName = "varchar (10)")]
		public string loai { get; set; }
	}
}
