/*
 * Holds a three-string row: maldt, tenldt and madt. dmchucai carries maldt and madt with the same
 * varchar (10) type, but no code here links the two classes.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmloaidt
    {
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string maldt { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string tenldt { get; set; }
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string madt { get; set; }
    }
}
