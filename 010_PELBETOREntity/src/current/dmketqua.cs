/*
 * Holds one row of five columns: three strings and two decimals. Each is a plain auto-property
 * with its SQL type in Display GroupName.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// tinhtrang is numeric(1,0), whole values -9 to 9. id_syt_hcm is numeric(10,0), whole numbers
    /// of up to ten digits. Both start at 0.
    /// </summary>
    [Category("current")]
    public class dmketqua
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string makq { get; set; }
        /* 
                        varchar (100) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (100)")]
        public string tenkq { get; set; }
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string ma_medisoft { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal tinhtrang { get; set; }
        /* 
                        numeric(10,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(10,0)")]
        public decimal id_syt_hcm { get; set; }
    }
}
