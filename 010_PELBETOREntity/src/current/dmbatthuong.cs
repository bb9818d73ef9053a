/*
 * Holds one row with a mabt code, a diengiai of up to 1000 characters and a maloai code, each type
 * given by its Display GroupName.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbatthuong
    {
        public dmbatthuong()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string mabt { get; set; }

        [Display(GroupName = "varchar (1000)")]
        public string diengiai { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string maloai { get; set; }
    }
}
