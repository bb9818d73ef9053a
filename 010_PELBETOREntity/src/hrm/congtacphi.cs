/*
 * Plain property bag with no logic holding manv, madv, madvcha, thangnam and dotluong as in
 * bangluong. It adds three numeric(14,0) amounts, tien, truylanh and tongtien, plus a ghichu of up
 * to 255 characters. The class does not add tien and truylanh into tongtien; each is set
 * independently.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm
{
	[Category("hrm")]
	public class congtacphi
    {
		public congtacphi() {}
		[Display(GroupName = "varchar (20)")] public string manv { get; set; }	
		[Display(GroupName = "varchar (20)")] public string madv { get; set; }	
		[Display(GroupName = "varchar (7)")] public string thangnam { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tien { get; set; }	
		[Display(GroupName = "varchar (20)")] public string madvcha { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal truylanh { get; set; }	
		[Display(GroupName = "varchar (255)")] public string ghichu { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tongtien { get; set; }	
		[Display(GroupName = "numeric(1,0)")] public decimal dotluong { get; set; }	
	}
}
