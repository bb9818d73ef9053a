/*
 * Carries one row of four columns as plain auto-properties: two strings and two decimals. Each
 * column's SQL type is kept as text in the Display GroupName.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Nothing here checks lengths or digits. A new instance has null strings and zero decimals.
    /// </summary>
    [Category("current")]
    public class dmchidinh
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string manv { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string cachuong { get; set; }
        /* 
                        numeric(32,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }
        /* 
                        numeric(3,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(3,0)")]
        public decimal stt { get; set; }
    }
}
