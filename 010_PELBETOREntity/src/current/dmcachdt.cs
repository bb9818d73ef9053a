/*
 * Holds one row pairing a cachdt of at most one digit, typed numeric(1,0), with a diengiai of up
 * to 255 characters.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmcachdt
    {
        public dmcachdt()
        {
        }

        [Display(GroupName = "numeric(1,0)")]
        public decimal cachdt { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
    }
}
