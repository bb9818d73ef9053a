/*
 * Holds one row of the public MSchedules table, made up entirely of numeric columns. These are an
 * ID plus DayID, SchID, ShiftID and MonthID, all held as decimal and defaulting to 0.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.MSchedules]
	/// </summary>
	[Category("public")]
	public class MSchedules
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public MSchedules() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal ID { get; set; }		

		/// <summary>
		/// Values are whatever the caller assigns, and no range is checked for DayID or MonthID.
		/// </summary>
		[Display(GroupName = "numeric(32,0)")]
		public decimal DayID { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal SchID { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal ShiftID { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal MonthID { get; set; }		
		#endregion
	}
}
