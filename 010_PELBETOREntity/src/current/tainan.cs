/*
 * Flat data holder for one record of thirty-two properties. Most are 20-character strings,
 * alongside free-text fields, five one-digit numeric values and a single date. It has no methods
 * beyond the empty constructor, so every value stays at its default (null, 0, false-free
 * DateTime.MinValue) until a caller assigns it.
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
	public   class tainan
	{
		public tainan()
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
		/// The GroupName gives a date type without time, unlike the timestamp columns in sanpttt.
		/// The DateTime property still carries a time part.
		/// </summary>
		[Display(GroupName = "date")]
		public DateTime  ngaytn {get; set;}

		[Display(GroupName = "varchar (255)")]
		public string  diachitn {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  mabp {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  mann {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  madb {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  maxt {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  madd {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  taikhoan {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  tenmay {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  mahsba {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  madv {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  maphong {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  manv {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  maicd {get; set;}

		/// <summary>
		/// No length is given for kqcdoan or kqcdoanp, while maicd stops at 20 characters and
		/// maicdp at 500.
		/// </summary>
		[Display(GroupName = "varchar ")]
		public string  kqcdoan {get; set;}

		[Display(GroupName = "varchar (500)")]
		public string  maicdp {get; set;}

		[Display(GroupName = "varchar ")]
		public string  kqcdoanp {get; set;}

		/// <summary>
		/// numeric(1,0) holds a single digit, from -9 to 9. ravien, capcuu, noitru, xacnhan and
		/// chuyenvien share this type and read 0 until set.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal  ravien {get; set;}

		[Display(GroupName = "numeric(1,0)")]
		public decimal  capcuu {get; set;}

		[Display(GroupName = "numeric(1,0)")]
		public decimal  noitru {get; set;}

		[Display(GroupName = "varchar (500)")]
		public string  tinhtrangvv {get; set;}

		[Display(GroupName = "varchar (500)")]
		public string  tinhtrangrv {get; set;}

		/// <summary>
		/// thangkt and namkt are bounded at two and four characters, the same widths used in
		/// ratruc, sanpttt and the thangkt class.
		/// </summary>
		[Display(GroupName = "varchar (2)")]
		public string  thangkt {get; set;}

		[Display(GroupName = "varchar (4)")]
		public string  namkt {get; set;}

		[Display(GroupName = "numeric(1,0)")]
		public decimal  xacnhan {get; set;}

		[Display(GroupName = "numeric(1,0)")]
		public decimal  chuyenvien {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  mabv {get; set;}

		/// <summary>
		/// lydotn and dieutri are capped at 255 characters, about half of the 500 allowed for
		/// tinhtrangvv and tinhtrangrv.
		/// </summary>
		[Display(GroupName = "varchar (255)")]
		public string  lydotn {get; set;}

		[Display(GroupName = "varchar (255)")]
		public string  dieutri {get; set;}

		#endregion Model
	}
}
