/*
 * Stores one record of string identifiers, free text up to 1000 characters, several non-nullable
 * DateTime values and whole-number decimals of varying precision. Every member is a public
 * auto-property, so fields can be set in any order and nothing ties the timestamps or numbers
 * together.
 */
namespace PELBETOR.Entity.current
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dsphauthuat
    {
        
        public dsphauthuat()
        {

        }
        [Display(GroupName = @"varchar (20)")]
        public string mabn {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string maba {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string mabs {get;set;}
        [Display(GroupName = @"varchar (1000)")]
        public string chandoan {get;set;}
        /// <summary>
        /// Each DateTime here is non-nullable, so an unset timestamp reads as DateTime.MinValue.
        /// The 'timestamp without time zone' type stores no offset.
        /// </summary>
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime ngaypt {get;set;}
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime ngaykt {get;set;}
        [Display(GroupName = @"numeric(32,0)")]
        public decimal hienthi {get;set;}
        [Display(GroupName = @"varchar (1000)")]
        public string chuyenkhoa {get;set;}
        [Display(GroupName = @"varchar (1000)")]
        public string ttsaupt {get;set;}
        [Display(GroupName = @"numeric(32,0)")]
        public decimal loai {get;set;}
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime giosinh {get;set;}
        [Display(GroupName = @"varchar (200)")]
        public string ttbe {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string madv {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string gioitinh {get;set;}
        [Display(GroupName = @"varchar (100)")]
        public string nguoinhap {get;set;}
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime gionhap {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal conthu {get;set;}
        /// <summary>
        /// numeric(6,0) keeps whole numbers of up to six digits. For example, 3200 fits, while
        /// 3200.5 has a fractional part the column has no room for.
        /// </summary>
        [Display(GroupName = @"numeric(6,0)")]
        public decimal cannang {get;set;}
    }
}
