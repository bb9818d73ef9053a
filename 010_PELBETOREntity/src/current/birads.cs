/*
 * Holds three text columns, mabr, tenbr and mota, the last up to 1000 characters, with no behavior
 * beyond storing them.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class birads
    {

        public birads() {}   


        [Display(GroupName = "varchar (20)")]
        public string mabr { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenbr { get; set; }
        [Display(GroupName = "varchar (1000)")]
        public string mota { get; set; }
    }
 
}
