/*
 * Two strings plus a decimal tagged numeric(2,0), so whole numbers from -99 to 99. An unset
 * decimal reads as 0, not null.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dmtrinhdo
    {
        
        public dmtrinhdo()
        {

        }
        [Display(GroupName = @"varchar (20)")]
        public string matd {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string tentd {get;set;}
        [Display(GroupName = @"numeric(2,0)")]
        public decimal loai {get;set;}
    }
}
