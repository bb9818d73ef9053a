/*
 * Holds one record of five text values, quyen, kyhieu, tuso, denso and sohientai, the one-digit
 * decimals loai and sudung, and a nullable two-digit thuesuathddt.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmquyenbl
    {
        public dmquyenbl () { }	
        [Display(GroupName = "varchar (20)")]
        public string quyen { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string kyhieu { get; set; }
        /// <summary>
        /// tuso, denso and sohientai are strings, so comparing them as text orders "10" before "9";
        /// numeric comparison needs parsing first.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string tuso { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string denso { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal loai { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string sohientai { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal sudung { get; set; }
        /// <summary>
        /// Unlike the other decimals this one is nullable: an unset value stays null rather than 0,
        /// and null and 0 are distinct states.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal? thuesuathddt { get; set; }
    }
}
