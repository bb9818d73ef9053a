/*
 * Holds one row of the public Company table: a numeric IDC plus text columns for name, address,
 * telephone, logo and code.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.Company]
	/// </summary>
	[Category("public")]
	public class Company
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public Company() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal IDC { get; set; }		

		[Display(GroupName = "varchar (100)")]
		public string CompName { get; set; }		

		[Display(GroupName = "varchar (100)")]
		public string CompAddress { get; set; }		

		[Display(GroupName = "varchar (100)")]
		public string CompTel { get; set; }		

		/// <summary>
		/// Logo maps to an unbounded varchar and is held as a string, and no format for its content
		/// is set here.
		/// </summary>
		[Display(GroupName = "varchar")]
		public string Logo { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string CompCode { get; set; }		
		#endregion
	}
}
