/*
 * Carries one row of the debt group as public properties, with each column type recorded in a
 * DisplayAttribute GroupName under a "debt" CategoryAttribute. Most of its names also appear in
 * pshdxn, and some of them carry different types there. There is no behaviour: values pass in and
 * out unchanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.debt
{
    [CategoryAttribute("debt")]
    public class chungtu
    {
        public chungtu()
        {
        }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string sohd { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string kyhieu { get; set; }
        /// <summary>
        /// A date column stores no time of day, but DateTime carries one, so a value such as 14:30
        /// on a given day is not part of the declared type.
        /// </summary>
        [DisplayAttribute(GroupName = "date")]
        public DateTime ngayhd { get; set; }
        [DisplayAttribute(GroupName = "date")]
        public DateTime ngaylap { get; set; }
        [DisplayAttribute(GroupName = "varchar (10)")]
        public string loaixn { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string makh { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string madv { get; set; }
        [DisplayAttribute(GroupName = "varchar (10)")]
        public string khochan { get; set; }
        [DisplayAttribute(GroupName = "varchar (10)")]
        public string khole { get; set; }
        /// <summary>
        /// The four numeric(14,0) money fields take whole numbers only, up to 99,999,999,999,999.
        /// pshdxn declares the same four names as numeric(14,2), so 1250.75 fits there but not
        /// here.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(14,0)")]
        public decimal tientvat { get; set; }
        [DisplayAttribute(GroupName = "numeric(14,0)")]
        public decimal tienvat { get; set; }
        [DisplayAttribute(GroupName = "numeric(14,0)")]
        public decimal tienck { get; set; }
        [DisplayAttribute(GroupName = "numeric(14,0)")]
        public decimal thanhtien { get; set; }
        [DisplayAttribute(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [DisplayAttribute(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        [DisplayAttribute(GroupName = "numeric(24,0)")]
        public decimal thanhtientt { get; set; }
        /// <summary>
        /// dacopy and datra are single-digit numeric(1,0) decimals, and both are 0 after
        /// construction.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(1,0)")]
        public decimal dacopy { get; set; }
        [DisplayAttribute(GroupName = "numeric(1,0)")]
        public decimal datra { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }
        [DisplayAttribute(GroupName = "date")]
        public DateTime ngaytra { get; set; }
        [DisplayAttribute(GroupName = "varchar (100)")]
        public string socttra { get; set; }
        /// <summary>
        /// noidung is plain varchar with no declared length.
        /// </summary>
        [DisplayAttribute(GroupName = "varchar")]
        public string noidung { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string makho { get; set; }
    }
}
