/*
 * Holds one row of a table as public properties, each with a Display attribute whose GroupName
 * names the column's SQL type. It shares its leading fields, and the trailing numeric, text and
 * timestamp fields, with the other classes here. Like kbrhm, it also carries maicdck, kqcdoanck,
 * motabenhck and the xoa and ngayxoa pair. The class only stores values and does no checking.
 */
namespace PELBETOR.Entity.current
{
	/// <summary>
	/// Uses the same current category as the rest of the namespace.
	/// </summary>
	[System.ComponentModel.Category("current")]
	public class kbtmh
	{
		/// <summary>
		/// A new instance starts with null strings, zero decimals and DateTime.MinValue for ngayxoa
		/// and ngayba.
		/// </summary>
		public kbtmh()
		{
		}
	
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string mabn { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string makb { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string maba { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string mahsba { get; set; }		
		/// <summary>
		/// toanthan allows up to 1000 characters; motabenhck is the only other field here with that
		/// limit.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (1000)")]		
		public string toanthan { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string maicdck { get; set; }		
		/// <summary>
		/// Plain varchar without a length, so the column sets no maximum, unlike the 1000-character
		/// motabenhck that follows.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar")]		
		public string kqcdoanck { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (1000)")]		
		public string motabenhck { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string mangnhip { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string mangnhit { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string muitruoc { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string muisau { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string thanhquan { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string hong { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string conghiengp { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string conghiengt { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string kqtoanthan { get; set; }		
		/// <summary>
		/// numeric(1,0) allows one digit, from -9 to 9. As a non-nullable decimal, it reads 0 when
		/// never set.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(1,0)")]		
		public decimal xoa { get; set; }		
		/// <summary>
		/// This field is non-nullable, so with no value it stays DateTime.MinValue.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="timestamp without time zone")]		
		public System.DateTime ngayxoa { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (2)")]		
		public string thangkt { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (4)")]		
		public string namkt { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string manv { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="timestamp without time zone")]		
		public System.DateTime ngayba { get; set; }		
		/// <summary>
		/// numeric(4,0) fits whole numbers up to 9999 in size. The numeric(4,1) fields below allow
		/// one decimal place and a maximum of 999.9.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,0)")]		
		public decimal mach { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,1)")]		
		public decimal nhietdo { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string huyetap { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,0)")]		
		public decimal nhiptho { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,1)")]		
		public decimal chieucao { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,1)")]		
		public decimal cannang { get; set; }		
	}		
}
