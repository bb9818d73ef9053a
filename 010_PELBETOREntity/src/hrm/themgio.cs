/*
 * A wide data record keyed by two codes and a 7-character month text. It holds 70 numbered
 * decimals in two series, n1 to n35 and d1 to d35, plus eight named decimals and a closing code.
 * Every decimal is declared numeric(4,2), so each must stay between -99.99 and 99.99 with two
 * decimals. Nothing in the class ties the named decimals to the numbered ones or checks any range.
 */
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm 
{
	[System.ComponentModel.Category("hrm")]
	public class themgio
	{
		/// <summary>
		/// The constructor is parameterless and empty, so all 78 decimals start at 0 and the four
		/// strings at null. An unfilled instance therefore reads as zeros rather than as missing
		/// values.
		/// </summary>
		public themgio()
		{
		}
	    /// <summary>
	    /// The fields manv, madv and thangnam are the three strings before the decimal block, and
	    /// thangnam is capped at 7 characters by its varchar (7) type.
	    /// </summary>
	    [Display(GroupName = "varchar (20)")]
	    public  string manv { get; set; }
	    [Display(GroupName = "varchar (20)")]
	    public  string madv { get; set; }
	    [Display(GroupName = "varchar (7)")]
	    public  string thangnam { get; set; }
	    /// <summary>
	    /// The n series is split in declaration order: n1 to n31 run here, and n32 to n35 appear
	    /// further down after the dem fields. Anything relying on declaration order sees the series
	    /// in two pieces.
	    /// </summary>
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n1 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n2 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n3 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n4 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n5 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n6 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n7 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n8 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n9 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n10 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n11 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n12 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n13 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n14 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n15 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n16 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n17 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n18 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n19 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n20 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n21 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n22 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n23 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n24 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n25 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n26 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n27 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n28 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n29 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n30 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n31 { get; set; }
	    /// <summary>
	    /// The fields them, themngaythuong, themngaynghi and themngayle share the numeric(4,2) type
	    /// of the numbered fields. Whatever a caller computes for them must stay within 99.99; for
	    /// example, 4 × 30.00 = 120.00 already needs five digits.
	    /// </summary>
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal them { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal themngaythuong { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal themngaynghi { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal themngayle { get; set; }
	    /// <summary>
	    /// The d series opens here and is laid out like the n series: d1 to d31 in this block, d32
	    /// to d35 after the dem fields, each numeric(4,2).
	    /// </summary>
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d1 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d2 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d3 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d4 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d5 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d6 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d7 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d8 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d9 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d10 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d11 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d12 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d13 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d14 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d15 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d16 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d17 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d18 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d19 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d20 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d21 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d22 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d23 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d24 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d25 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d26 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d27 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d28 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d29 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d30 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d31 { get; set; }
	    /// <summary>
	    /// The fields dem, demngaythuong, demngaynghi and demngayle mirror the four "them" fields
	    /// in type and position, each group following the 31st entry of its numbered series.
	    /// </summary>
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal dem { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal demngaythuong { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal demngaynghi { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal demngayle { get; set; }
	    /// <summary>
	    /// The fields n32 to n35 sit after the d block rather than beside n31, so only their
	    /// numbering, not their place, joins them to the first series.
	    /// </summary>
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n32 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n33 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n34 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal n35 { get; set; }
	    /// <summary>
	    /// The fields d32 to d35 close the numbered properties. As with n32 to n35, counting d
	    /// fields by position from d1 reaches 31 before the named dem fields interrupt.
	    /// </summary>
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d32 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d33 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d34 { get; set; }
	    [Display(GroupName = "numeric(4,2)")]
	    public  decimal d35 { get; set; }
	    /// <summary>
	    /// The field madvcha is the only string declared after the decimals, and like manv and madv
	    /// it is varchar (20), up to 20 characters.
	    /// </summary>
	    [Display(GroupName = "varchar (20)")]
	    public  string madvcha { get; set; }
	}
}
