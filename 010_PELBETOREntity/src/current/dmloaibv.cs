/*
 * Holds one row of four columns: the strings maloai and tenloai, plus two numeric(14,2) decimals.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// ptthanhtoan and phucaptruc24 each take up to 12 integer digits and 2 decimals. 85.5 fits,
    /// but 85.555 has one decimal place too many for the column.
    /// </summary>
    [Category("current")]
    public class dmloaibv
    {
        /* 
                        varchar (10) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string maloai { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string tenloai { get; set; }
        /* 
                        numeric(14,2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)")]
        public decimal ptthanhtoan { get; set; }
        /* 
                        numeric(14,2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)")]
        public decimal phucaptruc24 { get; set; }
    }
}
