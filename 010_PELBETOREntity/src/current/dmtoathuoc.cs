/*
 * Groups one record of text fields keyed by a varchar (20) string, many declared as plain varchar
 * with no length, plus two optional three-digit numbers. It only stores values. The empty
 * constructor leaves every string null and both Nullable<decimal> properties null.
 */
namespace PELBETOR.Entity.current
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dmtoathuoc
    {
        
        public dmtoathuoc()
        {
        }
        [Display(GroupName = @"varchar (20)")]
        public string mahh {get;set;}
        /// <summary>
        /// Plain varchar in GroupName gives no length limit, unlike the varchar (n) columns next to
        /// it.
        /// </summary>
        [Display(GroupName = @"varchar")]
        public string congthuc {get;set;}
        [Display(GroupName = @"varchar")]
        public string dangbc {get;set;}
        [Display(GroupName = @"varchar")]
        public string tinhchat {get;set;}
        [Display(GroupName = @"varchar")]
        public string chongcd {get;set;}
        [Display(GroupName = @"varchar")]
        public string thantrong {get;set;}
        [Display(GroupName = @"varchar")]
        public string ttthuoc {get;set;}
        [Display(GroupName = @"varchar")]
        public string tacdungkmm {get;set;}
        [Display(GroupName = @"varchar")]
        public string cachdung {get;set;}
        [Display(GroupName = @"varchar")]
        public string chidinh {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string maatc {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string ttbietduoc {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string duongdung {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string matt {get;set;}
        [Display(GroupName = @"varchar")]
        public string ktmaicd {get;set;}
        [Display(GroupName = @"varchar")]
        public string ktkqcdoan {get;set;}
        [Display(GroupName = @"varchar")]
        public string ccdmaicd {get;set;}
        [Display(GroupName = @"varchar")]
        public string ccdkqcdoan {get;set;}
        /// <summary>
        /// Nullable&lt;decimal&gt; lets the value stay unset (null) instead of defaulting to 0 like
        /// the plain decimals in neighbouring classes. When it is set, it fits numeric(3,0), at
        /// most three whole digits, for example 0 to 999.
        /// </summary>
        [Display(GroupName = @"numeric(3,0)")]
        public Nullable<decimal> kttutuoi {get;set;}
        [Display(GroupName = @"numeric(3,0)")]
        public Nullable<decimal> ktdentuoi {get;set;}
    }
}
