/*
 * Holds one row pairing madvhd with manv, both varchar(20) strings, with no logic.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class pskhamkskhd
	{
		[Display(GroupName = "varchar (20)")]
		public string madvhd { get; set; }
	
		[Display(GroupName = "varchar (20)")]
		public string manv { get; set; }
	}
}
