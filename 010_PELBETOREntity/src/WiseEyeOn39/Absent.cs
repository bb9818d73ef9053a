/*
 * Holds one row of the public Absent table as plain get/set properties with no logic. The
 * GroupName of each Display attribute carries the column's database type text, not a UI group.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.Absent]
	/// </summary>
	[Category("public")]
	public class Absent
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public Absent() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal ID { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal UserEnrollNumber { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string UserFullCode { get; set; }		

		/// <summary>
		/// Non-nullable DateTime, so an unassigned value is DateTime.MinValue. The column type
		/// stores no time zone, and nothing here sets Kind.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public DateTime TimeDate { get; set; }		

		[Display(GroupName = "varchar (10)")]
		public string AbsentCode { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal Thang { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal Nam { get; set; }		

		/// <summary>
		/// Workingday and WorkingTime are declared numeric(53,0) in the attribute but use the same
		/// decimal type as the numeric(32,0) columns.
		/// </summary>
		[Display(GroupName = "numeric(53,0)")]
		public decimal Workingday { get; set; }		

		[Display(GroupName = "numeric(53,0)")]
		public decimal WorkingTime { get; set; }		

		[Display(GroupName = "varchar (255)")]
		public string Lydo { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal ForType { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal ShiftID { get; set; }		

		[Display(GroupName = "varchar (20)")]
		public string UserAccount { get; set; }		

		[Display(GroupName = "timestamp without time zone")]
		public DateTime AddedTime { get; set; }		
		#endregion
	}
}
