/*
 * Holds a three-column row: loai as a numeric(1,0) decimal, tenloai as a string, and hsphucap as
 * numeric(6,2), which fits values up to 9999.99.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmloaicvpt
    {
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal loai { get; set; }
        /* 
                        varchar (100) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (100)")]
        public string tenloai { get; set; }
        /* 
                        numeric(6,2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(6,2)")]
        public decimal hsphucap { get; set; }
    }
}
