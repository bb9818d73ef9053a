/*
 * Holds a two-column row: id, a decimal for a numeric(32,0) column, and lydo, a string of up to
 * 255 characters.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmlydothu
    {
        /* 
                        numeric(32,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string lydo { get; set; }
    }
}
