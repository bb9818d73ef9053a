/*
 * Holds one row of a code list: a numeric stt, a ma_bv/ten_bv pair, the codes ma_huyen, tuyen_bv
 * and hang_bv at up to 50 characters each, and dia_chi and ghichu at up to 500.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbyt_cskcb5084
    {
        public dmbyt_cskcb5084()
        {
        }

        /// <summary>
        /// Up to ten digits with no fraction; an unassigned instance reads 0.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")]
        public decimal stt { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string ma_bv { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string ten_bv { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string ma_huyen { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string tuyen_bv { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string hang_bv { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string dia_chi { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string ghichu { get; set; }
    }
}
