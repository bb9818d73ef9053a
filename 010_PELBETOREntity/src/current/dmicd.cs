using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Danh mục ICD.
    /// </summary>
    [Category("current")]
    public partial class dmicd
    {
        /// <summary>
        /// GroupName holds the column's SQL type. maicd fits 20 characters; tenviet is varchar with
        /// no length given.
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string maicd { get; set; }
        [Display(GroupName = "varchar")]
        public string tenviet { get; set; }
    }
}
