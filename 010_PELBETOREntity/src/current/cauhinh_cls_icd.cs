/*
 * Holds one row that pairs a macls code with a maicd code; both are strings tagged with
 * varchar(20) as their column type.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cauhinh_cls_icd
    {

        public cauhinh_cls_icd()
        {

        }


        [Display(GroupName = "varchar(20)")]
        public string macls { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maicd { get; set; }

    }

}
