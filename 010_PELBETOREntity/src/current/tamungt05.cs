/*
 * Ten values of one record held as auto-properties with no logic. Most strings are limited to 255
 * characters by their GroupName. ghichu has no length and theodoi allows only six.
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
	public   class tamungt05
	{
		public tamungt05()
		{
		}
		#region Model

		[Display(GroupName = "varchar (255)")]
		public string  sobl {get; set;}

		[Display(GroupName = "timestamp without time zone")]
		public DateTime  ngayct {get; set;}

		[Display(GroupName = "varchar (255)")]
		public string  hoten {get; set;}

		[Display(GroupName = "varchar (255)")]
		public string  tendv {get; set;}

		/// <summary>
		/// numeric(14,3) allows eleven digits before the point and three after, for example
		/// 12345678901.234.
		/// </summary>
		[Display(GroupName = "numeric(14,3)")]
		public decimal  thucthu {get; set;}

		/// <summary>
		/// thangkt here is 255 characters wide, not the two characters used in ratruc, tainan and
		/// the thangkt class.
		/// </summary>
		[Display(GroupName = "varchar (255)")]
		public string  thangkt {get; set;}

		[Display(GroupName = "varchar (255)")]
		public string  mabn {get; set;}

		[Display(GroupName = "varchar (255)")]
		public string  makb {get; set;}

		[Display(GroupName = "varchar")]
		public string  ghichu {get; set;}

		/// <summary>
		/// theodoi allows six characters here, while theodoitu gives its theodoi 20.
		/// </summary>
		[Display(GroupName = "varchar (6)")]
		public string  theodoi {get; set;}

		#endregion Model
	}
}
