/*
 * A plain data record of a numeric id and three 20-character codes, each tagged with its SQL
 * column type text.
 */
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class qtkyluat
	{
		/// <summary>
		/// This is the only constructor and it takes no arguments, leaving the strings null and id
		/// zero.
		/// </summary>
		public qtkyluat()
		{
		}
	    [Display(GroupName = "numeric(32,0)")]
	    public  decimal id { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string manv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string madv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string madvcha { get; set; }
	}
}
