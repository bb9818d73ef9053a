/*
 * Carries a two-string row, loaick and tenloai. Each is an auto-property whose varchar size is
 * noted in GroupName without any validation.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmloaick
    {
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string loaick { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string tenloai { get; set; }
    }
}
