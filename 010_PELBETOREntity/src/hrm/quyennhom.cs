/*
 * A plain data record of a three-digit numeric key, a 20-character code and six boolean flags.
 * Each property is tagged with its SQL column type text.
 */
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class quyennhom
	{
		public quyennhom()
		{
		}
	    /// <summary>
	    /// The numeric(3,0) type fits whole numbers from -999 to 999.
	    /// </summary>
	    [Display(GroupName = "numeric(3,0)")]
	    public  decimal manhom { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string chucnang { get; set; }
	    /// <summary>
	    /// All six flags default to false on a new instance, so each must be set explicitly.
	    /// </summary>
	    [Display(GroupName = "boolean")]
	    public  bool xem { get; set; }
	    [Display(GroupName = "boolean")]
	    public  bool nhap { get; set; }
	    [Display(GroupName = "boolean")]
	    public  bool xoa { get; set; }
	    [Display(GroupName = "boolean")]
	    public  bool chinh { get; set; }
	    [Display(GroupName = "boolean")]
	    public  bool admin { get; set; }
	    [Display(GroupName = "boolean")]
	    public  bool fullcontrol { get; set; }
	}
}
