/*
 * Holds one row linking madt to makho with a one-digit noitru flag.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class pskhodb
	{
		[Display(GroupName = "varchar (20)")]
		public string madt { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string makho { get; set; }
	
		/// <summary>
		/// numeric(1,0) limits noitru to one digit, -9 to 9.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal noitru { get; set; }
	}
}
