/*
 * Holds one row of five columns: three strings and two numeric(20,0) decimals, all plain
 * auto-properties.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// dongia and xoa share numeric(20,0), whole numbers of up to 20 digits, e.g. 150000. Both
    /// start at 0 in a new instance, and no code here restricts either.
    /// </summary>
    [Category("current")]
    public class dmgiavon
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mact { get; set; }
        /* 
                        varchar (500) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]
        public string tenct { get; set; }
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string macls { get; set; }
        /* 
                        numeric(20,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(20,0)")]
        public decimal dongia { get; set; }
        /* 
                        numeric(20,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(20,0)")]
        public decimal xoa { get; set; }
    }
}
