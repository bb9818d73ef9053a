/*
 * Holds one row of four text columns, all plain get/set strings with no logic. Each column's SQL
 * type is stored as text in Display(GroupName).
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Tagged Category("current") like every class in this namespace. The strings start as null,
    /// and the varchar limits of 20 and 255 are not enforced here.
    /// </summary>
    [Category("current")]
    public class dmchitietmotabenhly
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mabl { get; set; }
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mamt { get; set; }
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mact { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
    }
}
