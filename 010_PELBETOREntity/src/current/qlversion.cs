/*
 * Holds four varchar-typed strings, temayw, phienban, module and diachiip, each with a SQL type
 * text in Display GroupName; with no DateTime member, it needs no using System.
 */
namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public class qlversion
    {
        public qlversion() { }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (100)")]
        public string temayw {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]
        public string phienban {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]
        public string module {get; set;}
        /// <summary>
        /// diachiip is capped at 50 characters by its type text.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]
        public string diachiip {get; set;}
    }
}
