/*
 * Holds one row with a taikhoan, a short vietngan of up to 20 characters and a diengiai of up to
 * 255, each length taken from its Display GroupName.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmautotext
    {
        public dmautotext()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string vietngan { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
    }
}
