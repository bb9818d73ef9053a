/*
 * Holds a three-column row: manguon of up to 9 characters, tennguon of up to 100, and loai as
 * numeric(2,0), whole values -99 to 99.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmnguonkp
    {
        /* 
                        varchar (9) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (9)")]
        public string manguon { get; set; }
        /* 
                        varchar (100) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (100)")]
        public string tennguon { get; set; }
        /* 
                        numeric(2,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)")]
        public decimal loai { get; set; }
    }
}
