/*
 * Two varchar (20) strings and a decimal typed numeric(10,5), which allows 5 digits before the
 * point and 5 after. For example, 0.12345 fits, but 0.123456 does not.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class equidoi_cnk
    {
        
        public equidoi_cnk()
        {

        }
        [Display(GroupName = @"varchar (20)")]
        public string mahh_cnk {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string mahh {get;set;}
        [Display(GroupName = @"numeric(10,5)")]
        public decimal soluong {get;set;}
    }
}
