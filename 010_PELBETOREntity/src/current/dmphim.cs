/*
 * Holds one record of two text values: a short maphim of at most 2 characters and tenphim of up to
 * 200.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmphim
    {
        public dmphim () { }	
        [Display(GroupName = "varchar (2)")]
        public string maphim { get; set; }
        [Display(GroupName = "varchar (200)")]
        public string tenphim { get; set; }
    }
}
