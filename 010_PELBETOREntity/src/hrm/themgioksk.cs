/*
 * Holds one record of plain values as auto-properties: three strings, seventy decimals in two
 * numbered series (dv1 to dv35, then kh1 to kh35), three further decimals and a trailing string.
 * The only other member is an empty constructor. Each property carries a Display attribute whose
 * GroupName is a SQL column type string, so that text is attached to the property as metadata that
 * reflection can read. The class computes, checks and links nothing: every value stays exactly as
 * it was set, and no property is derived from another.
 */
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.hrm
{
    /// <summary>
    /// CategoryAttribute tags the type with the string hrm, the same word as the last namespace
    /// segment. Every entity class in this namespace carries the same tag, so reflection that
    /// groups types by category sees them together.
    /// </summary>
    [System.ComponentModel.Category("hrm")]
    public class themgioksk
    {
        /// <summary>
        /// Sets nothing, so a fresh instance has null in every string property and 0 in every
        /// decimal. Code that reads an unfilled instance sees nulls and zeros, not empty strings.
        /// </summary>
        public themgioksk()
        {
        }
        #region [ Properties ]

        /// <summary>
        /// varchar (20) describes text of at most 20 characters. The string property itself takes
        /// any length, and nothing in the class trims, pads or rejects a longer value.
        /// </summary>
        [Display(GroupName="varchar (20)")]
        public string manv { get; set; }

        /// <summary>
        /// This property has the same varchar (20) text as manv. Like manv, it stays null until it
        /// is assigned.
        /// </summary>
        [Display(GroupName="varchar (20)")]
        public string madv { get; set; }

        /// <summary>
        /// varchar (7) allows at most seven characters. The property is a plain string, so no
        /// format is parsed or checked when it is set.
        /// </summary>
        [Display(GroupName="varchar (7)")]
        public string thangnam { get; set; }

        /// <summary>
        /// numeric(4,2) means four digits in all, two of them after the point, so the largest value
        /// it describes is 99.99, and 7.5 would be kept there as 7.50. A C# decimal has far more
        /// range and scale, so 123.45 or 1.234 sits in this property without error even though
        /// neither fits that type.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal dv1 { get; set; }

        /// <summary>
        /// This property repeats the dv1 pattern. The same numeric(4,2) text and the same lack of
        /// any range check hold for every property through dv35.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal dv2 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv3 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv4 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv5 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv6 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv7 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv8 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv9 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv10 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv11 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv12 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv13 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv14 { get; set; }

        /// <summary>
        /// The numbered properties are separate members, not an array or list. Code that walks the
        /// series has to name each one or find them by reflection.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal dv15 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv16 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv17 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv18 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv19 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv20 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv21 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv22 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv23 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv24 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv25 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv26 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv27 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv28 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv29 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv30 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv31 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv32 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv33 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dv34 { get; set; }

        /// <summary>
        /// dv35 ends the first series at exactly 35 members. A 36th would need its own property and
        /// attribute written by hand.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal dv35 { get; set; }

        /// <summary>
        /// The kh series follows the dv pattern: 35 properties, kh1 to kh35, each tagged
        /// numeric(4,2). Nothing in the class ties khN to dvN beyond the matching number in their
        /// names.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal kh1 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh2 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh3 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh4 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh5 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh6 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh7 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh8 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh9 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh10 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh11 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh12 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh13 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh14 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh15 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh16 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh17 { get; set; }

        /// <summary>
        /// Like every kh property, kh18 starts at 0 and holds whatever decimal it is given,
        /// including values outside the 99.99 limit its type text describes.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal kh18 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh19 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh20 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh21 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh22 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh23 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh24 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh25 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh26 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh27 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh28 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh29 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh30 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh31 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh32 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh33 { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kh34 { get; set; }

        /// <summary>
        /// kh35 is the last member of the second series, which also has exactly 35 members.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal kh35 { get; set; }

        /// <summary>
        /// tong shares the numeric(4,2) text of the series. The class never sums the series into it
        /// or sets it, so tong holds 0 until it is assigned.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal tong { get; set; }

        /// <summary>
        /// donvi is a decimal that stands on its own. Setting it changes no other property.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal donvi { get; set; }

        /// <summary>
        /// khachhang, like donvi, is a lone numeric(4,2) decimal. It is not filled from kh1 to
        /// kh35.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal khachhang { get; set; }

        /// <summary>
        /// This is the fourth string property and the only one declared after the decimals. Like
        /// manv and madv, it carries varchar (20) and stays null unless it is set.
        /// </summary>
        [Display(GroupName="varchar (20)")]
        public string madvcha { get; set; }

        #endregion

    }
}
