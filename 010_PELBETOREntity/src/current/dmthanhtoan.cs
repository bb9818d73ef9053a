/*
 * Holds one record of two text values: httt of at most 10 characters and diengiai of up to 255.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmthanhtoan
    {
        public dmthanhtoan () { }	
        [Display(GroupName = "varchar (10)")]
        public string httt { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
    }
}
