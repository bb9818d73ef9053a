/*
 * Holds a two-string row. madg's varchar (2) allows at most two characters in the column, a limit
 * this class records in GroupName but never checks.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmdanhgia
    {
        /* 
                        varchar (2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string madg { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string tendg { get; set; }
    }
}
