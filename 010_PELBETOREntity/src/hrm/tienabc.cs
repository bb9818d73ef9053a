/*
 * Holds strings, one single-digit decimal, free text and a whole-number amount as plain
 * auto-properties. Each property is tagged with its SQL column type through a Display GroupName.
 */
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.hrm
{
    [System.ComponentModel.Category("hrm")]
    public class tienabc
    {
        public tienabc()
        {
        }
        #region [ Properties ]

        [Display(GroupName="varchar (20)")]
        public string manv { get; set; }

        [Display(GroupName="varchar (20)")]
        public string madv { get; set; }

        [Display(GroupName="varchar (20)")]
        public string madvcha { get; set; }

        [Display(GroupName="varchar (7)")]
        public string thangnam { get; set; }

        /// <summary>
        /// numeric(1,0) is a single digit, so it covers -9 to 9 with no fraction. The decimal
        /// property accepts 10 or 1.5 without complaint.
        /// </summary>
        [Display(GroupName="numeric(1,0)")]
        public decimal dotluong { get; set; }

        [Display(GroupName="varchar (255)")]
        public string noidung { get; set; }

        /// <summary>
        /// tongtien is a plain numeric(14,0) value. The class does not compute it from anything
        /// else.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal tongtien { get; set; }

        #endregion

    }
}
