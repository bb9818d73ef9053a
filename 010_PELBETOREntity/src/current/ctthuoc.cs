/*
 * Holds one row linking a mahh code to a quantity, a chidinh text and a matoa code; soluong is
 * numeric(12,1), so it keeps one fractional digit, as in 2.5.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class ctthuoc
    {
        public ctthuoc()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string mahh { get; set; }

        [Display(GroupName = "numeric(12,1)")]
        public decimal soluong { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string chidinh { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string matoa { get; set; }
    }
}
