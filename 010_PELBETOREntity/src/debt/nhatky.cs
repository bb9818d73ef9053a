/*
 * Models one row of the debt group as public properties with DisplayAttribute column types. Like
 * congno, it carries soth and madv, and like the other debt rows it carries makho, thangkt and
 * namkt.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.debt
{
    [CategoryAttribute("debt")]
    public class nhatky
    {
        public nhatky()
        {
        }
        [DisplayAttribute(GroupName = "numeric(0,0)")]
        public decimal id { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }
        [DisplayAttribute(GroupName = "timestamp without time zone")]
        public DateTime ngay { get; set; }
        /// <summary>
        /// noidung and diengiai are plain varchar with no declared length.
        /// </summary>
        [DisplayAttribute(GroupName = "varchar")]
        public string noidung { get; set; }
        /// <summary>
        /// numeric(2,0) holds whole numbers from -99 to 99.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(2,0)")]
        public decimal loai { get; set; }
        [DisplayAttribute(GroupName = "varchar")]
        public string diengiai { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string soth { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string madv { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string makho { get; set; }
        [DisplayAttribute(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [DisplayAttribute(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        /// <summary>
        /// numeric(15,2) allows 13 digits before the point and 2 after, a finer scale than the
        /// numeric(20,0) thanhtien in congno.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(15,2)")]
        public decimal thanhtien { get; set; }
    }
}
