/*
 * Holds one row of the public EndCycle table: a user number, an end date and an IsOverNight flag
 * that defaults to false on a new instance.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.EndCycle]
	/// </summary>
	[Category("public")]
	public class EndCycle
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public EndCycle() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal UserEnrollNumber { get; set; }		

		[Display(GroupName = "timestamp without time zone")]
		public DateTime EndDate { get; set; }		

		[Display(GroupName = "boolean")]
		public bool IsOverNight { get; set; }		
		#endregion
	}
}
