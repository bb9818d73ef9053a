using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.Nationality]
	/// </summary>
	[Category("public")]
	public class Nationality
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public Nationality() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal ID { get; set; }		

		/// <summary>
		/// The underscore is needed because a member cannot share the class name; up to 255
		/// characters.
		/// </summary>
		[Display(GroupName = "varchar (255)")]
		public string Nationality_ { get; set; }		
		#endregion
	}
}
