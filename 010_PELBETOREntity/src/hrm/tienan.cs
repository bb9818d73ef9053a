/*
 * Holds identifying strings, three whole-number amounts and two single-digit decimals as
 * auto-properties. Each carries a SQL column type in its Display GroupName, and no property is
 * computed from another.
 */
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.hrm
{
    [System.ComponentModel.Category("hrm")]
    public class tienan
    {
        public tienan()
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
        /// tienngay, ngaycong and tongtien all carry numeric(14,0). The class never derives
        /// tongtien from the other two, so each must be set on its own and each starts at 0.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal tienngay { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal ngaycong { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal tongtien { get; set; }

        [Display(GroupName="varchar (20)")]
        public string madvcha { get; set; }

        /// <summary>
        /// dotluong and truc24h both carry numeric(1,0), one digit from -9 to 9. Neither is
        /// range-checked here.
        /// </summary>
        [Display(GroupName="numeric(1,0)")]
        public decimal dotluong { get; set; }

        [Display(GroupName="numeric(1,0)")]
        public decimal truc24h { get; set; }

        #endregion

    }
}
