/*
 * Holds a varchar (2) string and a varchar (255) string. The class only stores them; no member
 * validates or links the two.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dmtiemchung
    {
        
        public dmtiemchung()
        {

        }
        [Display(GroupName = @"varchar (2)")]
        public string tiemchung {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string diengiai {get;set;}
    }
}
