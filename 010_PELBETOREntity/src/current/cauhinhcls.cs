/*
 * Ties a macls to a tenmay, madv and maphong, with a maloai of up to 255 characters and two
 * one-digit numeric columns, test_cls and pacs. It has no logic, and its tenmay is limited to 20
 * characters while cauhinhloaixn allows 50.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cauhinhcls
    {
        public cauhinhcls() {}

        [Display(GroupName = "varchar (20)")]
        public string macls { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string tenmay { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maphong { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string maloai { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal test_cls { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal pacs { get; set; }
    }
}
