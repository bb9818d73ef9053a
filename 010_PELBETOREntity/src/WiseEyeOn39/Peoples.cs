/*
 * Holds one row of the public Peoples table: a numeric ID and three varchar(255) text columns,
 * PeopleName, PeopleOName and PeoplePlace, with no validation on assignment.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.Peoples]
	/// </summary>
	[Category("public")]
	public class Peoples
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public Peoples() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal ID { get; set; }		

		[Display(GroupName = "varchar (255)")]
		public string PeopleName { get; set; }		

		[Display(GroupName = "varchar (255)")]
		public string PeopleOName { get; set; }		

		[Display(GroupName = "varchar (255)")]
		public string PeoplePlace { get; set; }		
		#endregion
	}
}
