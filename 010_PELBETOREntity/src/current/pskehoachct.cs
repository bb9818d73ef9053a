/*
 * Holds one detail row keyed by sophieu and mahh. It carries four one-decimal stock quantities, a
 * six-decimal dongia, a requested and a supplied quantity, a whole-number thanhtien, and notes. It
 * also has one-digit loai, trangthai and xoa flags, supply fields (ngaycap, sohdcap, khocp,
 * khodutru), a date ngaydt and timestamps ngaylap and ngayxoa.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class pskehoachct
	{
		[Display(GroupName = "varchar (20)")]
		public string sophieu { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string mahh { get; set; }
	
		/// <summary>
		/// tondau, nhap, xuat and toncuoi are numeric(12,1), one digit after the point. The class
		/// does not compute any of them from the others.
		/// </summary>
		[Display(GroupName = "numeric(12,1)")]
		public decimal tondau { get; set; }
	
		[Display(GroupName = "numeric(12,1)")]
		public decimal nhap { get; set; }
	
		[Display(GroupName = "numeric(12,1)")]
		public decimal xuat { get; set; }
	
		[Display(GroupName = "numeric(12,1)")]
		public decimal toncuoi { get; set; }
	
		/// <summary>
		/// numeric(24,6) leaves 18 digits before the point, within C# decimal's 28–29 significant
		/// digits.
		/// </summary>
		[Display(GroupName = "numeric(24,6)")]
		public decimal dongia { get; set; }
	
		[Display(GroupName = "numeric(12,1)")]
		public decimal soluong { get; set; }
	
		/// <summary>
		/// thanhtien is numeric(24,0), a whole number, although dongia carries six decimals.
		/// </summary>
		[Display(GroupName = "numeric(24,0)")]
		public decimal thanhtien { get; set; }
	
		[Display(GroupName = "varchar (255)")]
		public string ghichu { get; set; }
	
		[Display(GroupName = "varchar (2)")]
		public string thangkt { get; set; }
	
		[Display(GroupName = "varchar (4)")]
		public string namkt { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal loai { get; set; }
	
		/// <summary>
		/// soluongcap uses the same numeric(12,1) scale as soluong and is set separately.
		/// </summary>
		[Display(GroupName = "numeric(12,1)")]
		public decimal soluongcap { get; set; }
	
		[Display(GroupName = "numeric(1,0)")]
		public decimal trangthai { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaycap { get; set; }
	
		[Display(GroupName = "varchar (50)")]
		public string sohdcap { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string khocp { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string khodutru { get; set; }
	
		/// <summary>
		/// The date type stores no time of day, but the DateTime property still carries one, unlike
		/// the timestamp ngaylap.
		/// </summary>
		[Display(GroupName = "date")]
		public DateTime ngaydt { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaylap { get; set; }
	
		/// <summary>
		/// xoa is a one-digit flag. ngayxoa defaults to DateTime.MinValue when unassigned.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal xoa { get; set; }
	
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngayxoa { get; set; }
	}
}
