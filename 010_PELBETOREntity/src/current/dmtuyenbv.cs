/*
 * Stores a varchar (20) string and a varchar (255) string. The Display attributes describe column
 * types and do no validation.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dmtuyenbv
    {
        
        public dmtuyenbv()
        {

        }
        [Display(GroupName = @"varchar (20)")]
        public string tuyenbv {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string diengiai {get;set;}
    }
}
