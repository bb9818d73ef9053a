/*
 * A plain data record pairing two 20-character codes with a boolean, each tagged with its SQL
 * column type text.
 */
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class quyendonvi
	{
		public quyendonvi()
		{
		}
	    [Display(GroupName = "varchar (20)")]
	    public  string madvcha { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string chucnang { get; set; }
	    /// <summary>
	    /// The flag starts false on a new instance.
	    /// </summary>
	    [Display(GroupName = "boolean")]
	    public  bool admin { get; set; }
	}
}
