/*
 * Holds one row with a mahh code, a whole-number soluong of up to three digits, a chidinh text and
 * a numeric idtoabs; unlike ctthuoc, soluong here keeps no fractional digit.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class ctthuocbs
    {
        public ctthuocbs()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string mahh { get; set; }

        [Display(GroupName = "numeric(3,0)")]
        public decimal soluong { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string chidinh { get; set; }

        [Display(GroupName = "numeric(32,0)")]
        public decimal idtoabs { get; set; }
    }
}
