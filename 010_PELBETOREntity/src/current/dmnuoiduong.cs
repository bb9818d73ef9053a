/*
 * Holds one record of two text values: a short nuoiduong of at most 2 characters and diengiai of
 * up to 255.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmnuoiduong
    {
        public dmnuoiduong () { }	
        [Display(GroupName = "varchar (2)")]
        public string nuoiduong { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
    }
}
