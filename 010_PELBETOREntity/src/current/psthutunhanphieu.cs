/*
 * Carries one record as plain settable properties, each tagged with a Display attribute whose
 * GroupName text gives a SQL column type. No member validates or computes anything, so callers
 * fill and read every value themselves.
 */
using System;

namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public class psthutunhanphieu
    {
        public psthutunhanphieu() { }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mabn {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string makb {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string maba {get; set;}
        /// <summary>
        /// numeric(9,0) allows up to nine whole digits and no fraction, but the decimal setter
        /// accepts any value, such as 1.5 or 1000000000.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(9,0)")]
        public decimal stt {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ngaynhan {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string thangkt {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]
        public string namkt {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal loai {get; set;}
    }
}
