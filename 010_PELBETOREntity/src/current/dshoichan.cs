/*
 * Holds six string auto-properties, including a string-typed id. Five are varchar (20), and the
 * last is plain varchar with no declared length.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class dshoichan
    {
        
        public dshoichan()
        {

        }
        [Display(GroupName = @"varchar (20)")]
        public string id {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string mabn {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string makb {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string maba {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string manv {get;set;}
        /// <summary>
        /// Plain varchar here sets no length, unlike the varchar (20) fields above.
        /// </summary>
        [Display(GroupName = @"varchar")]
        public string ghichu {get;set;}
    }
}
