using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
	/// <summary>
	/// Table : kbdieuduong
	/// </summary>
	[Category("current")]
	public class kbdieuduong
	{		
		public kbdieuduong()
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
		/// varchar(1000)
		/// </summary>		
		[Display(GroupName = "varchar (1000)")]
		public string toanthan { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string bophan { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string khuyettat { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thankinhvd { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thankinhpx { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thankinhsn { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thankinhcg { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thankinhct { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thankinhrlcn { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tuanhoannt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tuanhoantt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tuanhoantm { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string hohapln { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string hohapttk { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string hohapbl { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string hohapcn { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tieuhoabl { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tieuhoacn { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string damd { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string khopht { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string khopvv { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string khoprv { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string cobl { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string cocn { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string codt { get; set; }
		
		/// <summary>
		/// varchar(20)
		/// </summary>		
		[Display(GroupName = "varchar (20)")]
		public string bacthu { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string cotsongbl { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string cotsongsch { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string cotsongsti { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string cotsongcn { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tietnieu { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string coquank { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string motatt { get; set; }
		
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
		public string vandekt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string mucdichdt { get; set; }
		
		/// <summary>
		/// varchar(20)
		/// </summary>		
		[Display(GroupName = "varchar (20)")]
		public string mahsba { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string sau { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string truoc { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string nghiengphai { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string nghiengtrai { get; set; }
		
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
