/*
 * Holds one record of text manv and sinhhoat with a whole-number decimal id and a three-digit
 * decimal stt.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmsinhhoat
    {
        public dmsinhhoat () { }	
        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string sinhhoat { get; set; }
        [Display(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }
        /// <summary>
        /// numeric(3,0) admits -999 to 999; both decimals in this class read 0 until assigned.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public decimal stt { get; set; }
    }
}
