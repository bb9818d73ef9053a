/*
 * Holds one wide record of auto-properties that mixes five declared SQL scales: numeric(14,0)
 * whole amounts, numeric(4,2) small counts, numeric(14,6) factors, numeric(14,2) for phantram and
 * numeric(1,0) digits. Each scale is given as text in the property's Display GroupName. The class
 * computes none of its values, so every amount has to be assigned, and unset decimals stay 0.
 */
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.hrm
{
    [System.ComponentModel.Category("hrm")]
    public class tienthemgio
    {
        public tienthemgio()
        {
        }
        #region [ Properties ]

        [Display(GroupName="varchar (20)")]
        public string manv { get; set; }

        [Display(GroupName="varchar (20)")]
        public string madv { get; set; }

        [Display(GroupName="varchar (7)")]
        public string thangnam { get; set; }

        /// <summary>
        /// luongtt carries numeric(14,0): whole numbers of up to 14 digits.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal luongtt { get; set; }

        /// <summary>
        /// numeric(4,2) tops out at 99.99 with two decimals. A value of 22.5 fits, but 100 does not
        /// fit that type.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal ngaycongchuan { get; set; }

        /// <summary>
        /// numeric(14,6) means 14 digits with six after the point, so the largest value is
        /// 99999999.999999. A value like 1.2345678 has one decimal digit too many for it. The same
        /// text is on chucvu, vuotkhung and congheso.
        /// </summary>
        [Display(GroupName="numeric(14,6)")]
        public decimal heso { get; set; }

        [Display(GroupName="numeric(14,6)")]
        public decimal chucvu { get; set; }

        [Display(GroupName="numeric(14,6)")]
        public decimal vuotkhung { get; set; }

        [Display(GroupName="numeric(14,6)")]
        public decimal congheso { get; set; }

        /// <summary>
        /// luongthang, luongngay and luonggio are whole-number numeric(14,0) amounts, held
        /// separately. The class keeps no rule linking them.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal luongthang { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal luongngay { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal luonggio { get; set; }

        /// <summary>
        /// The counts from themngaythuong through dem all carry numeric(4,2), so each is at most
        /// 99.99 by that type.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal themngaythuong { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal themngaynghi { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal themngayle { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal them { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal demngaythuong { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal demngaynghi { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal demngayle { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal dem { get; set; }

        /// <summary>
        /// tienngaythuong, tienngaynghi, tienngayle and tongtien are independent numeric(14,0)
        /// amounts. tongtien is never summed from the other three here.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal tienngaythuong { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal tienngaynghi { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal tienngayle { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal tongtien { get; set; }

        /// <summary>
        /// nghibu carries numeric(14,0), whole numbers only, unlike the numeric(4,2) counts above
        /// it.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal nghibu { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal tiennghibu { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal thuclanh { get; set; }

        /// <summary>
        /// kskdonvi and kskkhachhang use numeric(4,2), while tienksk beside them is a whole-number
        /// numeric(14,0) amount.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal kskdonvi { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal kskkhachhang { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal tienksk { get; set; }

        /// <summary>
        /// numeric(14,2) keeps two decimals, so 12.345 would not fit it exactly. trunhanvien
        /// declares its own phantram as numeric(6,2) instead.
        /// </summary>
        [Display(GroupName="numeric(14,2)")]
        public decimal phantram { get; set; }

        /// <summary>
        /// Here truylanh is numeric(1,0), a single digit, not the numeric(14,0) amount of the same
        /// name in tiendienthoai.
        /// </summary>
        [Display(GroupName="numeric(1,0)")]
        public decimal truylanh { get; set; }

        /// <summary>
        /// dotluong carries numeric(1,0), as it does in the other classes that have it.
        /// </summary>
        [Display(GroupName="numeric(1,0)")]
        public decimal dotluong { get; set; }

        #endregion

    }
}
