/*
 * Plain code, name and note row with no logic; GroupName strings hold SQL column types, and
 * nothing here checks lengths against them.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.glines
{
    [Category("glines")]
    public class dmkythuat
    {
        public dmkythuat() { }
        
        [Display(GroupName = "varchar (20)")]
        public string makt { get; set; }

        
        [Display(GroupName = "varchar (155)")]
        public string tenkt { get; set; }

        
        [Display(GroupName = "varchar (1000)")]
        public string ghichu { get; set; }
    }
}
