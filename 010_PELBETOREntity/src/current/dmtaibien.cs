/*
 * Holds one record of two text values: matb of up to 20 characters and tentb of up to 255.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmtaibien
    {
        public dmtaibien () { }	
        [Display(GroupName = "varchar (20)")]
        public string matb { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tentb { get; set; }
    }
}
