/*
 * Holds a numeric(32,0) id, a lydo text of up to 500 characters and kho as a varchar without a
 * length, with no behavior.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cauhinhlydothu
    {
        public cauhinhlydothu() {}

        [Display(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }
        [Display(GroupName = "varchar (500)")]
        public string lydo { get; set; }
        [Display(GroupName = "varchar")]
        public string kho { get; set; }
    }
}
