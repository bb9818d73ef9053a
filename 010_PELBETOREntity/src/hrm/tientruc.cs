/*
 * Holds identifying strings plus three groups of decimals as auto-properties: whole-number phucap
 * amounts, numeric(4,2) truc counts and whole-number tientruc amounts, followed by tongtien and a
 * single-digit dotluong. Each property's SQL column type is kept as text in its Display GroupName,
 * and no property is calculated from another.
 */
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.hrm
{
    [System.ComponentModel.Category("hrm")]
    public class tientruc
    {
        public tientruc()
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
        /// phucapngaythuong, phucapngaynghi and phucapngayle are whole-number numeric(14,0) amounts
        /// with no fraction.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal phucapngaythuong { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal phucapngaynghi { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal phucapngayle { get; set; }

        /// <summary>
        /// trucngaythuong, trucngaynghi, trucngayle and truc use numeric(4,2), so each is at most
        /// 99.99 with two decimals. truc is not summed from the other three here.
        /// </summary>
        [Display(GroupName="numeric(4,2)")]
        public decimal trucngaythuong { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal trucngaynghi { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal trucngayle { get; set; }

        [Display(GroupName="numeric(4,2)")]
        public decimal truc { get; set; }

        /// <summary>
        /// The three tientruc amounts are numeric(14,0) and are set independently. No product of
        /// phucap and truc values is formed inside the class.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal tientrucngaythuong { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal tientrucngaynghi { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal tientrucngayle { get; set; }

        /// <summary>
        /// tongtien starts at 0 and changes only when it is assigned. The class does not add up the
        /// tientruc amounts into it.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal tongtien { get; set; }

        [Display(GroupName="varchar (20)")]
        public string madvcha { get; set; }

        /// <summary>
        /// numeric(1,0) limits dotluong to one digit, -9 to 9. It is not checked here.
        /// </summary>
        [Display(GroupName="numeric(1,0)")]
        public decimal dotluong { get; set; }

        #endregion

    }
}
