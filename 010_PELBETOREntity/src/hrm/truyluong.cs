/*
 * Holds a wide record of auto-properties: identifying strings, numeric(14,3) factors, two DateTime
 * values, whole-number amounts, two sets of three numeric(14,2) values, a four-digit count and a
 * single digit. Each property is tagged with its SQL column type in a Display GroupName. The class
 * relates, orders and computes none of these values.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.hrm
{
    [System.ComponentModel.Category("hrm")]
    public class truyluong
    {
        public truyluong()
        {
        }
        #region [ Properties ]

        [Display(GroupName="varchar (20)")]
        public string manv { get; set; }

        [Display(GroupName="varchar (20)")]
        public string madv { get; set; }

        [Display(GroupName="varchar (7)")]
        public string thangnam { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal luongtt { get; set; }

        /// <summary>
        /// numeric(14,3) keeps three decimals, so 2.345 fits but 2.3456 does not. The same text is
        /// on the other three factors that follow.
        /// </summary>
        [Display(GroupName="numeric(14,3)")]
        public decimal hesoluongtruoc { get; set; }

        [Display(GroupName="numeric(14,3)")]
        public decimal vuotkhungtruoc { get; set; }

        [Display(GroupName="numeric(14,3)")]
        public decimal hesoluongsau { get; set; }

        [Display(GroupName="numeric(14,3)")]
        public decimal vuotkhungsau { get; set; }

        /// <summary>
        /// tungay and denngay are date columns, so any time of day falls outside that type. Both
        /// start as DateTime.MinValue, and the class applies no check between them.
        /// </summary>
        [Display(GroupName="date")]
        public System.DateTime tungay { get; set; }

        [Display(GroupName="date")]
        public System.DateTime denngay { get; set; }

        /// <summary>
        /// The trailing underscore is needed because C# does not let a member share its enclosing
        /// class's name, truyluong.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal truyluong_ { get; set; }

        /// <summary>
        /// truyvuotkhung, trubhxh and thuclanh are separate numeric(14,0) amounts, each set on its
        /// own.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal truyvuotkhung { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal trubhxh { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal thuclanh { get; set; }

        /// <summary>
        /// bhxhnhanvien, bhytnhanvien and bhtnnhanvien use numeric(14,2), two decimals each.
        /// </summary>
        [Display(GroupName="numeric(14,2)")]
        public decimal bhxhnhanvien { get; set; }

        [Display(GroupName="numeric(14,2)")]
        public decimal bhytnhanvien { get; set; }

        [Display(GroupName="numeric(14,2)")]
        public decimal bhtnnhanvien { get; set; }

        [Display(GroupName="varchar (20)")]
        public string maloai { get; set; }

        [Display(GroupName="varchar (255)")]
        public string ghichu { get; set; }

        /// <summary>
        /// numeric(4,0) allows whole numbers up to 9999.
        /// </summary>
        [Display(GroupName="numeric(4,0)")]
        public decimal sothang { get; set; }

        [Display(GroupName="varchar (20)")]
        public string madvcha { get; set; }

        /// <summary>
        /// tienbhxhnv, tienbhytnv and tienbhtnnv form a second set of numeric(14,2) values, kept
        /// apart from bhxhnhanvien, bhytnhanvien and bhtnnhanvien. They match the names and types
        /// of the same three properties in truylanh.
        /// </summary>
        [Display(GroupName="numeric(14,2)")]
        public decimal tienbhxhnv { get; set; }

        [Display(GroupName="numeric(14,2)")]
        public decimal tienbhytnv { get; set; }

        [Display(GroupName="numeric(14,2)")]
        public decimal tienbhtnnv { get; set; }

        /// <summary>
        /// dotluong is a single digit, numeric(1,0), and is left unchecked like all the other
        /// decimals.
        /// </summary>
        [Display(GroupName="numeric(1,0)")]
        public decimal dotluong { get; set; }

        #endregion

    }
}
