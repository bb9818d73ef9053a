/*
 * Holds one row linking macls, maicd and a numeric loai; loai is a non-nullable decimal, so an
 * instance that never sets it carries 0, not null.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dinhsuat
    {

        public dinhsuat()
        {

        }

        [Display(GroupName = "varchar(20)")]
        public string macls { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal loai { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maicd { get; set; }

    }

}
