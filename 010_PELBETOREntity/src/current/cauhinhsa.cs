/*
 * Pairs a macls code with a numeric(10,0) loai, a whole number held as decimal.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cauhinhsa
    {
        public cauhinhsa() {}

        [Display(GroupName = "varchar (20)")]
        public string macls { get; set; }
        [Display(GroupName = "numeric(10,0)")]
        public decimal loai { get; set; }
    }
}
