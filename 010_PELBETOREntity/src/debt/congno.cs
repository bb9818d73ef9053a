/*
 * Represents one row of the debt group as public properties with DisplayAttribute column types. It
 * mixes timestamp without time zone for ngayth and ngaychi with date for ngayhd, so only the first
 * two are declared to keep a time of day.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.debt
{
    [CategoryAttribute("debt")]
    public class congno
    {
        public congno()
        {
        }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string soth { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string madv { get; set; }
        [DisplayAttribute(GroupName = "varchar (500)")]
        public string tendv { get; set; }
        [DisplayAttribute(GroupName = "timestamp without time zone")]
        public DateTime ngayth { get; set; }
        /// <summary>
        /// numeric(20,0) allows 20 whole digits and no fraction, a range a decimal can hold in
        /// full.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(20,0)")]
        public decimal thanhtien { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string loaicn { get; set; }
        [DisplayAttribute(GroupName = "varchar (1000)")]
        public string ghichu { get; set; }
        [DisplayAttribute(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [DisplayAttribute(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }
        /// <summary>
        /// duyetchi is a single numeric(1,0) digit. ngaychi is a non-nullable DateTime, so an unset
        /// ngaychi reads as DateTime.MinValue.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(1,0)")]
        public decimal duyetchi { get; set; }
        [DisplayAttribute(GroupName = "timestamp without time zone")]
        public DateTime ngaychi { get; set; }
        [DisplayAttribute(GroupName = "varchar (50)")]
        public string sohd { get; set; }
        [DisplayAttribute(GroupName = "date")]
        public DateTime ngayhd { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string makho { get; set; }
    }
}
