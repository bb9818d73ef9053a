/*
 * Holds the same item, price, lot and quantity members as pstonkhoxn without its last two, each
 * with a SQL type text in Display GroupName and no logic of its own.
 */
namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public class pstonkhoxq
    {
        public pstonkhoxq() { }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mahh {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,6)")]
        public decimal dongia {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (8)")]
        public string handung {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string solo {get; set;}
        /// <summary>
        /// numeric(12,1) keeps eleven whole digits and one decimal, so 2.25 does not fit that type
        /// exactly even though the decimal property stores it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,1)")]
        public decimal tondau {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,1)")]
        public decimal nhap {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,1)")]
        public decimal xuat {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,1)")]
        public decimal toncuoi {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,1)")]
        public decimal tontt {get; set;}
        /// <summary>
        /// thangkt and namkt are strings of at most 2 and 4 characters by type text, so "3" and
        /// "03" are distinct values; nothing here pads or parses them.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string thangkt {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]
        public string namkt {get; set;}
    }
}
