/*
 * A decimal tagged numeric(32,0), so whole numbers only, paired with a varchar (30) string. The
 * class holds the values and nothing else.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dmtuoi
    {
        
        public dmtuoi()
        {

        }
        [Display(GroupName = @"numeric(32,0)")]
        public decimal id {get;set;}
        [Display(GroupName = @"varchar (30)")]
        public string dvtuoi {get;set;}
    }
}
