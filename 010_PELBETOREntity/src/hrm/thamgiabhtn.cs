/*
 * A plain data record of four strings, three limited to 20 characters and one to 255. Each string
 * is tagged with its SQL column type text.
 */
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class thamgiabhtn
	{
		public thamgiabhtn()
		{
		}
	    [Display(GroupName = "varchar (20)")]
	    public  string manv { get; set; }
	    /// <summary>
	    /// This value is declared as text, so any ordering or comparison of it goes character by
	    /// character.
	    /// </summary>
	    [Display(GroupName = "varchar (20)")]
	    public  string thangbd { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string sobhxh { get; set; }
	    /// <summary>
	    /// The varchar (255) type allows up to 255 characters, against 20 for the other three
	    /// strings.
	    /// </summary>
	    [Display(GroupName = "varchar (255)")]
	    public  string thangnghi { get; set; }
	}
}
