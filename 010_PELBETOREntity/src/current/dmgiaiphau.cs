/*
 * Carries a two-string row, magp and tengp. Their varchar sizes of 20 and 255 are recorded in
 * Display GroupName and not checked.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmgiaiphau
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string magp { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string tengp { get; set; }
    }
}
