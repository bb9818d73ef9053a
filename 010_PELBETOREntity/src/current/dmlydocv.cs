/*
 * Holds a three-column row: malydocv of up to 25 characters, diengiai, and macdinh. macdinh is
 * numeric(1,0), whole values -9 to 9, and is 0 in a new instance.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmlydocv
    {
        /* 
                        varchar (25) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (25)")]
        public string malydocv { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal macdinh { get; set; }
    }
}
