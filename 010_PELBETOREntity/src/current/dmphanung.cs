/*
 * Holds one record pairing a one-digit decimal phanung, -9 to 9, with a text tenpu of up to 255
 * characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmphanung
    {
        public dmphanung () { }	
        [Display(GroupName = "numeric(1,0)")]
        public decimal phanung { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenpu { get; set; }
    }
}
