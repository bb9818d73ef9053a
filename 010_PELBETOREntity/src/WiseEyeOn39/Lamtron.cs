using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.Lamtron]
	/// </summary>
	[Category("public")]
	public class Lamtron
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public Lamtron() { }
		#endregion

		#region Public Properties

		/// <summary>
		/// Up to 50 characters.
		/// </summary>
		[Display(GroupName = "varchar (50)")]
		public string Mota { get; set; }		

		/// <summary>
		/// Scale 0, so only whole numbers fit.
		/// </summary>
		[Display(GroupName = "numeric(32,0)")]
		public decimal Giatri { get; set; }		
		#endregion
	}
}
