/*
 * Pairs a mahh code with a maicd code, both varchar(20), and holds nothing else.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cauhinh_thuoc_icd
    {
        public cauhinh_thuoc_icd() {}

        [Display(GroupName = "varchar (20)")]
        public string mahh { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maicd { get; set; }
    }
}
