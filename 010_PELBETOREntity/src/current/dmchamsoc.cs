/*
 * Holds one row pairing a chamsoc of at most two characters, stored as text rather than a number,
 * with a diengiai of up to 255.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmchamsoc
    {
        public dmchamsoc()
        {
        }

        [Display(GroupName = "varchar (2)")]
        public string chamsoc { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
    }
}
