/*
 * Holds one row of the public DelInOut table, with user number, date, time, type, source and
 * machine columns, each typed in its Display GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.DelInOut]
	/// </summary>
	[Category("public")]
	public class DelInOut
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public DelInOut() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal ID { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal UserEnrollNumber { get; set; }		

		[Display(GroupName = "timestamp without time zone")]
		public DateTime TimeDate { get; set; }		

		[Display(GroupName = "timestamp without time zone")]
		public DateTime TimeStr { get; set; }		

		[Display(GroupName = "varchar (5)")]
		public string TimeType { get; set; }		

		/// <summary>
		/// Its column limits TimeSource to two characters, while TimeType and TimeShort allow five.
		/// The class enforces none of these limits.
		/// </summary>
		[Display(GroupName = "varchar (2)")]
		public string TimeSource { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal MachineNo { get; set; }		

		[Display(GroupName = "varchar (5)")]
		public string TimeShort { get; set; }		
		#endregion
	}
}
