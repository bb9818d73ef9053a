/*
 * Holds one row of the public Administrator table: a numeric user id and two varchar(50) text
 * columns. Nothing checks values or lengths on assignment.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.Administrator]
	/// </summary>
	[Category("public")]
	public class Administrator
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public Administrator() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal UserID { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string UserAccount { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string Pass { get; set; }		
		#endregion
	}
}
