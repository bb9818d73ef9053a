/*
 * Matches thamgiabhtn property for property, names and column types included; only the class name
 * differs.
 */
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class thamgiabhxh
	{
		public thamgiabhxh()
		{
		}
	    [Display(GroupName = "varchar (20)")]
	    public  string manv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string thangbd { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string sobhxh { get; set; }
	    [Display(GroupName = "varchar (255)")]
	    public  string thangnghi { get; set; }
	}
}
