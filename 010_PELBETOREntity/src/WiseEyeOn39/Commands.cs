/*
 * Holds one row of the public Commands table: a command string with its submit, transfer and
 * return times, a return value and flags. Each column's type is recorded in its Display GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.Commands]
	/// </summary>
	[Category("public")]
	public class Commands
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public Commands() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal ID { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string SerialNumber { get; set; }		

		[Display(GroupName = "varchar")]
		public string CommandStr { get; set; }		

		[Display(GroupName = "timestamp without time zone")]
		public DateTime SubmitTime { get; set; }		

		/// <summary>
		/// TransferTime and ReturnTime are non-nullable DateTime, so an object whose times were
		/// never assigned reads DateTime.MinValue rather than null.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public DateTime TransferTime { get; set; }		

		[Display(GroupName = "timestamp without time zone")]
		public DateTime ReturnTime { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal ReturnValue { get; set; }		

		/// <summary>
		/// IsTransfer and IsFinger are plain bools that default to false on a new instance.
		/// </summary>
		[Display(GroupName = "boolean")]
		public bool IsTransfer { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string Description { get; set; }		

		[Display(GroupName = "boolean")]
		public bool IsFinger { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal Pin { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal FID { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal CommandType { get; set; }		
		#endregion
	}
}
