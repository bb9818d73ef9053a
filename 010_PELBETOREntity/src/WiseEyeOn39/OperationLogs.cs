/*
 * Holds one row of the public OperationLogs table: two timestamp columns held as non-nullable
 * DateTime, a MachineName of up to 30 characters and a Description of up to 255.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.OperationLogs]
	/// </summary>
	[Category("public")]
	public class OperationLogs
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public OperationLogs() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "timestamp without time zone")]
		public DateTime TimeDate { get; set; }		

		/// <summary>
		/// Like TimeDate, this reads as DateTime.MinValue until assigned.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public DateTime TimeStr { get; set; }		

		[Display(GroupName = "varchar (30)")]
		public string MachineName { get; set; }		

		[Display(GroupName = "varchar (255)")]
		public string Description { get; set; }		
		#endregion
	}
}
