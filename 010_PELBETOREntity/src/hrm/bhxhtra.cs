/*
 * Plain property bag with no logic that carries the manv, madv, madvcha, thangnam and dotluong
 * fields found in bangluong. It adds one whole-number tongtien and a ghichu of up to 255
 * characters.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm
{
	[Category("hrm")]
	public class bhxhtra
    {
		public bhxhtra() {}
		[Display(GroupName = "varchar (20)")] public string manv { get; set; }	
		[Display(GroupName = "varchar (20)")] public string madv { get; set; }	
		[Display(GroupName = "varchar (20)")] public string madvcha { get; set; }	
		[Display(GroupName = "varchar (7)")] public string thangnam { get; set; }	
		[Display(GroupName = "numeric(1,0)")] public decimal dotluong { get; set; }	
		[Display(GroupName = "varchar (20)")] public string mavang { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tongtien { get; set; }	
		[Display(GroupName = "varchar (255)")] public string ghichu { get; set; }	
	}
}
