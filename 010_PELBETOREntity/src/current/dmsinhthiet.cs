/*
 * Holds one record of two text values: mast of up to 20 characters and diengiai of up to 255.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmsinhthiet
    {
        public dmsinhthiet () { }	
        [Display(GroupName = "varchar (20)")]
        public string mast { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
    }
}
