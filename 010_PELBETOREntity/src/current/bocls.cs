/*
 * Pairs a mabo with a macls and a numeric(32,0) thutu and only stores these three values.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class bocls
    {
        public bocls() {}

        [Display(GroupName = "varchar (20)")]
        public string mabo { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string macls { get; set; }
        [Display(GroupName = "numeric(32,0)")]
        public decimal thutu { get; set; }
    }
}
