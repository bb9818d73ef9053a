/*
 * Plain data class whose properties mirror columns, each with its SQL type in Display GroupName.
 * The two numeric(1,0) values hold one digit and, as non-nullable decimals, read 0 when unset.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public partial class dmdantoc
    {
        public dmdantoc() { }

        [Display(GroupName = "varchar(20)")]
        public string madt { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string tendt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal macdinh { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal itnguoi { get; set; }

        [Display(GroupName = "varchar(10)")]
        public string ma_medisoft { get; set; }

        [Display(GroupName = "numeric(10,0)")]
        public decimal id_syt_hcm { get; set; }
    }
}
