/*
 * Plain property bag for one row that repeats most of the whole-number amount fields of bangluong,
 * with the same names and numeric(14,0) type. It adds a dot counter, a tong total, and string
 * fields msthue, sotk, manh and ghichusotk. There is no logic: tong is not computed from the other
 * amounts, and a new instance starts with every amount at zero.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm
{
	[Category("hrm")]
	public class chitietchuyenatm
    {
		public chitietchuyenatm() {}
		/// <summary>
		/// numeric(2,0) holds up to two digits, so dot ranges from -99 to 99. chuyenatm uses the
		/// same dot and thangnam pair.
		/// </summary>
		[Display(GroupName = "numeric(2,0)")] public decimal dot { get; set; }	
		[Display(GroupName = "varchar (7)")] public string thangnam { get; set; }	
		[Display(GroupName = "varchar (20)")] public string manv { get; set; }	
		[Display(GroupName = "varchar (20)")] public string madv { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tientrachnhiem { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tiendochai { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienuudainghe { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal thanhtienheso { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tientruc { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienthemgio { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal phauthuat { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal truyluong { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienngaykhongluong { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienngayhuongbhxh { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal trubhxh { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal trukhac { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tiendienthoai { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienan { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal congtacphi { get; set; }	
		/// <summary>
		/// tong is numeric(14,0) like the amounts, so a total above 99,999,999,999,999 does not fit
		/// the column even if each part does.
		/// </summary>
		[Display(GroupName = "numeric(14,0)")] public decimal tong { get; set; }	
		[Display(GroupName = "varchar (20)")] public string msthue { get; set; }	
		[Display(GroupName = "varchar (20)")] public string sotk { get; set; }	
		[Display(GroupName = "varchar (20)")] public string manh { get; set; }	
		/// <summary>
		/// ghichusotk is the only 255-character field here; the other strings are limited to 20.
		/// </summary>
		[Display(GroupName = "varchar (255)")] public string ghichusotk { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienchucvu { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienvuotkhung { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal mucluong { get; set; }	
		[Display(GroupName = "varchar (20)")] public string madvcha { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienkiemnhiem { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienkhuvuc { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienabc { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal phucapkhac { get; set; }	
	}
}
