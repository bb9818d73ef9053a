/*
 * Holds one record as plain settable properties with no behavior. After the three text keys mabn,
 * makb and maba, every property is a decimal with a small numeric type. Unlike the other record
 * classes, it has no thangkt or namkt.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class tssankhoa
    {
        public tssankhoa()
        {
        }

        /// <summary>
        /// The GroupName is plain "varchar", with no length for any of the three keys, unlike the
        /// 20-character limit used for the same names in the other classes.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string mabn { get; set; }

        [Display(GroupName = "varchar")]
        public string makb { get; set; }

        [Display(GroupName = "varchar")]
        public string maba { get; set; }

        [Display(GroupName = "numeric(2,0)")]
        public decimal lanthai { get; set; }

        /// <summary>
        /// nam is numeric(4,0), so it takes whole numbers of up to four digits, with a maximum of
        /// 9999.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal nam { get; set; }

        /// <summary>
        /// dedt through thaicl, together with ppde and taibien, are numeric(1,0), meaning one digit
        /// with no fraction. lanthai and conhs allow two digits, up to 99.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal dedt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal say { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal hut { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal nao { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal covac { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal chuantc { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal chuatrung { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal thaicl { get; set; }

        [Display(GroupName = "numeric(2,0)")]
        public decimal conhs { get; set; }

        /// <summary>
        /// numeric(6,1) takes five digits before the point and one after, so 3250.5 fits. ttcon
        /// declares its cannang as numeric(5,0), which allows whole numbers only.
        /// </summary>
        [Display(GroupName = "numeric(6,1)")]
        public decimal cannang { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal ppde { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal taibien { get; set; }

    }
}
