/*
 * Plain row of code, name, text and a one-digit number; GroupName on each property holds the SQL
 * column type text.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.glines
{
    [Category("glines")]
    public class dmhocvi
    {
        public dmhocvi() { }
        
        [Display(GroupName = "varchar (20)")]
        public string mahv { get; set; }

        
        [Display(GroupName = "varchar (200)")]
        public string tenhv { get; set; }

        
        [Display(GroupName = "varchar (200)")]
        public string diengiai { get; set; }

        
        /// <summary>
        /// numeric(1,0) stores whole numbers from -9 to 9, while the C# decimal accepts any value,
        /// so nothing here stops a value such as 10.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal loaihv { get; set; }
    }
}
