/*
 * Holds one row of two text columns: a mabc code of up to 20 characters and a tenbc of up to 255.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbienchung
    {
        public dmbienchung()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string mabc { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string tenbc { get; set; }
    }
}
