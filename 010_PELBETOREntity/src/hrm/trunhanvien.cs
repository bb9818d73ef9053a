/*
 * Holds identifying strings, whole-number amounts, two numeric(6,2) values and two free-text
 * fields as auto-properties. Each is tagged with its SQL column type in a Display GroupName, and
 * nothing is computed from anything else.
 */
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.hrm
{
    [System.ComponentModel.Category("hrm")]
    public class trunhanvien
    {
        public trunhanvien()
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
        public string makhoantru { get; set; }

        /// <summary>
        /// tongtien and muctru are both numeric(14,0) whole amounts, set independently of each
        /// other.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal tongtien { get; set; }

        [Display(GroupName="varchar (20)")]
        public string madvcha { get; set; }

        /// <summary>
        /// numeric(6,2) allows up to 9999.99, a narrower range than the numeric(14,2) phantram in
        /// tienthemgio.
        /// </summary>
        [Display(GroupName="numeric(6,2)")]
        public decimal phantram { get; set; }

        [Display(GroupName="numeric(1,0)")]
        public decimal dotluong { get; set; }

        /// <summary>
        /// ngayluong also carries numeric(6,2): at most four digits before the point and two after.
        /// </summary>
        [Display(GroupName="numeric(6,2)")]
        public decimal ngayluong { get; set; }

        /// <summary>
        /// congthuc is held as text of up to 255 characters. Nothing in this class parses or
        /// evaluates it.
        /// </summary>
        [Display(GroupName="varchar (255)")]
        public string congthuc { get; set; }

        [Display(GroupName="varchar (255)")]
        public string ghichu { get; set; }

        [Display(GroupName="numeric(14,0)")]
        public decimal muctru { get; set; }

        #endregion

    }
}
