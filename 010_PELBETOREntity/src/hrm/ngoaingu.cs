/*
 * Three-column hrm data record of varchar (20) strings, with each Display GroupName giving the
 * column type; unset properties stay null.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class ngoaingu 
    {
        public ngoaingu() { }

        [Display(GroupName= "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string mann { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string matd { get; set; }
	}
}
