/*
 * Holds one record of four text values, manv, marp, reports and taikhoan, and a bool xem that
 * reads false when unset.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmquyenreports
    {
        public dmquyenreports () { }	
        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string marp { get; set; }
        [Display(GroupName = "boolean")]
        public bool xem { get; set; }
        [Display(GroupName = "varchar (40)")]
        public string reports { get; set; }
        /// <summary>
        /// taikhoan allows 50 characters, more than the 20 recorded for manv and marp.
        /// </summary>
        [Display(GroupName = "varchar (50)")]
        public string taikhoan { get; set; }
    }
}
