/*
 * Holds one record of five text values, quyen, kyhieu, tuso, denso and sohientai, plus a one-digit
 * decimal sudung, matching dmquyenbl without loai and thuesuathddt.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmquyenno
    {
        public dmquyenno () { }	
        [Display(GroupName = "varchar (20)")]
        public string quyen { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string kyhieu { get; set; }
        /// <summary>
        /// tuso, denso and sohientai are text of up to 20 characters, so ordering them as strings
        /// puts "10" before "9".
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string tuso { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string denso { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string sohientai { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal sudung { get; set; }
    }
}
