/*
 * Holds one record of two text values: a short mapp of at most 2 characters and tenpp of up to
 * 255.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmpphoisinh
    {
        public dmpphoisinh () { }	
        [Display(GroupName = "varchar (2)")]
        public string mapp { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenpp { get; set; }
    }
}
