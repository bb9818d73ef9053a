/*
 * Plain property bag with no logic. congthuc_ has a trailing underscore because C# forbids a
 * member named like its class. columnname is up to 50 characters as in chuyenatm, and hienthi is
 * the only bool.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm
{
	[Category("hrm")]
	public class congthuc
    {
		public congthuc() {}
		[Display(GroupName = "varchar (50)")] public string columnname { get; set; }	
		[Display(GroupName = "varchar (255)")] public string diengiai { get; set; }	
		[Display(GroupName = "varchar (255)")] public string congthuc_ { get; set; }	
		[Display(GroupName = "numeric(1,0)")] public decimal loai { get; set; }	
		[Display(GroupName = "boolean")] public bool hienthi { get; set; }	
		[Display(GroupName = "numeric(1,0)")] public decimal khoantru { get; set; }	
	}
}
