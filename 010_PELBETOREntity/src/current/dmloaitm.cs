/*
 * Holds a two-column row pairing loaitm, a numeric(1,0) decimal of whole values -9 to 9, with a
 * tenloai string.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmloaitm
    {
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal loaitm { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string tenloai { get; set; }
    }
}
