/*
 * Holds one row of the public InOutArr table: a code and name, numeric mode, limit and interval
 * settings, and several text time columns. Each column is typed in its Display GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.InOutArr]
	/// </summary>
	[Category("public")]
	public class InOutArr
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public InOutArr() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal InOutID { get; set; }		

		[Display(GroupName = "varchar (10)")]
		public string InOutCode { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string InOutName { get; set; }		

		/// <summary>
		/// AutoMax, AutoMin and AutoInterval are independent decimals, and this class keeps no
		/// ordering between AutoMin and AutoMax.
		/// </summary>
		[Display(GroupName = "numeric(32,0)")]
		public decimal AutoMax { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal AutoMin { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal AutoInterval { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal InOutMode { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal SelectMode { get; set; }		

		/// <summary>
		/// RemoveStart and RemoveEnd are varchar(5) strings, while StartTime and EndTime below
		/// allow ten characters. None of these lengths is checked here.
		/// </summary>
		[Display(GroupName = "varchar (5)")]
		public string RemoveStart { get; set; }		

		[Display(GroupName = "varchar (5)")]
		public string RemoveEnd { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal GetMax { get; set; }		

		/// <summary>
		/// RemoveOut is the only boolean in the row and defaults to false on a new instance.
		/// </summary>
		[Display(GroupName = "boolean")]
		public bool RemoveOut { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal DayCount { get; set; }		

		[Display(GroupName = "varchar (10)")]
		public string StartTime { get; set; }		

		[Display(GroupName = "varchar (10)")]
		public string EndTime { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal StartDay { get; set; }		
		#endregion
	}
}
