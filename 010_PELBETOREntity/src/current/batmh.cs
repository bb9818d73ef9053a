/*
 * Follows the layout of barhm: the shared key strings and toanthan, then eleven varchar (255)
 * strings, then the shared tail of xoa, ngayxoa, thangkt, namkt and mahsba. Nothing in the class
 * reads or writes another property; each is an independent auto-property.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class batmh
    {
        /// <summary>
        /// The empty parameterless constructor lets code create an instance and then fill
        /// properties one by one, for example through an object initializer.
        /// </summary>
        public batmh()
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
        /// <summary>
        /// mangnhip and mangnhit, like conghiengp and conghiengt further down, differ only in their
        /// last letter. They are separate columns of the same varchar (255) type.
        /// </summary>
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string mangnhip { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string mangnhit { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string muitruoc { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string muisau { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string thanhquan { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string hong { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string conghiengp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string conghiengt { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string kqtoanthan { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string kqtaicho { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string tienluong { get; set; }
        [DisplayAttribute(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
        /// <summary>
        /// ngayxoa is non-nullable, so a record whose value was never set carries
        /// DateTime.MinValue.
        /// </summary>
        [DisplayAttribute(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa { get; set; }
        [DisplayAttribute(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [DisplayAttribute(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string mahsba { get; set; }
    }
}
