/*
 * Two auto-properties: a decimal tagged numeric(2,0), so two whole digits at most, and a varchar
 * (255) string.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class gddksong
    {
        
        public gddksong()
        {

        }
        [Display(GroupName = @"numeric(2,0)")]
        public decimal iddksong {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string yeuto {get;set;}
    }
}
