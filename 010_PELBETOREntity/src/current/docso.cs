/*
 * A decimal tagged numeric(10,0), whole numbers of up to ten digits, alongside a varchar (20)
 * string, both plain auto-properties.
 */
namespace PELBETOR.Entity.current
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class docso
    {
        
        public docso()
        {

        }
        [Display(GroupName = @"numeric(10,0)")]
        public decimal sott {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string maphong {get;set;}
    }
}
