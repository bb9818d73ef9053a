/*
 * Plain data holder of fourteen properties with no behaviour. Every GroupName records an SQL
 * column type, and nothing here checks values against those lengths or scales. A caller must
 * assign each value after the empty constructor.
 */
using System;
using System.ComponentModel; 
using System.Drawing.Design; 
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel.DataAnnotations;

using PELBETOR.Entity; 
using PELBETOR.Common;
using System.Data.Common;

namespace PELBETOR.Entity.current
{   [Category("current")] 
	public   class sanpttt
	{
		public sanpttt()
		{
		}
		#region Model

		[Display(GroupName = "varchar (20)")]
		public string  mabn {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  makb {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string maba {get;set;}
 
		/// <summary>
		/// DateTime is a value type, so an unset ngaygio or ngayxoa reads as DateTime.MinValue
		/// rather than null.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public DateTime  ngaygio {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  maptvc {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  maptvien {get; set;}

		/// <summary>
		/// ptvien and bsgayme allow 250 characters, while the code-like fields around them stop at
		/// 20.
		/// </summary>
		[Display(GroupName = "varchar (250)")]
		public string  ptvien {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  mabs {get; set;}

		[Display(GroupName = "varchar (250)")]
		public string  bsgayme {get; set;}

		/// <summary>
		/// id is limited to 40 characters by its GroupName, twice the width of the 20-character
		/// fields in this class.
		/// </summary>
		[Display(GroupName = "varchar (40)")]
		public string  id {get; set;}

		[Display(GroupName = "numeric(32,0)")]
		public decimal  xoa {get; set;}

		[Display(GroupName = "timestamp without time zone")]
		public DateTime  ngayxoa {get; set;}

		[Display(GroupName = "varchar (2)")]
		public string  thangkt {get; set;}

		[Display(GroupName = "varchar (4)")]
		public string  namkt {get; set;}

		#endregion Model
	}
}
