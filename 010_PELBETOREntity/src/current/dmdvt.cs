/*
 * Holds a two-string row. loai maps to varchar (1), so the column takes at most one character,
 * though the property is a full string.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmdvt
    {
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string dvt { get; set; }
        /* 
                        varchar (1) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (1)")]
        public string loai { get; set; }
    }
}
