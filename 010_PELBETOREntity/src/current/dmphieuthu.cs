/*
 * Holds one record of three text values, with loaibl of at most 10 characters, plus a whole-number
 * decimal id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmphieuthu
    {
        public dmphieuthu () { }	
        [Display(GroupName = "varchar (10)")]
        public string loaibl { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenloaibl { get; set; }
        /// <summary>
        /// id is a whole-number decimal rather than an integer type, and it reads 0 until assigned.
        /// </summary>
        [Display(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }
    }
}
