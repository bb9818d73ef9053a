/*
 * Holds one code and name pair plus oid; the code matches lorrinor_dieutriarv.manoikhangdinhhiv in
 * name and varchar (20) size.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    [Category("lorrinor")]
    public partial class lorrinor_dmnoikhangdinhhiv
    {
        public lorrinor_dmnoikhangdinhhiv() { }
        
        public long? oid { get; set; }
        
        [Display(GroupName = "varchar (20)")]
        public string manoikhangdinhhiv { get; set; }

        
        [Display(GroupName = "varchar (500)")]
        public string tennoikhangdinhhiv { get; set; }
    }
}
