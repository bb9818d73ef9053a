/*
 * Holds one row of six columns: five strings and a numeric(1,0) decimal. All are simple
 * auto-properties with the SQL type recorded in Display GroupName.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// tuyen and tentuyen are set independently, and no code links them. tuyen's column allows only
    /// whole values from -9 to 9, and every string starts as null.
    /// </summary>
    [Category("current")]
    public class dmcosokcb
    {
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string macoso { get; set; }
        /* 
                        varchar (150) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (150)")]
        public string tencoso { get; set; }
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string matinh { get; set; }
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string mahuyen { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal tuyen { get; set; }
        /* 
                        varchar (100) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (100)")]
        public string tentuyen { get; set; }
    }
}
