/*
 * Holds one row of the public InOut table: two numeric ids plus four varchar(5) columns, StartIn,
 * EndIn, StartOut and EndOut, kept as strings.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.InOut]
	/// </summary>
	[Category("public")]
	public class InOut
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public InOut() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal ID { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal InOutID { get; set; }		

		/// <summary>
		/// Stored as text, so any ordering or comparison of these values needs parsing first, and
		/// this class does no parsing.
		/// </summary>
		[Display(GroupName = "varchar (5)")]
		public string StartIn { get; set; }		

		[Display(GroupName = "varchar (5)")]
		public string EndIn { get; set; }		

		[Display(GroupName = "varchar (5)")]
		public string StartOut { get; set; }		

		[Display(GroupName = "varchar (5)")]
		public string EndOut { get; set; }		
		#endregion
	}
}
