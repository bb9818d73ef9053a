/*
 * Holds, for a macls, a mahh with a numeric(3,0) stt, a soluong of up to two decimal places and a
 * chidinh text of up to 255 characters; the class only stores them.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cauhinhvattu
    {
        public cauhinhvattu() {}

        [Display(GroupName = "varchar (20)")]
        public string macls { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string mahh { get; set; }
        [Display(GroupName = "numeric(3,0)")]
        public decimal stt { get; set; }
        [Display(GroupName = "numeric(12,2)")]
        public decimal soluong { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string chidinh { get; set; }
    }
}
