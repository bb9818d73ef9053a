using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.Banks]
	/// </summary>
	[Category("public")]
	public class Banks
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public Banks() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal ID { get; set; }		

		/// <summary>
		/// Bank names longer than 255 characters do not fit the column.
		/// </summary>
		[Display(GroupName = "varchar (255)")]
		public string BankName { get; set; }		
		#endregion
	}
}
