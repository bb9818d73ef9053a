/*
 * Holds one row of a table as plain properties, each tagged with a Display attribute whose
 * GroupName holds the column's SQL type text. Apart from the shared text fields at the start and
 * the numeric, text and timestamp fields at the end, almost every field is varchar (255); canls
 * and tomtatba are allowed 1000 characters. Unlike kbrhm and kbtmh, it has no xoa or ngayxoa pair.
 * No code here enforces any of the declared limits.
 */
namespace PELBETOR.Entity.current
{
	/// <summary>
	/// Tagged current, like its sibling classes in this namespace.
	/// </summary>
	[System.ComponentModel.Category("current")]
	public class kbthankinh
	{
		/// <summary>
		/// Leaves strings null, decimals at 0 and ngayba at DateTime.MinValue until they are set.
		/// </summary>
		public kbthankinh()
		{
		}
	
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string mabn { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string makb { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string maba { get; set; }		
		/// <summary>
		/// Each varchar (255) field takes up to 255 characters. The C# string has no such limit,
		/// and nothing in this class stops a longer value from being assigned.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string daytksn { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string daymat { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string vandong { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string truonglc { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string camgiac { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string phanxa { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string bieuhien { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string ythuckg { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string ythuctg { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string ythucbt { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string camxuc { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string trigiac { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string tuduyht { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string tuduynd { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string hanhvicyt { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string hanhvibn { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string trinhomm { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string trinhoth { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string trinangpt { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string trinangth { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string chuy { get; set; }		
		/// <summary>
		/// canls and tomtatba allow 1000 characters rather than the 255 of the fields above.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (1000)")]		
		public string canls { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (1000)")]		
		public string tomtatba { get; set; }		
		/// <summary>
		/// mahsba and manv share the varchar (20) limit of the first three fields.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string mahsba { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string manv { get; set; }		
		/// <summary>
		/// timestamp without time zone keeps date and time with no offset. As a non-nullable
		/// DateTime, an unset value is DateTime.MinValue.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="timestamp without time zone")]		
		public System.DateTime ngayba { get; set; }		
		/// <summary>
		/// numeric(4,0) takes whole numbers from -9999 to 9999, and nhiptho below has the same
		/// range.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,0)")]		
		public decimal mach { get; set; }		
		/// <summary>
		/// numeric(4,1) allows one decimal place, so a value such as 37.25 needs rounding to 37.2
		/// or 37.3 to fit. chieucao and cannang share this type.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,1)")]		
		public decimal nhietdo { get; set; }		
		/// <summary>
		/// Kept as text of up to 20 characters, so it can hold characters other than digits.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string huyetap { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,0)")]		
		public decimal nhiptho { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,1)")]		
		public decimal chieucao { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,1)")]		
		public decimal cannang { get; set; }		
		/// <summary>
		/// These fields have fixed small lengths of 2 and 4 characters. As strings they compare as
		/// text, so "9" sorts after "10".
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (2)")]		
		public string thangkt { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (4)")]		
		public string namkt { get; set; }		
	}		
}
