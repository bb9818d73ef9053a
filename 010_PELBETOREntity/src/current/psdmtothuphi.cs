/*
 * Holds one row of a 10-character code, a 50-character text, a one-digit flag and a 14-digit whole
 * amount.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class psdmtothuphi
	{
		[Display(GroupName = "varchar (10)")]
		public string ttpmato { get; set; }
	
		[Display(GroupName = "varchar (50)")]
		public string ttpdiengiai { get; set; }
	
		/// <summary>
		/// ttpxoa is numeric(1,0), a single digit.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal ttpxoa { get; set; }
	
		[Display(GroupName = "numeric(14,0)")]
		public decimal ttpquydauky { get; set; }
	}
}
