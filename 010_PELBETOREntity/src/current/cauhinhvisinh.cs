/*
 * Holds a numeric(3,0) thutu, three one-digit numeric columns named s, i and r, and a khangsinhdo
 * text of up to 500 characters, with no logic.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cauhinhvisinh
    {
        public cauhinhvisinh() {}

        [Display(GroupName = "numeric(3,0)")]
        public decimal thutu { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal s { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal i { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal r { get; set; }
        [Display(GroupName = "varchar (500)")]
        public string khangsinhdo { get; set; }
    }
}
