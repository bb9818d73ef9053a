/*
 * Keeps one record in the same shape as the properties bamat shares with its siblings. It adds the
 * varchar (255) bophan and two varchar texts with no declared length, kqcls and daxutri. Like
 * bamat, it only carries metadata and does no checking.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class bangoai
    {
        public bangoai()
        {
        }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string makb { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string maba { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string toanthan { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string bophan { get; set; }
        /// <summary>
        /// Plain varchar with no length sets no limit, unlike the varchar (255) fields beside it,
        /// so kqcls and daxutri can hold text longer than 255 characters.
        /// </summary>
        [DisplayAttribute(GroupName = "varchar")]
        public string kqcls { get; set; }
        [DisplayAttribute(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
        [DisplayAttribute(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa { get; set; }
        [DisplayAttribute(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [DisplayAttribute(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string mahsba { get; set; }
        [DisplayAttribute(GroupName = "varchar")]
        public string daxutri { get; set; }
    }
}
