/*
 * A decimal limited by numeric(2,0) to whole numbers of two digits, paired with a varchar (255)
 * string. Both are plain auto-properties.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class gdbenhly
    {
        
        public gdbenhly()
        {

        }
        [Display(GroupName = @"numeric(2,0)")]
        public decimal idbenhly {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string benhly {get;set;}
    }
}
