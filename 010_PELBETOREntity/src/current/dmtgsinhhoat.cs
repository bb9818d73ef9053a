/*
 * Holds one record pairing a one-digit decimal matg, -9 to 9, with a text tentg of up to 255
 * characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmtgsinhhoat
    {
        public dmtgsinhhoat () { }	
        [Display(GroupName = "numeric(1,0)")]
        public decimal matg { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tentg { get; set; }
    }
}
