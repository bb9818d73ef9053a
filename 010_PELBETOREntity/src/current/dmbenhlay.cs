/*
 * Holds one row of three text columns: a mabl code of up to 10 characters, and tenbl and diengiai
 * of up to 200 each.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbenhlay
    {
        public dmbenhlay()
        {
        }

        [Display(GroupName = "varchar (10)")]
        public string mabl { get; set; }

        [Display(GroupName = "varchar (200)")]
        public string tenbl { get; set; }

        [Display(GroupName = "varchar (200)")]
        public string diengiai { get; set; }
    }
}
