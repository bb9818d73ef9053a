/*
 * Holds one row of the public BadPhotos table, with the same photo columns as AttPhotos except
 * that no UserEnrollNumber is kept.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.BadPhotos]
	/// </summary>
	[Category("public")]
	public class BadPhotos
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public BadPhotos() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "timestamp without time zone")]
		public DateTime PhotoDate { get; set; }		

		[Display(GroupName = "timestamp without time zone")]
		public DateTime PhotoTimeStr { get; set; }		

		[Display(GroupName = "varchar (25)")]
		public string PhotoCode { get; set; }		

		/// <summary>
		/// Unbounded varchar column, held as a string without any length limit in this class.
		/// </summary>
		[Display(GroupName = "varchar")]
		public string PhotoData { get; set; }		

		[Display(GroupName = "varchar (25)")]
		public string SerialNumber { get; set; }		
		#endregion
	}
}
