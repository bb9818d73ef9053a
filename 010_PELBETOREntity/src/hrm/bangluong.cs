/*
 * Holds one row of per-period figures as a plain property bag with no logic. Each public property
 * is a column, and its Display GroupName text records the column's SQL type rather than a display
 * group. Codes are strings and every amount, rate and count is a decimal. Nothing here computes or
 * checks a value, so totals such as tongluong or thuclanh stay whatever the caller assigns.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm
{
	/// <summary>
	/// The Category text "hrm" is the same on each of these entity classes and carries no column
	/// information.
	/// </summary>
	[Category("hrm")]
	public class bangluong
    {
		/// <summary>
		/// The parameterless constructor sets nothing, so the type can be created with new() and
		/// filled property by property. Strings start null and decimals start at zero.
		/// </summary>
		public bangluong() {}
		[Display(GroupName = "varchar (20)")] public string manv { get; set; }	
		[Display(GroupName = "varchar (20)")] public string madv { get; set; }	
		/// <summary>
		/// varchar (7) allows at most seven characters, and the same thangnam width recurs in the
		/// other period-based classes here. The setter does not check the length.
		/// </summary>
		[Display(GroupName = "varchar (7)")] public string thangnam { get; set; }	
		[Display(GroupName = "varchar (20)")] public string mangach { get; set; }	
		/// <summary>
		/// numeric(14,0) means 14 digits with no fractional part, so the largest value the column
		/// holds is 99,999,999,999,999. The C# decimal can still carry fractions, which such a
		/// column has no room for.
		/// </summary>
		[Display(GroupName = "numeric(14,0)")] public decimal luongtt { get; set; }	
		/// <summary>
		/// numeric(14,6) leaves 8 digits before the point and 6 after. A value such as 2.340000
		/// fits, while anything of 100,000,000 or more does not.
		/// </summary>
		[Display(GroupName = "numeric(14,6)")] public decimal heso { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal mucluong { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal luongngay { get; set; }	
		/// <summary>
		/// Several six-decimal fields have a whole-number twin with a tien prefix, such as chucvu
		/// and tienchucvu or khuvuc and tienkhuvuc. The class does not derive one from the other,
		/// so setting one leaves the other unchanged.
		/// </summary>
		[Display(GroupName = "numeric(14,6)")] public decimal chucvu { get; set; }	
		[Display(GroupName = "numeric(14,6)")] public decimal trachnhiem { get; set; }	
		[Display(GroupName = "numeric(14,6)")] public decimal dochai { get; set; }	
		[Display(GroupName = "numeric(14,6)")] public decimal uudainghe { get; set; }	
		[Display(GroupName = "numeric(14,6)")] public decimal vuotkhung { get; set; }	
		[Display(GroupName = "numeric(14,6)")] public decimal congheso { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienchucvu { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tientrachnhiem { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tiendochai { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienuudainghe { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienvuotkhung { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal thanhtienheso { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tientruc { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienthemgio { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal phauthuat { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal truyluong { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tongluong { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal ngaykhongluong { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienngaykhongluong { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal ngayhuongbhxh { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienngayhuongbhxh { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal trubhxh { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal trukhac { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal thuclanh { get; set; }	
		[Display(GroupName = "varchar (20)")] public string loai { get; set; }	
		[Display(GroupName = "varchar (20)")] public string mavanbang { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tongluong_bhxh { get; set; }	
		[Display(GroupName = "numeric(20,0)")] public decimal thuclanh_bhxh { get; set; }	
		[Display(GroupName = "varchar (20)")] public string mabc { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tiendienthoai { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienan { get; set; }	
		[Display(GroupName = "numeric(14,2)")] public decimal bhxhnhanvien { get; set; }	
		[Display(GroupName = "numeric(14,2)")] public decimal bhytnhanvien { get; set; }	
		[Display(GroupName = "numeric(14,2)")] public decimal bhtnnhanvien { get; set; }	
		[Display(GroupName = "numeric(14,2)")] public decimal phantram { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal congtacphi { get; set; }	
		[Display(GroupName = "varchar (20)")] public string madvcha { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienabc { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal phucapkhac { get; set; }	
		[Display(GroupName = "numeric(14,2)")] public decimal tienbhxhnv { get; set; }	
		[Display(GroupName = "numeric(14,2)")] public decimal tienbhytnv { get; set; }	
		[Display(GroupName = "numeric(14,2)")] public decimal tienbhtnnv { get; set; }	
		/// <summary>
		/// numeric(1,0) holds a single digit, so dotluong runs from -9 to 9 even though it is typed
		/// as decimal.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")] public decimal dotluong { get; set; }	
		[Display(GroupName = "numeric(14,6)")] public decimal kiemnhiem { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienkiemnhiem { get; set; }	
		[Display(GroupName = "numeric(14,6)")] public decimal khuvuc { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienkhuvuc { get; set; }	
		[Display(GroupName = "numeric(14,0)")] public decimal tienpccongvu { get; set; }	
		[Display(GroupName = "numeric(14,6)")] public decimal pccongvu { get; set; }	
	}
}
