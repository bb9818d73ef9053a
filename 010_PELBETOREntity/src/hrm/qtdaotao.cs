/*
 * A plain data record with a numeric id, several 20-character codes, one date and a state code.
 * Each property is tagged with its SQL column type in the Display GroupName.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class qtdaotao
	{
		public qtdaotao()
		{
		}
	    [Display(GroupName = "numeric(32,0)")]
	    public  decimal id { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string manv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string madv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string maxl { get; set; }
	    /// <summary>
	    /// When left unset, this date keeps DateTime.MinValue, because a non-nullable DateTime
	    /// cannot hold null.
	    /// </summary>
	    [Display(GroupName = "date")]
	    public  DateTime ngaycapbang { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string trangthai { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string madvcha { get; set; }
	}
}
