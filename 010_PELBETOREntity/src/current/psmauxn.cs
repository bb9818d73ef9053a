/*
 * Holds one row with the mabn/makb/macls/mahh codes, an sdmau amount, a month/year pair, a unit
 * price, a date, an expiry string, a type code and a lot.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class psmauxn
	{
		[Display(GroupName = "varchar (20)")]
		public string mabn { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string makb { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string macls { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string mahh { get; set; }
	
		/// <summary>
		/// numeric(20,2) keeps two decimals and up to 18 integer digits.
		/// </summary>
		[Display(GroupName = "numeric(20,2)")]
		public decimal sdmau { get; set; }
	
		/// <summary>
		/// thangkt is varchar (3) here, one character wider than the varchar (2) thangkt in the
		/// other classes of this namespace.
		/// </summary>
		[Display(GroupName = "varchar (3)")]
		public string thangkt { get; set; }
	
		[Display(GroupName = "varchar (4)")]
		public string namkt { get; set; }
	
		[Display(GroupName = "numeric(14,6)")]
		public decimal dongiaxn { get; set; }
	
		/// <summary>
		/// ngayth uses the date type, so a time part on the DateTime has no place in the column.
		/// </summary>
		[Display(GroupName = "date")]
		public DateTime ngayth { get; set; }
	
		/// <summary>
		/// handung allows up to 20 characters here, unlike the varchar (8) handung in pshdxncls.
		/// </summary>
		[Display(GroupName = "varchar (20)")]
		public string handung { get; set; }
	
		[Display(GroupName = "varchar (10)")]
		public string loaixn { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string solo { get; set; }
	}
}
