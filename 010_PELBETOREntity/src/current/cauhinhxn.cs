/*
 * Links a maloai to a macls, with a second code macls37 and a numeric(10,0) thutu; it has no
 * behavior of its own.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cauhinhxn
    {
        public cauhinhxn() {}

        [Display(GroupName = "varchar (20)")]
        public string maloai { get; set; }
        [Display(GroupName = "numeric(10,0)")]
        public decimal thutu { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string macls { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string macls37 { get; set; }
    }
}
