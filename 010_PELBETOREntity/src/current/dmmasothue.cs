/*
 * Holds a three-string row. maso is limited to 20 characters in its column, while tendv and diachi
 * map to varchar with no declared length.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmmasothue
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string maso { get; set; }
        /* 
                        varchar */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string tendv { get; set; }
        /* 
                        varchar */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string diachi { get; set; }
    }
}
