/*
 * Holds one row of 35 numbered column pairs for a manv, madv and thangnam: for each N from 1 to
 * 35, hsN is a decimal and nN is a string. The pairs are separate properties rather than an array,
 * so code working with index N must reach hsN and nN by name. Nothing ties a pair together beyond
 * the shared number. The class has no logic, and a new instance starts with every hsN at zero and
 * every nN null.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm
{
	/// <summary>
	/// Same "hrm" category as the other entity classes here.
	/// </summary>
	[Category("hrm")]
	public class chamcong
    {
		/// <summary>
		/// The parameterless constructor sets nothing, so all 70 paired properties start at their
		/// defaults.
		/// </summary>
		public chamcong() {}
		/// <summary>
		/// manv, madv and thangnam are varchar (20), varchar (20) and varchar (7), the same widths
		/// used in bangluong.
		/// </summary>
		[Display(GroupName = "varchar (20)")] public string manv { get; set; }	
		[Display(GroupName = "varchar (20)")] public string madv { get; set; }	
		[Display(GroupName = "varchar (7)")] public string thangnam { get; set; }	
		/// <summary>
		/// numeric(4,2) allows four digits, two of them after the point, so each hsN ranges up to
		/// 99.99 and 1.5 is stored as 1.50. The decimal property itself accepts larger values.
		/// </summary>
		[Display(GroupName = "numeric(4,2)")] public decimal hs1 { get; set; }	
		/// <summary>
		/// Each nN is a string of at most 20 characters, paired with the hsN of the same number.
		/// Changing one does not clear or update the other.
		/// </summary>
		[Display(GroupName = "varchar (20)")] public string n1 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs2 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n2 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs3 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n3 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs4 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n4 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs5 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n5 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs6 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n6 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs7 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n7 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs8 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n8 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs9 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n9 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs10 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n10 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs11 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n11 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs12 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n12 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs13 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n13 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs14 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n14 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs15 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n15 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs16 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n16 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs17 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n17 { get; set; }	
		/// <summary>
		/// All 35 hs columns share the numeric(4,2) type, so changing their scale means editing
		/// each of the 35 attributes separately.
		/// </summary>
		[Display(GroupName = "numeric(4,2)")] public decimal hs18 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n18 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs19 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n19 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs20 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n20 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs21 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n21 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs22 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n22 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs23 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n23 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs24 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n24 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs25 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n25 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs26 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n26 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs27 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n27 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs28 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n28 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs29 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n29 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs30 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n30 { get; set; }	
		/// <summary>
		/// The pairs stop at 35. Supporting another index means adding a new hs and n property,
		/// since no collection backs them.
		/// </summary>
		[Display(GroupName = "numeric(4,2)")] public decimal hs31 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n31 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs32 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n32 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs33 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n33 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs34 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n34 { get; set; }	
		[Display(GroupName = "numeric(4,2)")] public decimal hs35 { get; set; }	
		[Display(GroupName = "varchar (20)")] public string n35 { get; set; }	
		/// <summary>
		/// madvcha comes after the pairs and is the only field besides manv, madv and thangnam that
		/// is outside the numbered series.
		/// </summary>
		[Display(GroupName = "varchar (20)")] public string madvcha { get; set; }	
	}
}
