/*
 * Carries one row of three string columns with no logic. The varchar limits of 20 and 500 recorded
 * in Display GroupName are metadata only and are not checked by this class.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmchuongmau15
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string machuong { get; set; }
        /* 
                        varchar (500) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]
        public string diengiai { get; set; }
        /* 
                        varchar (500) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]
        public string day_icd { get; set; }
    }
}
