/*
 * Holds a three-column row: the strings madd and duongdung, plus stt. stt is a numeric(10,0)
 * decimal that takes whole numbers of up to ten digits in the column, e.g. 9999999999.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmduongdung
    {
        /* 
                        varchar (50) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]
        public string madd { get; set; }
        /* 
                        varchar (500) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]
        public string duongdung { get; set; }
        /* 
                        numeric(10,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(10,0)")]
        public decimal stt { get; set; }
    }
}
