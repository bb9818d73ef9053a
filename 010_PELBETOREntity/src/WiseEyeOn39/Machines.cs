/*
 * Holds one row of the public Machines table as a plain data holder with no validation. It covers
 * connection columns such as COMPort, BaudRate, IPAddress, TCPPort and DomainName, plus keys, a
 * serial number, stamps, delays and transfer settings. Each column's type is recorded in its
 * Display GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.Machines]
	/// </summary>
	[Category("public")]
	public class Machines
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public Machines() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal ID { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal MachineID { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string MachineName { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal CommType { get; set; }		

		/// <summary>
		/// COMPort, BaudRate and TCPPort are decimals. A caller passing them to an API that takes
		/// an int must convert them and keep them within int range.
		/// </summary>
		[Display(GroupName = "numeric(32,0)")]
		public decimal COMPort { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal BaudRate { get; set; }		

		/// <summary>
		/// IPAddress is text of at most 20 characters by its column, and no address parsing happens
		/// here.
		/// </summary>
		[Display(GroupName = "varchar (20)")]
		public string IPAddress { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal TCPPort { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string DomainName { get; set; }		

		/// <summary>
		/// IsDomain defaults to false on a new instance, and DomainName and IPAddress are both kept
		/// regardless of it.
		/// </summary>
		[Display(GroupName = "boolean")]
		public bool IsDomain { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string ActiveKey { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal CommKey { get; set; }		

		/// <summary>
		/// LastRecordDate and LastEventTime are non-nullable DateTime, reading as DateTime.MinValue
		/// until assigned.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public DateTime LastRecordDate { get; set; }		

		[Display(GroupName = "varchar (30)")]
		public string SerialNumber { get; set; }		

		[Display(GroupName = "varchar (15)")]
		public string ColorCode { get; set; }		

		[Display(GroupName = "timestamp without time zone")]
		public DateTime LastEventTime { get; set; }		

		/// <summary>
		/// Stamp, OpStamp and PhotoStamp are short text columns of up to 20 characters.
		/// </summary>
		[Display(GroupName = "varchar (20)")]
		public string Stamp { get; set; }		

		[Display(GroupName = "varchar (20)")]
		public string OpStamp { get; set; }		

		[Display(GroupName = "varchar (20)")]
		public string PhotoStamp { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal ErrorDelay { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal Delay { get; set; }		

		[Display(GroupName = "varchar (100)")]
		public string TransTimes { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal TransInterval { get; set; }		

		[Display(GroupName = "varchar (200)")]
		public string TransFlag { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal RealTime { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal Encrypt { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal TimeZone { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal Status { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal CycleReLoad { get; set; }		
		#endregion
	}
}
