/*
 * Holds one row with a mabv code of up to 10 characters, a tenbv of up to 255 and a whole-number
 * cunghuyen typed numeric(32,0).
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbvcunghuyen
    {
        public dmbvcunghuyen()
        {
        }

        [Display(GroupName = "varchar (10)")]
        public string mabv { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string tenbv { get; set; }

        [Display(GroupName = "numeric(32,0)")]
        public decimal cunghuyen { get; set; }
    }
}
