/*
 * Holds five columns: benhan and chuyenkhoa codes, two one-digit numeric columns capcuu and dongy,
 * and a tenmay of up to 20 characters, with no logic.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cauhinhba
    {
        public cauhinhba() {}

        [Display(GroupName = "varchar (20)")]
        public string benhan { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string chuyenkhoa { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal capcuu { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal dongy { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string tenmay { get; set; }
    }
}
