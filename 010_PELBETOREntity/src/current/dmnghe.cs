/*
 * Holds one row of the dmnghe list: manghe and tennghe strings, a ma_medisoft code, and two
 * non-nullable decimals, macdinh and id_syt_hcm, which read 0 until set.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public partial class dmnghe
    {

        public dmnghe()
        {

        }


        [Display(GroupName = "varchar(20)")]
        public string manghe { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string tennghe { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal macdinh { get; set; }

        [Display(GroupName = "varchar(10)")]
        public string ma_medisoft { get; set; }

        [Display(GroupName = "numeric(10,0)")]
        public decimal id_syt_hcm { get; set; }

    }

}
