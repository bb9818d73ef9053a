/*
 * Holds one record of three text values, maphonghd, tenphonghd and madvhd, plus a two-digit
 * decimal stt.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmphonghd
    {
        public dmphonghd () { }	
        [Display(GroupName = "varchar (20)")]
        public string maphonghd { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenphonghd { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string madvhd { get; set; }
        /// <summary>
        /// numeric(2,0) admits whole numbers from -99 to 99; left unset, stt reads 0.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal stt { get; set; }
    }
}
