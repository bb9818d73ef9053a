/*
 * Holds one row of a wide table as public auto-properties, each tagged with a Display attribute
 * whose GroupName gives the column's SQL type text. It carries the fields shared with the sibling
 * classes plus many varchar (255) text fields, the fields maicd, kqcdoan, maicdp and kqcdoanp, a
 * numeric(4,1) tiledb and several varchar fields with no length. Its ngayba is typed date rather
 * than timestamp. No code here checks values against any declared type.
 */
namespace PELBETOR.Entity.current
{
	/// <summary>
	/// Grouped under current with the other classes of this namespace.
	/// </summary>
	[System.ComponentModel.Category("current")]
	public class kbtongquat
	{
		/// <summary>
		/// Every property keeps its default after construction: strings are null, tiledb and the
		/// other decimals are 0, and ngayba is DateTime.MinValue.
		/// </summary>
		public kbtongquat()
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
		/// toanthan, benhck and danm allow 1000 characters each, compared with 255 for most of the
		/// text fields that follow.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (1000)")]		
		public string toanthan { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (1000)")]		
		public string benhck { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (1000)")]		
		public string danm { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string hach { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string vu { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string tuanhoan { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string timmach { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string hohap { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string tieuhoa { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string tietnieu { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string sinhduc { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string thankinh { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string xuongco { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string noitiet { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string mat { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string tmh { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string rhm { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string dalieu { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (1000)")]		
		public string canls { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string motatt { get; set; }		
		/// <summary>
		/// kyhieutt is limited to 4 characters; only thangkt, at 2, is shorter in this class.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (4)")]		
		public string kyhieutt { get; set; }		
		/// <summary>
		/// numeric(4,1) fits values from -999.9 to 999.9, so values such as 1000 or 12.34 do not
		/// fit unchanged, even though the decimal property accepts both.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,1)")]		
		public decimal tiledb { get; set; }		
		/// <summary>
		/// The ten varchar (255) fields from thantruoc to lbttrai share one limit. A value over 255
		/// characters fits the property but not the column.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string thantruoc { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string thansau { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string chanphai { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string chantrai { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string duiphai { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string duitrai { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string mbtphai { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string mbttrai { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string lbtphai { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string lbttrai { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string ttsuckhoe { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string phanloai { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string yeudiem { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (1000)")]		
		public string tomtat { get; set; }		
		/// <summary>
		/// maicd is capped at 20 characters, while maicdp below allows 500, which is 25 times as
		/// much.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string maicd { get; set; }		
		/// <summary>
		/// Plain varchar with no length, so the column itself sets no maximum. daxutri and kqcls
		/// below are declared the same way.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar")]		
		public string kqcdoan { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (500)")]		
		public string maicdp { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar ")]		
		public string kqcdoanp { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string phanbiet { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string tienluong { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (255)")]		
		public string huongdt { get; set; }		
		/// <summary>
		/// manv uses the same 20-character limit as mabn, makb, maba and mahsba.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (20)")]		
		public string manv { get; set; }		
		/// <summary>
		/// Declared as date, unlike the timestamp ngayba of the sibling classes. The column holds
		/// no time of day, so any time part of this DateTime has no place in it.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="date")]		
		public System.DateTime ngayba { get; set; }		
		/// <summary>
		/// bophan allows up to 1000 characters, matching toanthan, benhck, danm, canls and tomtat.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (1000)")]		
		public string bophan { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar")]		
		public string daxutri { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar")]		
		public string kqcls { get; set; }		
		/// <summary>
		/// mach and nhiptho use numeric(4,0): whole numbers from -9999 to 9999.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,0)")]		
		public decimal mach { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="numeric(4,1)")]		
		public decimal nhietdo { get; set; }		
		/// <summary>
		/// Text of up to 20 characters, so it can hold a value with a separator, unlike the numeric
		/// fields around it.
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
		/// These hold 2 and 4 characters as text. Leading zeros stay as typed, and ordering is by
		/// text rather than by number.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (2)")]		
		public string thangkt { get; set; }		
		[System.ComponentModel.DataAnnotations.Display(GroupName="varchar (4)")]		
		public string namkt { get; set; }		
	}		
}
