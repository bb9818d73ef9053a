/*
 * Carries one code, name and note row with no logic; each Display GroupName holds the SQL column
 * type text, and Category("glines") tags it like the other glines classes.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.glines
{
    [Category("glines")]
    public class dmchuyenmon
    {
        public dmchuyenmon() { }
        
        [Display(GroupName = "varchar (20)")]
        public string macm { get; set; }

        
        [Display(GroupName = "varchar (155)")]
        public string tencm { get; set; }

        
        [Display(GroupName = "varchar (1000)")]
        public string ghichu { get; set; }
    }
}
