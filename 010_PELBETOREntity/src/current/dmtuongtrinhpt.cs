/*
 * One varchar (20) string and two strings typed as plain varchar with no declared length. All
 * three are bare auto-properties with no checks.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dmtuongtrinhpt
    {
        
        public dmtuongtrinhpt()
        {

        }
        [Display(GroupName = @"varchar (20)")]
        public string mattpt {get;set;}
        [Display(GroupName = @"varchar")]
        public string tenttpt {get;set;}
        [Display(GroupName = @"varchar")]
        public string noidung {get;set;}
    }
}
