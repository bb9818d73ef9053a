/*
 * Holds a three-column row: two strings and a decimal, with noitru as numeric(1,0) allowing whole
 * values -9 to 9. GroupName here reads "varchar(10)" without the space used elsewhere, so code
 * matching that exact text sees a different string.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmdoituongkhocp
    {
        /* 
                        varchar(10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar(10)")]
        public string madt { get; set; }
        /* 
                        varchar(10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar(10)")]
        public string khocp { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal noitru { get; set; }
    }
}
