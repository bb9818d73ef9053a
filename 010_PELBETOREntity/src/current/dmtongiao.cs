/*
 * Two string auto-properties and one decimal that its numeric(1,0) GroupName limits to a single
 * whole digit. An unset decimal reads as 0.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dmtongiao
    {
        
        public dmtongiao()
        {

        }
        [Display(GroupName = @"varchar (20)")]
        public string matg {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string tentg {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal macdinh {get;set;}
    }
}
