/*
 * Carries a three-column row of strings with no behaviour. Each property's Display GroupName
 * stores its SQL type text, so a value longer than 20 or 255 characters passes through this class
 * unchecked.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmcongviecphauthuat
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string macongviec { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string tencongviec { get; set; }
    }
}
