/*
 * Holds one record of two varchar (20) codes, mahh and mahhtt, plus a one-digit capdo, with no
 * logic beyond storing the properties.
 */
namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public class psttthuoc
    {
        public psttthuoc() { }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mahh {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mahhtt {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal capdo {get; set;}
    }
}
