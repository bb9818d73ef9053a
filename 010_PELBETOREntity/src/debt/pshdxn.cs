/*
 * Holds one row of the debt group: the fields chungtu also declares, plus item fields from mahh
 * through stt, each typed by its DisplayAttribute GroupName under a "debt" CategoryAttribute. The
 * shared names do not always share types. kyhieu is varchar (255) here but varchar (20) in
 * chungtu, and the four money fields take two decimal places here but none there. No property
 * depends on another in code.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.debt
{
    [CategoryAttribute("debt")]
    public class pshdxn
    {
        public pshdxn()
        {
        }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string sohd { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string kyhieu { get; set; }
        [DisplayAttribute(GroupName = "date")]
        public DateTime ngayhd { get; set; }
        [DisplayAttribute(GroupName = "date")]
        public DateTime ngaylap { get; set; }
        [DisplayAttribute(GroupName = "varchar (10)")]
        public string loaixn { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string makh { get; set; }
        [DisplayAttribute(GroupName = "varchar (10)")]
        public string khochan { get; set; }
        [DisplayAttribute(GroupName = "varchar (10)")]
        public string khole { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string madv { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string mahh { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string tenhh { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string tenhc { get; set; }
        [DisplayAttribute(GroupName = "varchar (100)")]
        public string dvt { get; set; }
        /// <summary>
        /// numeric(14,6) gives 8 digits before the point and 6 after, so 12345678.123456 has the
        /// widest shape it admits. gianhap, giavat, giaban and giathau all share this type.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(14,6)")]
        public decimal gianhap { get; set; }
        /// <summary>
        /// quidoi is a whole number of at most four digits, up to 9999.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(4,0)")]
        public decimal quidoi { get; set; }
        /// <summary>
        /// numeric(3,1) allows two digits and one decimal, so 10.0 fits, while 100 and 5.25 do not
        /// fit the declared type.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(3,1)")]
        public decimal vat { get; set; }
        [DisplayAttribute(GroupName = "numeric(14,6)")]
        public decimal giavat { get; set; }
        [DisplayAttribute(GroupName = "numeric(14,6)")]
        public decimal giaban { get; set; }
        [DisplayAttribute(GroupName = "numeric(14,6)")]
        public decimal giathau { get; set; }
        /// <summary>
        /// numeric(5,2) allows at most 999.99.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(5,2)")]
        public decimal ck { get; set; }
        [DisplayAttribute(GroupName = "varchar (100)")]
        public string solo { get; set; }
        /// <summary>
        /// handung holds at most 8 characters.
        /// </summary>
        [DisplayAttribute(GroupName = "varchar (8)")]
        public string handung { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string visa { get; set; }
        /// <summary>
        /// numeric(12,1) keeps one decimal place, so a soluong of 2.5 fits but 2.25 does not.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(12,1)")]
        public decimal soluong { get; set; }
        [DisplayAttribute(GroupName = "numeric(14,2)")]
        public decimal tientvat { get; set; }
        [DisplayAttribute(GroupName = "numeric(14,2)")]
        public decimal tienvat { get; set; }
        [DisplayAttribute(GroupName = "numeric(14,2)")]
        public decimal tienck { get; set; }
        [DisplayAttribute(GroupName = "numeric(14,2)")]
        public decimal thanhtien { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }
        [DisplayAttribute(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [DisplayAttribute(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        [DisplayAttribute(GroupName = "numeric(1,0)")]
        public decimal datra { get; set; }
        [DisplayAttribute(GroupName = "date")]
        public DateTime ngaytra { get; set; }
        [DisplayAttribute(GroupName = "varchar (100)")]
        public string socttra { get; set; }
        /// <summary>
        /// stt is a whole number of up to six digits, 999999 at most.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(6,0)")]
        public decimal stt { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string makho { get; set; }
    }
}
