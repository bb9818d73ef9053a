/*
 * Pairs a tenmay of up to 50 characters with a maloai of up to 20, and only stores them.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cauhinhloaixn
    {
        public cauhinhloaixn() {}

        [Display(GroupName = "varchar (50)")]
        public string tenmay { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maloai { get; set; }
    }
}
