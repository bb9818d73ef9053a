/*
 * Twelve properties with no logic. They include two date-only columns, two timestamp columns,
 * three bool flags and several short strings. Every DateTime starts at DateTime.MinValue and every
 * flag at false until assigned.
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
	public   class thangkt
	{
		public thangkt()
		{
		}
		#region Model

		/// <summary>
		/// The underscore avoids clashing with the enclosing class name thangkt. Other classes in
		/// this namespace use plain thangkt as a property name, which C# allows.
		/// </summary>
		[Display(GroupName = "varchar (2)")]
		public string  thangkt_ {get; set;}

		[Display(GroupName = "varchar (4)")]
		public string  namkt {get; set;}

		[Display(GroupName = "date")]
		public DateTime  ngaybd {get; set;}

		[Display(GroupName = "date")]
		public DateTime  ngaykt {get; set;}

		[Display(GroupName = "boolean")]
		public bool dakhoa {get;set;}
 
		/// <summary>
		/// thang allows seven characters, against two for thangkt_ and four for namkt.
		/// </summary>
		[Display(GroupName = "varchar (7)")]
		public string  thang {get; set;}

		[Display(GroupName = "boolean")]
		public bool  ketchuyen {get; set;}

		[Display(GroupName = "varchar (255)")]
		public string  ghichu {get; set;}

		/// <summary>
		/// numeric(2,0) holds whole numbers up to 99 in magnitude.
		/// </summary>
		[Display(GroupName = "numeric(2,0)")]
		public decimal  catchuyen {get; set;}

		[Display(GroupName = "boolean")]
		public bool  dachuyen {get; set;}

		/// <summary>
		/// ngaygiobd and ngaygiokt are timestamp columns, while ngaybd and ngaykt are date-only.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public DateTime  ngaygiobd {get; set;}

		[Display(GroupName = "timestamp without time zone")]
		public DateTime  ngaygiokt {get; set;}

		#endregion Model
	}
}
