/*
 * Plain property bag with no logic holding string fields, a five-digit stt that can reach 99999,
 * and a one-digit ngungsudung stored as decimal rather than bool.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm
{
	[Category("hrm")]
	public class chuky
    {
		public chuky() {}
		[Display(GroupName = "varchar (50)")] public string mabc { get; set; }	
		[Display(GroupName = "varchar (255)")] public string tenbc { get; set; }	
		[Display(GroupName = "varchar (20)")] public string macotbc { get; set; }	
		[Display(GroupName = "varchar (255)")] public string giatri { get; set; }	
		[Display(GroupName = "varchar (255)")] public string nguoiky { get; set; }	
		[Display(GroupName = "numeric(5,0)")] public decimal stt { get; set; }	
		[Display(GroupName = "numeric(1,0)")] public decimal ngungsudung { get; set; }	
	}
}
