/*
 * Three varchar (20) strings, a decimal, a varchar (50) string and a varchar (1000) string, all
 * settable auto-properties. The empty constructor leaves strings null and the decimal at 0.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class gdpsbenhly
    {
        
        public gdpsbenhly()
        {
        }
        [Display(GroupName = @"varchar (20)")]
        public string mabn {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string makb {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string maba {get;set;}
        /// <summary>
        /// Declared numeric(2,0), the same type as idbenhly in gdbenhly. Nothing here requires a
        /// matching value to exist there.
        /// </summary>
        [Display(GroupName = @"numeric(2,0)")]
        public decimal idbenhly {get;set;}
        [Display(GroupName = @"varchar (50)")]
        public string quanhe {get;set;}
        [Display(GroupName = @"varchar (1000)")]
        public string ghichu {get;set;}
    }
}
