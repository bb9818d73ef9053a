/*
 * Holds one record of two text values: matv of up to 20 characters and diengiai of up to 255.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmtacvu
    {
        public dmtacvu () { }	
        [Display(GroupName = "varchar (20)")]
        public string matv { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
    }
}
