/*
 * Holds one record of two text values: manhom of up to 20 characters and nhommau of up to 255, in
 * category current.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmnhommau
    {
        public dmnhommau () { }	
        [Display(GroupName = "varchar (20)")]
        public string manhom { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string nhommau { get; set; }
    }
}
