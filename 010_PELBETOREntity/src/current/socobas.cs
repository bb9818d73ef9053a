/*
 * Holds four values of one record as auto-properties. sttngay is a whole-number decimal and
 * ngaycap a date. The empty constructor leaves them at 0 and DateTime.MinValue.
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
	public   class socobas
	{
		public socobas()
		{
		}
		#region Model

		[Display(GroupName = "varchar (10)")]
		public string  soid {get; set;}

		[Display(GroupName = "numeric(10,0)")]
		public decimal  sttngay {get; set;}

		[Display(GroupName = "date")]
		public DateTime  ngaycap {get; set;}

		/// <summary>
		/// nam here is a string of at most four characters, while socs and the soluutru classes
		/// keep their nam as numeric(9,0).
		/// </summary>
		[Display(GroupName = "varchar (4)")]
		public string  nam {get; set;}

		#endregion Model
	}
}
