/*
 * Defines a plain data record tagged "current"; each auto-property carries its column type text in
 * Display's GroupName, and the non-nullable id starts at 0.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class system
    {
         public system()
		{ }
        [Display(GroupName = "numeric(32,0)")]
        public decimal id { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string tents { get; set; }
        [Display(GroupName = "varchar")]
        public string diengiai { get; set; }
        [Display(GroupName = "varchar(500)")]
        public string giatri { get; set; }
        /// <summary>
        /// The bytea column maps to byte[]; the auto-property stores the array reference it is
        /// given.
        /// </summary>
        [Display(GroupName = "bytea")]
        public byte[] anh { get; set; }
        [Display(GroupName = "varchar(1)")]
        public string loai { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string module { get; set; }
    }
}
