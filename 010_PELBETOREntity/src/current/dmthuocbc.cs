/*
 * Holds one record of four text values: mahh and ttbietduoc of up to 20 characters, and maatc and
 * duongdung of up to 255.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmthuocbc
    {
        public dmthuocbc () { }	
        [Display(GroupName = "varchar (20)")]
        public string mahh { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string maatc { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string ttbietduoc { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string duongdung { get; set; }
    }
}
