/*
 * Holds one row per mahh with two one-decimal limits (dinhmuc and dinhmucmax), a khocp code and a
 * month/year pair as strings.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class psdmtk
	{
		[Display(GroupName = "varchar (20)")]
		public string mahh { get; set; }
	
		/// <summary>
		/// numeric(14,1) allows one digit after the point and up to 13 before it. Nothing here
		/// enforces dinhmuc ≤ dinhmucmax.
		/// </summary>
		[Display(GroupName = "numeric(14,1)")]
		public decimal dinhmuc { get; set; }
	
		[Display(GroupName = "varchar (10)")]
		public string khocp { get; set; }
	
		[Display(GroupName = "varchar (2)")]
		public string thangkt { get; set; }
	
		[Display(GroupName = "varchar (4)")]
		public string namkt { get; set; }
	
		[Display(GroupName = "numeric(14,1)")]
		public decimal dinhmucmax { get; set; }
	}
}
