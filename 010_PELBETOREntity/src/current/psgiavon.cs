/*
 * Holds one row with three codes, a timestamp, a mact code and a whole-number dongia. It has only
 * properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class psgiavon
	{
		[Display(GroupName = "varchar (20)")]
		public string mabn { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string makb { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string macls { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaykcb { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string mact { get; set; }
	
		/// <summary>
		/// numeric(20,0) holds whole numbers up to 20 digits. C# decimal carries 28–29 significant
		/// digits, so any column value fits.
		/// </summary>
		[Display(GroupName = "numeric(20,0)")]
		public decimal dongia { get; set; }
	}
}
