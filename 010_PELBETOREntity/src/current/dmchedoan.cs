/*
 * Holds one row with a manv code, a chedoan text of up to 255 characters, a numeric(32,0) id and
 * an stt of up to three digits, so at most 999.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmchedoan
    {
        public dmchedoan()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string chedoan { get; set; }

        [Display(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }

        [Display(GroupName = "numeric(3,0)")]
        public decimal stt { get; set; }
    }
}
