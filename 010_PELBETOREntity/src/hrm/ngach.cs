/*
 * Small hrm data record of three string properties, with each Display GroupName giving the varchar
 * width (20 or 255 characters) the property maps to.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class ngach 
    {
        public ngach() { }

        [Display(GroupName= "varchar (20)")]
        public string mangach { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string tenngach { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string loaicc { get; set; }
	}
}
