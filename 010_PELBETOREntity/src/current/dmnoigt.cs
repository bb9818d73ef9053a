/*
 * Holds one record of two text values: manoigt of up to 20 characters and noigt of up to 255.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmnoigt
    {
        public dmnoigt () { }	
        [Display(GroupName = "varchar (20)")]
        public string manoigt { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string noigt { get; set; }
    }
}
