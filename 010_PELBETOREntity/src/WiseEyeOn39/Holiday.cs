/*
 * Holds one row of the public Holiday table. The date sits in HDate and the text in Holiday_,
 * whose underscore avoids clashing with the class name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.Holiday]
	/// </summary>
	[Category("public")]
	public class Holiday
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public Holiday() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal ID { get; set; }		

		[Display(GroupName = "timestamp without time zone")]
		public DateTime HDate { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string Holiday_ { get; set; }		
		#endregion
	}
}
