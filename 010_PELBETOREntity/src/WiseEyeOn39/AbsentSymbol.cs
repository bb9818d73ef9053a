/*
 * Holds one row of the public AbsentSymbol table, with each property's column type kept as text in
 * its Display GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.AbsentSymbol]
	/// </summary>
	[Category("public")]
	public class AbsentSymbol
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public AbsentSymbol() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "varchar (10)")]
		public string AbsentCode { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string AbsentDescription { get; set; }		

		/// <summary>
		/// The trailing underscore stops the property from sharing the class name, which C# does
		/// not allow for a member.
		/// </summary>
		[Display(GroupName = "varchar (20)")]
		public string AbsentSymbol_ { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal IsYes { get; set; }		

		[Display(GroupName = "boolean")]
		public bool IsCount { get; set; }		
		#endregion
	}
}
