/*
 * Holds one row of six columns as plain auto-properties with no behaviour. The Display GroupName
 * on each carries the SQL column type as text.
 */
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// numeric(14,2) lets hesopc hold up to 12 integer digits and 2 decimals, e.g. 999999999999.99,
    /// while numeric(14,0) keeps tiendienthoai whole. lanhdao and macdinh, as numeric(1,0), fit
    /// only -9 to 9.
    /// </summary>
    [Category("current")]
    public class dmchucvu
    {
        /* 
                        varchar (20) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string macv { get; set; }
        /* 
                        varchar (255) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string tencv { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal lanhdao { get; set; }
        /* 
                        numeric(14,2) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)")]
        public decimal hesopc { get; set; }
        /* 
                        numeric(14,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,0)")]
        public decimal tiendienthoai { get; set; }
        /* 
                        numeric(1,0) */
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal macdinh { get; set; }
    }
}
