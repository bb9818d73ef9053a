/*
 * Declared partial, so other declarations of dmxutri may add members. The members here are four
 * strings and one decimal whose numeric(1,0) GroupName limits it to one whole digit, 0 when unset.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public partial class dmxutri
    {
        
        public dmxutri()
        {

        }
        [Display(GroupName = @"varchar (10)")]
        public string maxt {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string tenxt {get;set;}
        [Display(GroupName = @"varchar (10)")]
        public string loai {get;set;}
        [Display(GroupName = @"numeric(1,0)")]
        public decimal ketthuc {get;set;}
        [Display(GroupName = @"varchar (10)")]
        public string ma_medisoft {get;set;}
    }
}
