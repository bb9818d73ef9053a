using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.Formula]
	/// </summary>
	[Category("public")]
	public class Formula
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public Formula() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal ID { get; set; }		

		/// <summary>
		/// The underscore avoids clashing with the class name; text is limited to 200 characters.
		/// </summary>
		[Display(GroupName = "varchar (200)")]
		public string Formula_ { get; set; }		
		#endregion
	}
}
