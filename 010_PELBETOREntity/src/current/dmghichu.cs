/*
 * Holds one row of four columns with the same shape and types as dmchidinh: manv, a text column,
 * id and stt, each a plain auto-property.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// decimal holds up to about 7.9 × 10^28, which is fewer digits than numeric(32,0) allows. That
    /// bound limits the ids this property can carry.
    /// </summary>
    [Category("current")]
    public class dmghichu
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string manv { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string ghichu { get; set; }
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
