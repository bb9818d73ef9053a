/*
 * Holds one row of a table as a plain property bag: each public auto-property stands for a column
 * and carries a Display attribute whose GroupName holds that column's SQL type text, such as
 * varchar (20) or numeric(4,1). The class has no logic, so values are stored exactly as assigned.
 * Nothing here checks a value against the length or precision its type states.
 */
namespace PELBETOR.Entity.current
{
	/// <summary>
	/// The category text matches the last segment of the namespace and is shared by every class in
	/// this namespace.
	/// </summary>
	[System.ComponentModel.Category("current")]
	public class kbrhm
	{
		/// <summary>
		/// Leaves every property at its default: strings are null, decimal fields are 0 and
		/// DateTime fields are DateTime.MinValue. A fresh instance therefore has no text and zero
		/// numbers until the caller sets them.
		/// </summary>
		public kbrhm()
		{
		}
	
		/// <summary>
		/// varchar (20) allows at most 20 characters. mabn, makb, maba and mahsba share this limit
		/// here, while kbsan gives mahsba only 10.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string mabn { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string makb { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string maba { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string mahsba { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string maicdck { get; set; }		
		/// <summary>
		/// Plain varchar with no length sets no maximum on the column, unlike motabenhck below,
		/// which is capped at 1000 characters.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar")]		
		public string kqcdoanck { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (1000)")]		
		public string motabenhck { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string matphai { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string matthang { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string mattrai { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string hamtren { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string hong { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string hamduoi { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string moi { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string orang { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string cungham { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string vmcung { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string vmmem { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (1000)")]		
		public string tomtat { get; set; }		
		/// <summary>
		/// numeric(1,0) holds one digit and no fraction, so values run from -9 to 9. Because the
		/// property is a non-nullable decimal, a value that was never set reads as 0 rather than
		/// null.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(1,0)")]		
		public decimal xoa { get; set; }		
		/// <summary>
		/// timestamp without time zone stores date and time with no offset, so any time zone
		/// meaning is left to the caller. Being non-nullable, an unset value here is
		/// DateTime.MinValue.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="timestamp without time zone")]		
		public System.DateTime ngayxoa { get; set; }		
		/// <summary>
		/// thangkt is limited to 2 characters and namkt to 4. Both are text rather than numbers, so
		/// leading zeros are kept exactly as given.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (2)")]		
		public string thangkt { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (4)")]		
		public string namkt { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string manv { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="timestamp without time zone")]		
		public System.DateTime ngayba { get; set; }		
		/// <summary>
		/// numeric(4,0) takes whole numbers of up to four digits, from -9999 to 9999. A decimal
		/// with a fraction, such as 72.5, does not fit without rounding.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,0)")]		
		public decimal mach { get; set; }		
		/// <summary>
		/// numeric(4,1) keeps four digits with one after the point, giving a range of -999.9 to
		/// 999.9. A value such as 36.75 has two decimals and needs rounding to fit.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,1)")]		
		public decimal nhietdo { get; set; }		
		/// <summary>
		/// huyetap is text of up to 20 characters, not a number, so a value containing a separator,
		/// such as 120/80, fits as written.
		/// </summary>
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
