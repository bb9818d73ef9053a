/*
 * Holds one row of the public CheckInOut table as settable properties, and each Display GroupName
 * gives its column type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.CheckInOut]
	/// </summary>
	[Category("public")]
	public class CheckInOut
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public CheckInOut() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal UserEnrollNumber { get; set; }		

		/// <summary>
		/// TimeStr and TimeDate are both timestamp columns held as non-nullable DateTime, so an
		/// unset one reads as DateTime.MinValue.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public DateTime TimeStr { get; set; }		

		[Display(GroupName = "timestamp without time zone")]
		public DateTime TimeDate { get; set; }		

		[Display(GroupName = "varchar (10)")]
		public string OriginType { get; set; }		

		/// <summary>
		/// NewType allows five characters while OriginType allows ten, and this class enforces
		/// neither limit.
		/// </summary>
		[Display(GroupName = "varchar (5)")]
		public string NewType { get; set; }		

		[Display(GroupName = "varchar (10)")]
		public string Source { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal MachineNo { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal WorkCode { get; set; }		
		#endregion
	}
}
