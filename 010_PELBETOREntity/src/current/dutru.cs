/*
 * Holds one record of string codes, one-digit decimals and many non-nullable DateTime values, all
 * as independent auto-properties. Nothing in the type links paired fields, such as the start and
 * end timestamps or a one-digit decimal and the timestamp beside it. Any consistency between them
 * is left to whatever fills the object.
 */
namespace PELBETOR.Entity.current
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dutru
    {
        
        public dutru()
        {

        }
        [Display(GroupName = @"varchar (20)")]
        public string madv {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string sohd {get;set;}
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime ngaylap {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string loaidt {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal noitru {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string khocp {get;set;}
        /// <summary>
        /// thangkt and namkt are strings, not numbers. varchar (2) and varchar (4) leave room for
        /// two and four characters, so "1" and "01" count as different values.
        /// </summary>
        [Display(GroupName = @"varchar (2)")]
        public string thangkt {get;set;}
        [Display(GroupName = @"varchar (4)")]
        public string namkt {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string taikhoan {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string tenmay {get;set;}
        /// <summary>
        /// numeric(1,0) on a non-nullable decimal means one whole digit, with 0 when never set.
        /// </summary>
        [Display(GroupName = @"numeric(1,0)")]
        public decimal duyet {get;set;}
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime ngayduyet {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string manv {get;set;}
        [Display(GroupName = @"varchar (250)")]
        public string ghichu {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal xoa {get;set;}
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime ngayxoa {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal trangthai {get;set;}
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime ngaycap {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string sohdc {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string makhc {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string tutrucc {get;set;}
        /// <summary>
        /// tungay and denngay are separate non-nullable DateTime values. The class does not check
        /// that one precedes the other, and unset ones read as DateTime.MinValue.
        /// </summary>
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime tungay {get;set;}
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime denngay {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal ttchinhtoa {get;set;}
    }
}
