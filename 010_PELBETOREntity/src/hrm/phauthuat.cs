/*
 * A plain data record with no methods. Each property's Display GroupName holds the text of the SQL
 * column type it lines up with. Any mapping or checking of values happens outside this class.
 */
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class phauthuat
	{
		/// <summary>
		/// This is the only constructor and it is empty, so a new instance starts with null strings
		/// and zero decimals until the caller fills it.
		/// </summary>
		public phauthuat()
		{
		}
	    [Display(GroupName = "varchar (20)")]
	    public  string manv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string madv { get; set; }
	    [Display(GroupName = "varchar (7)")]
	    public  string thangnam { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string maloai { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string macongviec { get; set; }
	    /// <summary>
	    /// The numeric(14,0) type takes whole numbers of up to 14 digits, so a fraction such as 2.5
	    /// has no place in this column or in the two amounts below it.
	    /// </summary>
	    [Display(GroupName = "numeric(14,0)")]
	    public  decimal socas { get; set; }
	    [Display(GroupName = "numeric(14,0)")]
	    public  decimal dongia { get; set; }
	    [Display(GroupName = "numeric(14,0)")]
	    public  decimal tongtien { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string madvcha { get; set; }
	    [Display(GroupName = "numeric(1,0)")]
	    public  decimal dotluong { get; set; }
	}
}
