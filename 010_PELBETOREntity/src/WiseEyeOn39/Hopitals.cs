using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.Hopitals]
	/// </summary>
	[Category("public")]
	public class Hopitals
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public Hopitals() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal ID { get; set; }		

		/// <summary>
		/// Names are limited to 255 characters by the column; nothing in the class checks it.
		/// </summary>
		[Display(GroupName = "varchar (255)")]
		public string HospitalName { get; set; }		
		#endregion
	}
}
