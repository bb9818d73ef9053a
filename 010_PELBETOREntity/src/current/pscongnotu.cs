/*
 * Holds one row with three codes, a flag, a document number and date, and two 14-digit amounts.
 * Period fields appear twice: thangkt and namkt as strings and namthang as a number. The class
 * does not relate or derive any of these values.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class pscongnotu
	{
		[Display(GroupName = "varchar (20)")]
		public string mabn { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string makb { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string maba { get; set; }
	
		/// <summary>
		/// noitru is numeric(1,0), a single digit from -9 to 9.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal noitru { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string soct { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngayct { get; set; }
	
		[Display(GroupName = "varchar (10)")]
		public string loai { get; set; }
	
		/// <summary>
		/// numeric(14,0) holds whole numbers of up to 14 digits, so the largest tamung or hoanung
		/// the column allows is 99,999,999,999,999.
		/// </summary>
		[Display(GroupName = "numeric(14,0)")]
		public decimal tamung { get; set; }
	
		[Display(GroupName = "numeric(14,0)")]
		public decimal hoanung { get; set; }
	
		[Display(GroupName = "varchar (2)")]
		public string thangkt { get; set; }
	
		[Display(GroupName = "varchar (4)")]
		public string namkt { get; set; }
	
		/// <summary>
		/// namthang is a 14-digit whole number, kept apart from the string thangkt and namkt. No
		/// code here keeps them consistent.
		/// </summary>
		[Display(GroupName = "numeric(14,0)")]
		public decimal namthang { get; set; }
	}
}
