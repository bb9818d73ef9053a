/*
 * A plain data record with a numeric id, two 20-character codes, two dates and two text fields.
 * Each property is tagged with its SQL column type text.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class qtcongtac
	{
		public qtcongtac()
		{
		}
	    [Display(GroupName = "numeric(32,0)")]
	    public  decimal id { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string manv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string macv { get; set; }
	    /// <summary>
	    /// DateTime is a value type here, so an unset date stays DateTime.MinValue rather than
	    /// null, and so does ngaykt.
	    /// </summary>
	    [Display(GroupName = "date")]
	    public  DateTime ngaybd { get; set; }
	    [Display(GroupName = "date")]
	    public  DateTime ngaykt { get; set; }
	    [Display(GroupName = "varchar (255)")]
	    public  string noict { get; set; }
	    [Display(GroupName = "varchar")]
	    public  string congviec { get; set; }
	}
}
