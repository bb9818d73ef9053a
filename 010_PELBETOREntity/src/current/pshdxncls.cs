/*
 * Holds one row with a sohd number, the usual mabn/makb/maba codes, two type codes, and an item
 * with its lot, expiry string, prices, quantity and total. It also has account and machine names,
 * a one-digit xoa flag with its ngayxoa timestamp, and a month/year pair. Each Display GroupName
 * records the SQL type, and the class computes nothing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class pshdxncls
	{
		[Display(GroupName = "varchar (20)")]
		public string sohd { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string mabn { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string makb { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string maba { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string madt { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal noitru { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaylap { get; set; }
	
		[Display(GroupName = "varchar (10)")]
		public string loaixn { get; set; }
	
		[Display(GroupName = "varchar (10)")]
		public string loaicls { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string mahh { get; set; }
	
		/// <summary>
		/// numeric(14,6) leaves eight digits before the point, so gianhap and giaxuat top out at
		/// 99,999,999.999999.
		/// </summary>
		[Display(GroupName = "numeric(14,6)")]
		public decimal gianhap { get; set; }
	
		[Display(GroupName = "numeric(14,6)")]
		public decimal giaxuat { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string solo { get; set; }
	
		/// <summary>
		/// handung is a string of at most eight characters, not a DateTime, so no date parsing
		/// happens here.
		/// </summary>
		[Display(GroupName = "varchar (8)")]
		public string handung { get; set; }
	
		/// <summary>
		/// numeric(12,2) allows up to 9,999,999,999.99.
		/// </summary>
		[Display(GroupName = "numeric(12,2)")]
		public decimal soluong { get; set; }
	
		/// <summary>
		/// thanhtien shares the numeric(12,2) scale. The class does not derive it from soluong and
		/// a price, so whoever sets it decides its value.
		/// </summary>
		[Display(GroupName = "numeric(12,2)")]
		public decimal thanhtien { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string taikhoan { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string tenmay { get; set; }
	
		/// <summary>
		/// xoa is a one-digit flag. ngayxoa is a non-nullable DateTime, so it reads
		/// DateTime.MinValue unless assigned.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal xoa { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngayxoa { get; set; }
	
		[Display(GroupName = "varchar (2)")]
		public string thangkt { get; set; }
	
		[Display(GroupName = "varchar (4)")]
		public string namkt { get; set; }
	}
}
