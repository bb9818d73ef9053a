/*
 * Holds strings, three whole-number amounts and a single-digit decimal as plain auto-properties.
 * Each is tagged with its SQL column type through a Display GroupName, and the class has no
 * methods beyond an empty constructor.
 */
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.hrm
{
    [System.ComponentModel.Category("hrm")]
    public class tiendienthoai
    {
        public tiendienthoai()
        {
        }
        #region [ Properties ]

        [Display(GroupName="varchar (20)")]
        public string manv { get; set; }

        [Display(GroupName="varchar (20)")]
        public string madv { get; set; }

        [Display(GroupName="varchar (7)")]
        public string thangnam { get; set; }

        [Display(GroupName="varchar (20)")]
        public string macv { get; set; }

        /// <summary>
        /// tien, truylanh and tongtien are three independent numeric(14,0) amounts. None of them is
        /// computed from the others inside this class.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal tien { get; set; }

        [Display(GroupName="varchar (20)")]
        public string madvcha { get; set; }

        /// <summary>
        /// Here truylanh is a numeric(14,0) amount, but in tienthemgio a property of the same name
        /// carries numeric(1,0). Code that copies between the two classes has to allow for that
        /// difference.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal truylanh { get; set; }

        [Display(GroupName="varchar (255)")]
        public string ghichu { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal tongtien { get; set; }

        /// <summary>
        /// numeric(1,0) limits this to one digit, -9 to 9. The decimal property does not enforce
        /// that limit.
        /// </summary>
        [Display(GroupName="numeric(1,0)")]
        public decimal dotluong { get; set; }

        #endregion

    }
}
