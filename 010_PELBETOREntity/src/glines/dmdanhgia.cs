/*
 * Plain settable row of madg, tendg and ghichu; the GroupName strings record SQL types, allowing
 * 1000 characters for the two text columns, and the class itself enforces no length.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.glines
{
    [Category("glines")]
    public class dmdanhgia
    {
        public dmdanhgia() { }
        
        [Display(GroupName = "varchar (20)")]
        public string madg { get; set; }

        
        [Display(GroupName = "varchar (1000)")]
        public string tendg { get; set; }

        
        [Display(GroupName = "varchar (1000)")]
        public string ghichu { get; set; }
    }
}
