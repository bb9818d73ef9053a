/*
 * Two string auto-properties whose GroupName texts record varchar (2) and varchar (50). The class
 * itself never enforces those lengths.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dmthutu
    {
        
        public dmthutu()
        {

        }
        [Display(GroupName = @"varchar (2)")]
        public string matt {get;set;}
        [Display(GroupName = @"varchar (50)")]
        public string tentt {get;set;}
    }
}
