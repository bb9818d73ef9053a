/*
 * Holds a two-column row pairing loaidv, a numeric(2,0) decimal of whole values -99 to 99, with a
 * diengiai string.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmloaidv
    {
        /* 
                        numeric(2,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)")]
        public decimal loaidv { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
    }
}
