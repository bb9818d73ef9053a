using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.MealSetting]
	/// </summary>
	[Category("public")]
	public class MealSetting
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public MealSetting() { }
		#endregion

		#region Public Properties

		/// <summary>
		/// Holds one row of the public MealSetting table: a code, a description, and StartTime and
		/// EndTime kept as varchar(5) strings rather than parsed times.
		/// </summary>
		[Display(GroupName = "varchar (25)")]
		public string MealCode { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string MealDesc { get; set; }		

		/// <summary>
		/// No check here keeps StartTime before EndTime.
		/// </summary>
		[Display(GroupName = "varchar (5)")]
		public string StartTime { get; set; }		

		[Display(GroupName = "varchar (5)")]
		public string EndTime { get; set; }		
		#endregion
	}
}
