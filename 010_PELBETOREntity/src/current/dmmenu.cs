/*
 * Holds one row of five columns: key, text, module and keycha as strings, and stt as a
 * numeric(3,0) decimal.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// keycha has the same varchar (50) type as key, but nothing in the class ties them together or
    /// orders rows. stt fits whole values -999 to 999.
    /// </summary>
    [Category("current")]
    public class dmmenu
    {
        /* 
                        varchar (50) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]
        public string key { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string text { get; set; }
        /* 
                        varchar (50) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]
        public string module { get; set; }
        /* 
                        numeric(3,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(3,0)")]
        public decimal stt { get; set; }
        /* 
                        varchar (50) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]
        public string keycha { get; set; }
    }
}
