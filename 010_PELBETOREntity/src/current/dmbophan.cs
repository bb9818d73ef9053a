/*
 * Holds one row of two text columns: a mabp code of up to 20 characters and a tenbp of up to 255.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbophan
    {
        public dmbophan()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string mabp { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string tenbp { get; set; }
    }
}
