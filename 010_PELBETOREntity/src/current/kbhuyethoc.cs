using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
	/// <summary>
	/// Table : kbhuyethoc
	/// </summary>
	[Category("current")]
	public class kbhuyethoc
	{		
		/// <summary>
		/// Empty constructor that leaves every property at its CLR default: strings start as null,
		/// decimals as 0, and ngayba as DateTime.MinValue, because it is a non-nullable DateTime. A
		/// kbhuyethoc that never gets ngayba set therefore carries that minimum date rather than an
		/// empty value. The column is timestamp without time zone, so the DateTime Kind carries no
		/// zone meaning for it. Each property's Display GroupName states its column type only as
		/// text. Nothing in this class checks lengths or precision. mabn, makb, maba, mahsba and
		/// manv are limited to 20 characters in the table, canls and tomtatba to 1000, and the
		/// remaining findings to 255. For the vital signs, mach and nhiptho are numeric(4,0), so
		/// whole numbers up to 9999. nhietdo, chieucao and cannang are numeric(4,1), so at most
		/// 999.9 with one decimal place. A decimal such as 36.75 has more scale than that column
		/// keeps. thangkt and namkt are 2- and 4-character strings, not numbers.
		/// </summary>
		public kbhuyethoc()
		{

		}
		
		/// <summary>
		/// varchar(20)
		/// </summary>		
		[Display(GroupName = "varchar (20)")]
		public string mabn { get; set; }
		
		/// <summary>
		/// varchar(20)
		/// </summary>		
		[Display(GroupName = "varchar (20)")]
		public string makb { get; set; }
		
		/// <summary>
		/// varchar(20)
		/// </summary>		
		[Display(GroupName = "varchar (20)")]
		public string maba { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tinhthan { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string hinhdang { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string da { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string niemmac { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string trieuchungxh { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string ltmong { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tcphu { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tuyengiap { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string gankt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string ganmd { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string ganbo { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string ganmg { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string gandau { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string lachkt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string lachmd { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string lachbo { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string lachmg { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string lachdau { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string hachvt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string hachkt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string hachsl { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string hachdd { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string hachdau { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thankinh { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string timmach { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string hohap { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tieuhoa { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tietnieu { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string khac { get; set; }
		
		/// <summary>
		/// varchar(1000)
		/// </summary>		
		[Display(GroupName = "varchar (1000)")]
		public string canls { get; set; }
		
		/// <summary>
		/// varchar(1000)
		/// </summary>		
		[Display(GroupName = "varchar (1000)")]
		public string tomtatba { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string phanbiet { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tienluong { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string huongdt { get; set; }
		
		/// <summary>
		/// varchar(20)
		/// </summary>		
		[Display(GroupName = "varchar (20)")]
		public string mahsba { get; set; }
		
		/// <summary>
		/// varchar(20)
		/// </summary>		
		[Display(GroupName = "varchar (20)")]
		public string manv { get; set; }
		
		/// <summary>
		/// timestamp without time zone
		/// </summary>		
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngayba { get; set; }
		
		/// <summary>
		/// numeric
		/// </summary>		
		[Display(GroupName = "numeric(4,0)")]
		public decimal mach { get; set; }
		
		/// <summary>
		/// numeric
		/// </summary>		
		[Display(GroupName = "numeric(4,1)")]
		public decimal nhietdo { get; set; }
		
		/// <summary>
		/// varchar(20)
		/// </summary>		
		[Display(GroupName = "varchar (20)")]
		public string huyetap { get; set; }
		
		/// <summary>
		/// numeric
		/// </summary>		
		[Display(GroupName = "numeric(4,0)")]
		public decimal nhiptho { get; set; }
		
		/// <summary>
		/// numeric
		/// </summary>		
		[Display(GroupName = "numeric(4,1)")]
		public decimal chieucao { get; set; }
		
		/// <summary>
		/// numeric
		/// </summary>		
		[Display(GroupName = "numeric(4,1)")]
		public decimal cannang { get; set; }
		
		/// <summary>
		/// varchar(2)
		/// </summary>		
		[Display(GroupName = "varchar (2)")]
		public string thangkt { get; set; }
		
		/// <summary>
		/// varchar(4)
		/// </summary>		
		[Display(GroupName = "varchar (4)")]
		public string namkt { get; set; }
		
	}
	
}
