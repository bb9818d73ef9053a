/*
 * Plain property bag with no logic: dot and thangnam have the same types as in chitietchuyenatm.
 * It adds a whole-number tongtien, a noidung of up to 255 characters, a columnname of up to 50 and
 * a one-digit dotluong.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm
{
	[Category("hrm")]
	public class chuyenatm
    {
		public chuyenatm() {}
		[Display(GroupName = "numeric(2,0)")] public decimal dot { get; set; }	
		[Display(GroupName = "varchar (7)")] public string thangnam { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tongtien { get; set; }	
		[Display(GroupName = "varchar (255)")] public string noidung { get; set; }	
		[Display(GroupName = "varchar (50)")] public string columnname { get; set; }	
		[Display(GroupName = "numeric(1,0)")] public decimal dotluong { get; set; }	
	}
}
