/*
 * Holds one entry with a nullable numeric id, a name up to 200 characters and a nullable usage
 * flag, plus an oid with no column type text.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    [Category("lorrinor")]
    public partial class lorrinor_dmloaibn
    {
        public lorrinor_dmloaibn() { }
        
        public long? oid { get; set; }
        
        [Display(GroupName = "numeric(0,0)")]
        public decimal? id { get; set; }

        
        [Display(GroupName = "varchar (200)")]
        public string ten { get; set; }

        
        [Display(GroupName = "numeric(0,0)")]
        public decimal? sudung { get; set; }
    }
}
