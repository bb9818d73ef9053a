/*
 * Stores a varchar (2) string and a varchar (255) string as independent auto-properties. Neither
 * length is checked by the class.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dmtrangthai
    {
        
        public dmtrangthai()
        {

        }
        [Display(GroupName = @"varchar (2)")]
        public string trangthai {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string diengiai {get;set;}
    }
}
