/*
 * Carries five values of one record with no logic. The empty constructor leaves the strings null,
 * the decimal at 0 and ngay at DateTime.MinValue until a caller sets them.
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
	public   class ratruc
	{
		public ratruc()
		{
		}
		#region Model

		[Display(GroupName = "varchar (20)")]
		public string  manv {get; set;}

		[Display(GroupName = "date")]
		public DateTime  ngay {get; set;}

		/// <summary>
		/// The trailing underscore is required because C# forbids a member named like its enclosing
		/// class ratruc. numeric(1,0) allows a single digit.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal  ratruc_ {get; set;}

		[Display(GroupName = "varchar (2)")]
		public string  thangkt {get; set;}
 
		[Display(GroupName = "varchar (4)")]
		public string  namkt {get; set;}

		#endregion Model
	}
}
