/*
 * Holds a mamt code, a giatri text without a length, and a numeric(10,0) loai of the same type as
 * the one in cauhinhsa.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cauhinhsatim
    {
        public cauhinhsatim() {}

        [Display(GroupName = "varchar (20)")]
        public string mamt { get; set; }
        [Display(GroupName = "varchar")]
        public string giatri { get; set; }
        [Display(GroupName = "numeric(10,0)")]
        public decimal loai { get; set; }
    }
}
