/*
 * Holds five strings of up to 20 characters, one long text field and one whole-number amount as
 * auto-properties. Each carries its SQL column type in a Display GroupName, and the class does no
 * validation or calculation.
 */
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.hrm
{
    [System.ComponentModel.Category("hrm")]
    public class thuong
    {
        public thuong()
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

        [Display(GroupName="varchar (20)")]
        public string loai { get; set; }

        /// <summary>
        /// numeric(14,0) allows whole numbers of up to 14 digits with no fractional part. The
        /// decimal property still keeps a value such as 1234.5 with its .5 intact.
        /// </summary>
        [Display(GroupName="numeric(14,0)")]
        public decimal tongtien { get; set; }

        /// <summary>
        /// varchar (255) describes at most 255 characters. Nothing here shortens a longer string.
        /// </summary>
        [Display(GroupName="varchar (255)")]
        public string diengiai { get; set; }

        #endregion

    }
}
