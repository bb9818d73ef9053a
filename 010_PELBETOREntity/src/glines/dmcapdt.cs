/*
 * Carries one code-and-name row as plain properties; each Display GroupName holds SQL column type
 * text, such as varchar (20) for capdt, rather than a display group.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.glines
{
    [Category("glines")]
    public class dmcapdt
    {
        public dmcapdt() { }
        
        [Display(GroupName = "varchar (20)")]
        public string capdt { get; set; }

        
        [Display(GroupName = "varchar (200)")]
        public string tencapdt { get; set; }
    }
}
