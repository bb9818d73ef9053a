/*
 * Holds one record of three text values: manoicap and matuyen of up to 20 characters each, and
 * tennoicap of up to 255.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmnoicapthe
    {
        public dmnoicapthe () { }	
        [Display(GroupName = "varchar (20)")]
        public string manoicap { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tennoicap { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string matuyen { get; set; }
    }
}
