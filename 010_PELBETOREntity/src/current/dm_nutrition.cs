/*
 * Plain data holder with three string auto-properties. Each Display GroupName holds a SQL varchar
 * type text, and the class runs no logic and checks no lengths.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dm_nutrition
    {
        
        public dm_nutrition()
        {

        }
        [Display(GroupName = @"varchar (20)")]
        public string mahh {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string tenhh {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string dvt {get;set;}
    }
}
