/*
 * Holds one record of item codes, prices, lot data and quantities as independent properties, each
 * with a SQL type text in its Display GroupName. No member derives toncuoi or any other quantity
 * from the rest, so any relation among them is left to callers.
 */
namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public class pstonkhoxn
    {
        public pstonkhoxn() { }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mahh {get; set;}
        /// <summary>
        /// numeric(14,6) allows eight whole digits and six decimals, so 12345678.123456 is the
        /// widest value that fits.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,6)")]
        public decimal dongia {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (8)")]
        public string handung {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string solo {get; set;}
        /// <summary>
        /// The quantity members here use numeric(12,2), two decimals, whereas the matching ones in
        /// pstonkhoxq use numeric(12,1).
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,2)")]
        public decimal tondau {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,2)")]
        public decimal nhap {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,2)")]
        public decimal xuat {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,2)")]
        public decimal toncuoi {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,2)")]
        public decimal tontt {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string thangkt {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]
        public string namkt {get; set;}
        /// <summary>
        /// tondauduoc and dongiaxn appear only in this class, not in pstonkhoxq; tondauduoc keeps
        /// one decimal, unlike the other quantities here.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,1)")]
        public decimal tondauduoc {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,6)")]
        public decimal dongiaxn {get; set;}
    }
}
