/*
 * Holds one record of seven text values: masyt of up to 20 characters, and tensyt, diachi,
 * dienthoai, fax, email and website of up to 255 each.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmsoyt
    {
        public dmsoyt () { }	
        [Display(GroupName = "varchar (20)")]
        public string masyt { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tensyt { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string diachi { get; set; }
        /// <summary>
        /// dienthoai and fax are text, so leading zeros and separators are kept as given, and
        /// nothing here checks their format or that of email and website.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string dienthoai { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string fax { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string email { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string website { get; set; }
    }
}
