/*
 * A plain data record of three 20-character codes and two dates, each tagged with its SQL column
 * type text.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class thamgiabhyt
	{
		public thamgiabhyt()
		{
		}
	    [Display(GroupName = "varchar (20)")]
	    public  string manv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string mathe { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string mabvdk { get; set; }
	    /// <summary>
	    /// Nothing here checks this date against denngay, and both default to DateTime.MinValue
	    /// when unset.
	    /// </summary>
	    [Display(GroupName = "date")]
	    public  DateTime tungay { get; set; }
	    [Display(GroupName = "date")]
	    public  DateTime denngay { get; set; }
	}
}
