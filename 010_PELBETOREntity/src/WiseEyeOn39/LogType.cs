using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.LogType]
	/// </summary>
	[Category("public")]
	public class LogType
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public LogType() { }
		#endregion

		#region Public Properties

		/// <summary>
		/// Decimal here, while EditInOutLog.LogType is smallint read into long, so matching the two
		/// needs a conversion.
		/// </summary>
		[Display(GroupName = "numeric(32,0)")]
		public decimal LogTypeID { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string LogTypeText { get; set; }		
		#endregion
	}
}
