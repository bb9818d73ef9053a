/*
 * Holds one record's four values as plain auto-properties with no behaviour. Each property's
 * Display GroupName carries text that reads as an SQL column type rather than a display group.
 */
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
	public   class quidoimau
	{
		public quidoimau()
		{
		}
		#region Model

		[Display(GroupName = "varchar (20)")]
		public string  mahh {get; set;}

		/// <summary>
		/// numeric(10,2) allows eight digits before the point and two after, for example
		/// 12345678.90. The decimal property itself does not check this.
		/// </summary>
		[Display(GroupName = "numeric(10,2)")]
		public decimal  dungluong {get; set;}

		/// <summary>
		/// numeric(10,4) allows six integer digits and four fractional digits, for example
		/// 123456.7890.
		/// </summary>
		[Display(GroupName = "numeric(10,4)")]
		public decimal mausd {get;set;}
 
		[Display(GroupName = "varchar (20)")]
		public string  dvt {get; set;}

		#endregion Model
	}
}
