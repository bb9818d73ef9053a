/*
 * Holds one row of four columns: id, a numeric(32,0) column held as a decimal, and three strings.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// tenmay takes at most 20 characters in its column, and serial and key take up to 255. All
    /// strings start null, and nothing here checks them.
    /// </summary>
    [Category("current")]
    public class dmmayvantay
    {
        /* 
                        numeric(32,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string tenmay { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string serial { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string key { get; set; }
    }
}
