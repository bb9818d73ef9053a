/*
 * Holds one row of the public EditInOutLog table. It pairs TimeStrOld and TimeStrNew for one user
 * and date with the account, source and machine columns.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.EditInOutLog]
	/// </summary>
	[Category("public")]
	public class EditInOutLog
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public EditInOutLog() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "timestamp without time zone")]
		public DateTime TimeDate { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal UserEnrollNumber { get; set; }		

		[Display(GroupName = "timestamp without time zone")]
		public DateTime TimeStrOld { get; set; }		

		[Display(GroupName = "timestamp without time zone")]
		public DateTime TimeStrNew { get; set; }		

		[Display(GroupName = "varchar (10)")]
		public string OriginType { get; set; }		

		[Display(GroupName = "varchar (10)")]
		public string Source { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal MachineNo { get; set; }		

		/// <summary>
		/// The column is smallint but the property is a C# long, not the short that matches it.
		/// Values written back must stay within the smallint range of -32768 to 32767.
		/// </summary>
		[Display(GroupName = "smallint")]
		public long LogType { get; set; }		

		[Display(GroupName = "varchar (20)")]
		public string UserFullCode { get; set; }		

		[Display(GroupName = "varchar (20)")]
		public string UserAccount { get; set; }		
		#endregion
	}
}
