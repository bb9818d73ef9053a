/*
 * Holds one record of two text values: maphan of up to 20 characters and tenphan of up to 255.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmphanicd
    {
        public dmphanicd () { }	
        [Display(GroupName = "varchar (20)")]
        public string maphan { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenphan { get; set; }
    }
}
