/*
 * Models one row of the debt group with four string properties, each typed by a DisplayAttribute
 * GroupName. Here taikhoan allows 100 characters, while the same name is varchar (20) in the other
 * debt rows.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.debt
{
    [CategoryAttribute("debt")]
    public class users
    {
        public users()
        {
        }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string manv { get; set; }
        [DisplayAttribute(GroupName = "varchar (200)")]
        public string hoten { get; set; }
        [DisplayAttribute(GroupName = "varchar (100)")]
        public string taikhoan { get; set; }
        [DisplayAttribute(GroupName = "varchar (500)")]
        public string matkhau { get; set; }
    }
}
