/*
 * Data record of a numeric(32,0) id and three varchar (20) strings, with each property's SQL type
 * held in its Display GroupName.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class nvdicongtac 
    {
        public nvdicongtac() { }

        [Display(GroupName= "numeric(32,0)")]
        public decimal id { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madvcha { get; set; }
	}
}
