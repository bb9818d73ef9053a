/*
 * A plain data record of string codes, a month text limited to 7 characters, a single-digit number
 * and one whole-number amount. Each property carries its SQL column type as text in the Display
 * GroupName.
 */
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class phucapkhac
	{
		public phucapkhac()
		{
		}
	    [Display(GroupName = "varchar (20)")]
	    public  string manv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string madv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string madvcha { get; set; }
	    [Display(GroupName = "varchar (7)")]
	    public  string thangnam { get; set; }
	    /// <summary>
	    /// The numeric(1,0) type allows a single digit, from -9 to 9; a value of 10 already exceeds
	    /// the declared precision, though a C# decimal would hold it.
	    /// </summary>
	    [Display(GroupName = "numeric(1,0)")]
	    public  decimal dotluong { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string mapc { get; set; }
	    [Display(GroupName = "varchar (255)")]
	    public  string ghichu { get; set; }
	    [Display(GroupName = "numeric(14,0)")]
	    public  decimal tongtien { get; set; }
	    [Display(GroupName = "varchar (255)")]
	    public  string noidung { get; set; }
	}
}
