/*
 * Has the same members as gdpscanthiep, but batdau and ketthuc carry timestamp types, so the time
 * of day is kept. loaicanthiep and lichcanthiep also allow 1000 characters instead of 255.
 */
namespace PELBETOR.Entity.current
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class gdpschuyenbiet
    {
        
        public gdpschuyenbiet()
        {

        }
        [Display(GroupName = @"varchar (20)")]
        public string mabn {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string makb {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string maba {get;set;}
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime batdau {get;set;}
        [Display(GroupName = @"varchar (1000)")]
        public string loaicanthiep {get;set;}
        [Display(GroupName = @"varchar (1000)")]
        public string lichcanthiep {get;set;}
        /// <summary>
        /// ketthuc is not checked against batdau. Being a non-nullable DateTime, an unset value
        /// reads as DateTime.MinValue.
        /// </summary>
        [Display(GroupName = @"timestamp without time zone")]
        public DateTime ketthuc {get;set;}
        [Display(GroupName = @"varchar (1000)")]
        public string ghichu {get;set;}
    }
}
