/*
 * Holds one record pairing a one-digit decimal oivo, -9 to 9, with a text diengiai of up to 255
 * characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmoivo
    {
        public dmoivo () { }	
        [Display(GroupName = "numeric(1,0)")]
        public decimal oivo { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
    }
}
