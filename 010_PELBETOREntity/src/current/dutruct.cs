/*
 * Holds one record that repeats the string codes, one-digit decimals and timestamps of dutru and
 * adds mahh plus two quantity decimals. Every member is an independent auto-property. No code
 * relates quantities, dates or the one-digit values, so any such rule must be kept by the code
 * that fills the object.
 */
namespace PELBETOR.Entity.current
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dutruct
    {
        
        public dutruct()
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
        /// <summary>
        /// numeric(1,0) with a non-nullable decimal means one whole digit, and 0 when never set.
        /// </summary>
        [Display(GroupName = @"numeric(1,0)")]
        public decimal noitru {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string khocp {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string mahh {get;set;}
        /// <summary>
        /// numeric(14,2) allows up to 12 digits before the point and 2 after. For example, 1500.25
        /// fits, while 1500.255 has a third fractional digit the column has no room for.
        /// </summary>
        [Display(GroupName = @"numeric(14,2)")]
        public decimal soluong {get;set;}
        [Display(GroupName = @"varchar (2)")]
        public string thangkt {get;set;}
        [Display(GroupName = @"varchar (4)")]
        public string namkt {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string taikhoan {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string tenmay {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal duyet {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string manv {get;set;}
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime ngayduyet {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal xoa {get;set;}
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime ngayxoa {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal trangthai {get;set;}
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime ngaycap {get;set;}
        /// <summary>
        /// Same numeric(14,2) range as soluong. Nothing here compares the two quantities or keeps
        /// one below the other.
        /// </summary>
        [Display(GroupName = @"numeric(14,2)")]
        public decimal soluongcap {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string sohdc {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string makhc {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string tutrucc {get;set;}
        [Display(GroupName = @"varchar (250)")]
        public string ghichu {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal ttchinhtoa {get;set;}
    }
}
