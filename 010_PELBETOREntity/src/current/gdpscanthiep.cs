/*
 * Stores two DateTime values declared as SQL date, free-text strings of up to 255 or 1000
 * characters, and three varchar (20) strings. All are plain auto-properties with no checks between
 * them.
 */
namespace PELBETOR.Entity.current
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [Category("current")]
    public class gdpscanthiep
    {
        
        public gdpscanthiep()
        {

        }
        /// <summary>
        /// 'date' in GroupName keeps only the day, so any time of day set on batdau or ketthuc has
        /// no place in that column type.
        /// </summary>
        [Display(GroupName = @"date")]
        public System.DateTime batdau {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string loaicanthiep {get;set;}
        [Display(GroupName = @"varchar (255)")]
        public string lichcanthiep {get;set;}
        [Display(GroupName = @"date")]
        public System.DateTime ketthuc {get;set;}
        [Display(GroupName = @"varchar (1000)")]
        public string ghichu {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string mabn {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string makb {get;set;}
        [Display(GroupName = @"varchar (20)")]
        public string maba {get;set;}
    }
}
