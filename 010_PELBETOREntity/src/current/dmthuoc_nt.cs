/*
 * Carries one record of string codes and text, several one-digit decimals, a six-decimal-place
 * number and one timestamp, all as settable auto-properties. Each Display GroupName holds the
 * matching SQL column type text, and the Category tag repeats the namespace segment. No method
 * reads or combines the values, so no rule on them is enforced here.
 */
namespace PELBETOR.Entity.current
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dmthuoc_nt
    {
        
        public dmthuoc_nt()
        {

        }
        [Display(GroupName = @"varchar (20)")]
        public string mahh {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string tenhh {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string tenhc {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string tenhcp {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string dvt {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string quicachdg {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string khoql {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string manhom {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string manpp {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string kho {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string nhasx {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string nuocsx {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string maloai {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string taikhoan {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string tenmay {get;set;}
        /// <summary>
        /// numeric(1,0) leaves room for one whole digit, so only -9 to 9 fits. As a non-nullable
        /// decimal it starts at 0 rather than null.
        /// </summary>
        [Display(GroupName = @"numeric(1,0)")]
        public decimal xoa {get;set;}
        /// <summary>
        /// Non-nullable DateTime, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime ngayxoa {get;set;}
        /// <summary>
        /// varchar (1) has room for a single character, but nothing in the class stops a longer
        /// string from being assigned.
        /// </summary>
        [Display(GroupName = @"varchar (1)")]
        public string noingoai {get;set;}
        [Display(GroupName = @"varchar (1)")]
        public string theodon {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string mahhthau {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal thuocsd {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal thuock {get;set;}
        /// <summary>
        /// numeric(3,0) takes whole numbers of up to three digits, which is 0 to 999 on the
        /// positive side.
        /// </summary>
        [Display(GroupName = @"numeric(3,0)")]
        public decimal dachat {get;set;}
        /// <summary>
        /// numeric(24,6) allows up to 18 digits before the point and 6 after. For example,
        /// 123.456789 fits, but 1.2345678 has one fractional digit too many.
        /// </summary>
        [Display(GroupName = @"numeric(24,6)")]
        public decimal dongia {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal bhyt {get;set;}
    }
}
