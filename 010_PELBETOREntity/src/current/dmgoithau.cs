/*
 * Holds one row of eleven columns: strings, a decimal and three DateTime values for date columns,
 * with no logic and each SQL type kept in Display GroupName. The DateTime properties are
 * non-nullable, so an unset one holds DateTime.MinValue rather than null.
 */
using System;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// trigia, as numeric(14,0), is a whole number of up to 14 digits. thangkt, namkt, namthau and
    /// lanthau are strings of 2 or 4 characters, so text comparison puts "10" before "9". Nothing
    /// here checks that ngaybd comes before ngaykt or ngayktsom.
    /// </summary>
    [Category("current")]
    public class dmgoithau
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string magt { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
        /* 
                        numeric(14,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,0)")]
        public decimal trigia { get; set; }
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string manpp { get; set; }
        /* 
                        date */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]
        public DateTime ngaybd { get; set; }
        /* 
                        date */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]
        public DateTime ngaykt { get; set; }
        /* 
                        varchar (2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        /* 
                        varchar (4) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        /* 
                        date */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "date")]
        public DateTime ngayktsom { get; set; }
        /* 
                        varchar (4) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]
        public string namthau { get; set; }
        /* 
                        varchar (2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string lanthau { get; set; }
    }
}
