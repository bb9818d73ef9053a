/*
 * Four varchar (255) strings, a decimal id and a varchar (20) string, all plain settable
 * properties. No member checks lengths or ties the fields together.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dshoidong
    {
        
        public dshoidong()
        {

        }
        [Display(GroupName = @"varchar (255)")]
        public string hoten {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string chucvu {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string ghichu {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string loai {get;set;}
        /// <summary>
        /// Unlike the string id in dshoichan, this id is a decimal, numeric(32,0) with whole
        /// numbers only, and it reads as 0 when unset.
        /// </summary>
        [Display(GroupName = @"numeric(32,0)")]
        public decimal id {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string khocp {get;set;}
    }
}
