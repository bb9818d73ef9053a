/*
 * Plain data class for one row, with fifteen column-mapped properties and no logic, each carrying
 * its SQL type in Display GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class pskhamxn
    {
        public pskhamxn() { }
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string tenmay { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string taikhoan { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string manv { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string madv { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maphong { get; set; }

        /// <summary>
        /// ngayxn and ngaykcb are timestamp without time zone columns mapped to non-nullable
        /// DateTime, so an unset value reads as DateTime.MinValue and no offset is stored.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayxn { get; set; }

        /// <summary>
        /// dakhoa is a single digit, numeric(1,0), and reads 0 when unset.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal dakhoa { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaykcb { get; set; }

        [Display(GroupName = "varchar(2)")]
        public string thangkt { get; set; }

        [Display(GroupName = "varchar(4)")]
        public string namkt { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string bschidinh { get; set; }

        /// <summary>
        /// mamay here is varchar(20), while dmmamay declares its Key mamay as varchar with no
        /// length.
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string mamay { get; set; }
    }
}
