/*
 * Holds one row of a table in the same shape as its sibling classes: public auto-properties
 * standing for columns, each tagged with a Display attribute whose GroupName gives the column's
 * SQL type. Besides the shared fields mabn, makb, maba, mahsba, manv and ngayba and the numeric
 * and text fields that follow them, it adds many varchar (255) text fields and several
 * numeric(1,0) and numeric(3,0) numbers. Nothing here validates a value against its stated type.
 */
namespace PELBETOR.Entity.current
{
	/// <summary>
	/// Uses the same category text as the other classes in this namespace.
	/// </summary>
	[System.ComponentModel.Category("current")]
	public class kbsan
	{
		/// <summary>
		/// A fresh instance has null strings and 0 for every decimal. ngayvo and ngayba start at
		/// DateTime.MinValue, since none of the value types is nullable.
		/// </summary>
		public kbsan()
		{
		}
	
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string mabn { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string makb { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string maba { get; set; }		
		/// <summary>
		/// numeric(1,0) allows a single whole digit, from -9 to 9. The same range applies to oivo,
		/// dolot and tinhtrangoi below.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(1,0)")]		
		public decimal ptcu { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string hinhdangtc { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string tuthe { get; set; }		
		/// <summary>
		/// numeric(3,0) takes whole numbers of up to three digits, from -999 to 999, as do
		/// vongbung, timthai and bishop. A value such as 1000 exceeds this range.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(3,0)")]		
		public decimal chieucaotc { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(3,0)")]		
		public decimal vongbung { get; set; }		
		/// <summary>
		/// concotc is capped at 55 characters, which is shorter than the 255 used by most text
		/// fields in this class.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (55)")]		
		public string concotc { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(3,0)")]		
		public decimal timthai { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string vu { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(3,0)")]		
		public decimal bishop { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string amho { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string amdao { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string cotc { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string phanphu { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(1,0)")]		
		public decimal oivo { get; set; }		
		/// <summary>
		/// This is a non-nullable DateTime, so a missing date and DateTime.MinValue look the same
		/// here.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="timestamp without time zone")]		
		public System.DateTime ngayvo { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string mausac { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string luongoi { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string ngoi { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string thengoi { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string kieuthe { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(1,0)")]		
		public decimal dolot { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string tangsm { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(1,0)")]		
		public decimal tinhtrangoi { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string manv { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="timestamp without time zone")]		
		public System.DateTime ngayba { get; set; }		
		/// <summary>
		/// mahsba is varchar (10) here, while kbrhm, kbthankinh, kbtmh and kbtongquat declare it as
		/// varchar (20). A 15-character value fits those columns but not this one.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (10)")]		
		public string mahsba { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,0)")]		
		public decimal mach { get; set; }		
		/// <summary>
		/// numeric(4,1) allows four digits with one after the point, from -999.9 to 999.9. The same
		/// applies to chieucao, cannang and dknhv.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,1)")]		
		public decimal nhietdo { get; set; }		
		/// <summary>
		/// Stored as text of up to 20 characters rather than as a number.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string huyetap { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,0)")]		
		public decimal nhiptho { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,1)")]		
		public decimal chieucao { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,1)")]		
		public decimal cannang { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,1)")]		
		public decimal dknhv { get; set; }		
		/// <summary>
		/// These are 2- and 4-character text fields, so digits are kept as strings with any leading
		/// zero intact.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (2)")]		
		public string thangkt { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (4)")]		
		public string namkt { get; set; }		
	}		
}
