/*
 * Holds five values of one record with no logic. The two bool properties default to false and
 * ngaycapso to DateTime.MinValue until they are set.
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
	public   class soba
	{
		public soba()
		{
		}
		#region Model

		/// <summary>
		/// This bare varchar GroupName gives no length, unlike mabanoibo, which is capped at 255
		/// characters.
		/// </summary>
		[Display(GroupName = "varchar")]
		public string  maba {get; set;}

		[Display(GroupName = "boolean")]
		public bool  tam {get; set;}

		[Display(GroupName = "boolean")]
		public bool  dacap {get; set;}

		[Display(GroupName = "varchar (255)")]
		public string  mabanoibo {get; set;}

		/// <summary>
		/// ngaycapso is typed as a date column, yet the DateTime property still carries a time
		/// part.
		/// </summary>
		[Display(GroupName = "date")]
		public DateTime  ngaycapso {get; set;}

		#endregion Model
	}
}
