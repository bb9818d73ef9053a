/*
 * Holds one record pairing a one-digit decimal ppde, -9 to 9, with a text tenpp of up to 255
 * characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmppde
    {
        public dmppde () { }	
        [Display(GroupName = "numeric(1,0)")]
        public decimal ppde { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenpp { get; set; }
    }
}
