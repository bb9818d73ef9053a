using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
	/// <summary>
	/// Table : kbmat
	/// </summary>
	[Category("current")]
	public class kbmat
	{		
		public kbmat()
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
		/// varchar(20)
		/// </summary>		
		[Display(GroupName = "varchar (20)")]
		public string mahsba { get; set; }
		
		/// <summary>
		/// varchar(1000)
		/// </summary>		
		[Display(GroupName = "varchar (1000)")]
		public string toanthan { get; set; }
		
		/// <summary>
		/// varchar(20)
		/// </summary>		
		[Display(GroupName = "varchar (20)")]
		public string maicdck { get; set; }
		
		/// <summary>
		/// varchar
		/// </summary>		
		[Display(GroupName = "varchar")]
		public string kqcdoanck { get; set; }
		
		/// <summary>
		/// varchar(1000)
		/// </summary>		
		[Display(GroupName = "varchar (1000)")]
		public string motabenhck { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thilucp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thiluct { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thilucpk { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thiluctk { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string nhanapp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string nhanapt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string nhanappk { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string nhanaptk { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string ledaop { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string ledaot { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string mimatp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string mimatt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string ketmacp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string ketmact { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string mathotp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string mathott { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string giacmacp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string giacmact { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string cungmacp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string cungmact { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tienphongp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string tienphongt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string mongmatp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string mongmatt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string phanxadtp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string phanxadtt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string ttthep { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string ttthet { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string ttdichp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string ttdicht { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string anhdtp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string anhdtt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string nhancaup { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string nhancaut { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string hocmatp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string hocmatt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string daymatp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string daymatt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thilucrvp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thilucrvt { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thilucrvpk { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string thulucrvtk { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string nhanaprvp { get; set; }
		
		/// <summary>
		/// varchar(255)
		/// </summary>		
		[Display(GroupName = "varchar (255)")]
		public string nhanaprvt { get; set; }
		
		/// <summary>
		/// numeric
		/// </summary>		
		[Display(GroupName = "numeric(1,0)")]
		public decimal xoa { get; set; }
		
		/// <summary>
		/// timestamp without time zone
		/// </summary>		
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngayxoa { get; set; }
		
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
		
	}
	
}
