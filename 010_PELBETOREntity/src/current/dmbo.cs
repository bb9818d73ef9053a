/*
 * Holds one row of three text columns: mabo and madvhd codes of up to 20 characters each, and a
 * tenbo of up to 255.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbo
    {
        public dmbo()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string mabo { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string tenbo { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string madvhd { get; set; }
    }
}
