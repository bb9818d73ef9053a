/*
 * Carries a two-string row, magiuong and diengiai. Their varchar sizes of 20 and 255 are kept as
 * GroupName text and not enforced.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmmagiuong
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string magiuong { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
    }
}
