/*
 * One decimal whose numeric(1,0) GroupName allows a single whole digit, plus one varchar (255)
 * string, both plain auto-properties.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dmtinhtrangoi
    {
        
        public dmtinhtrangoi()
        {

        }
        [Display(GroupName = @"numeric(1,0)")]
        public decimal tinhtrangoi {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string diengiai {get;set;}
    }
}
