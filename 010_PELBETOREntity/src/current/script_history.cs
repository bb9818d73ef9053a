/*
 * Three-value record with no behaviour. The constructor sets nothing, so filecode starts null,
 * ex_times at 0 and last_ex at DateTime.MinValue.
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
	public   class script_history
	{
		public script_history()
		{
		}
		#region Model

		[Display(GroupName = "varchar (32)")]
		public string  filecode {get; set;}

		/// <summary>
		/// numeric(2,0) holds whole numbers of at most two digits, so values range from -99 to 99.
		/// </summary>
		[Display(GroupName = "numeric(2,0)")]
		public decimal  ex_times {get; set;}

		[Display(GroupName = "timestamp without time zone")]
		public DateTime  last_ex {get; set;}

		#endregion Model
	}
}
