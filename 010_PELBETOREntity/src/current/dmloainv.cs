/*
 * Holds one row of four columns as plain auto-properties: three strings and a decimal.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// loai is a two-character string rather than a number, while phanloai is numeric(2,0), whole
    /// values -99 to 99. viettat allows up to 50 characters.
    /// </summary>
    [Category("current")]
    public class dmloainv
    {
        /* 
                        varchar (2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string loai { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
        /* 
                        varchar (50) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]
        public string viettat { get; set; }
        /* 
                        numeric(2,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)")]
        public decimal phanloai { get; set; }
    }
}
