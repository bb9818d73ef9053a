/*
 * Holds one record of a two-digit decimal phankhu, text module, diengiai, cauhinh and tenmayw, and
 * a one-digit decimal loai.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmphankhu
    {
        public dmphankhu () { }	
        [Display(GroupName = "numeric(2,0)")]
        public decimal phankhu { get; set; }
        [Display(GroupName = "varchar (500)")]
        public string module { get; set; }
        /// <summary>
        /// Plain varchar with no length is recorded for diengiai and cauhinh, so their GroupName
        /// sets no size limit, unlike module at 500.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string diengiai { get; set; }
        [Display(GroupName = "varchar")]
        public string cauhinh { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string tenmayw { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal loai { get; set; }
    }
}
