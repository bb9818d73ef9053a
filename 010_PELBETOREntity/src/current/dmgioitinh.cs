/*
 * Holds a two-column row: id, a numeric(32,0) column held as a decimal, and gioitinh, a string of
 * up to 50 characters in the column.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmgioitinh
    {
        /* 
                        numeric(32,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }
        /* 
                        varchar (50) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]
        public string gioitinh { get; set; }
    }
}
