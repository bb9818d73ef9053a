/*
 * Holds one row of the public AttPhotos table, and each Display GroupName records its column type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.AttPhotos]
	/// </summary>
	[Category("public")]
	public class AttPhotos
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public AttPhotos() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal UserEnrollNumber { get; set; }		

		[Display(GroupName = "timestamp without time zone")]
		public DateTime PhotoDate { get; set; }		

		/// <summary>
		/// PhotoTimeStr is a DateTime despite its name, matching the timestamp column type in its
		/// attribute.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public DateTime PhotoTimeStr { get; set; }		

		[Display(GroupName = "varchar (25)")]
		public string PhotoCode { get; set; }		

		/// <summary>
		/// PhotoData maps to an unbounded varchar, so it is held as a string with no length limit.
		/// </summary>
		[Display(GroupName = "varchar")]
		public string PhotoData { get; set; }		

		[Display(GroupName = "varchar (25)")]
		public string SerialNumber { get; set; }		
		#endregion
	}
}
