/*
 * Three varchar (20) strings, two decimals and a varchar (1000) string, all independent
 * auto-properties. The empty constructor leaves the strings null and both decimals at 0.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class gdpsbophan
    {
        
        public gdpsbophan()
        {
        }
        [Display(GroupName = @"varchar (20)")]
        public string mabn {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string makb {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string maba {get;set;}
        /// <summary>
        /// numeric(1,0) gives one whole digit. idbophan below uses numeric(2,0), the same type as
        /// idbophan in gdbophan.
        /// </summary>
        [Display(GroupName = @"numeric(1,0)")]
        public decimal co {get;set;}
        [Display(GroupName = @"varchar (1000)")]
        public string mota {get;set;}
        [Display(GroupName = @"numeric(2,0)")]
        public decimal idbophan {get;set;}
    }
}
