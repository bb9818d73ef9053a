/*
 * A plain data record keyed by a 7-character month text. It carries four one-digit fields, a date
 * range, seven two-decimal amounts, a whole-number amount, a numeric(6,2) value and a four-digit
 * number. Each property is tagged with its SQL column type text.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class thangchamcong
	{
		public thangchamcong()
		{
		}
	    [Display(GroupName = "varchar (7)")]
	    public  string thangnam { get; set; }
	    /// <summary>
	    /// The fields khoa, chamcong, themgio and luong are each numeric(1,0) and hold one digit,
	    /// from -9 to 9.
	    /// </summary>
	    [Display(GroupName = "numeric(1,0)")]
	    public  decimal khoa { get; set; }
	    [Display(GroupName = "numeric(1,0)")]
	    public  decimal chamcong { get; set; }
	    [Display(GroupName = "numeric(1,0)")]
	    public  decimal themgio { get; set; }
	    [Display(GroupName = "date")]
	    public  DateTime tungay { get; set; }
	    [Display(GroupName = "date")]
	    public  DateTime denngay { get; set; }
	    [Display(GroupName = "numeric(1,0)")]
	    public  decimal luong { get; set; }
	    /// <summary>
	    /// Seven numeric(14,2) fields start here, each keeping two decimals and up to 12 digits
	    /// before the point.
	    /// </summary>
	    [Display(GroupName = "numeric(14,2)")]
	    public  decimal bhxhdonvi { get; set; }
	    [Display(GroupName = "numeric(14,2)")]
	    public  decimal bhytdonvi { get; set; }
	    [Display(GroupName = "numeric(14,2)")]
	    public  decimal bhtndonvi { get; set; }
	    [Display(GroupName = "numeric(14,2)")]
	    public  decimal bhxhnhanvien { get; set; }
	    [Display(GroupName = "numeric(14,2)")]
	    public  decimal bhytnhanvien { get; set; }
	    [Display(GroupName = "numeric(14,2)")]
	    public  decimal bhtnnhanvien { get; set; }
	    [Display(GroupName = "numeric(14,2)")]
	    public  decimal bhxhdonvigiulai { get; set; }
	    [Display(GroupName = "numeric(14,0)")]
	    public  decimal luongtt { get; set; }
	    /// <summary>
	    /// The numeric(6,2) type caps this value at 9999.99.
	    /// </summary>
	    [Display(GroupName = "numeric(6,2)")]
	    public  decimal ptram_pctruc { get; set; }
	    /// <summary>
	    /// Unlike the numeric(1,0) dotluong in phauthuat and phucapkhac, this field is numeric(4,0)
	    /// and takes values up to 9999. A value carried from here into those classes must therefore
	    /// also fit one digit.
	    /// </summary>
	    [Display(GroupName = "numeric(4,0)")]
	    public  decimal dotluong { get; set; }
	}
}
