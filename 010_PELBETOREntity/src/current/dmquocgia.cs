using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Danh mục quốc gia.
    /// </summary>
    [Category("current")]
    public partial class dmquocgia
    {
        /// <summary>
        /// maqg fits 20 characters; tenqg is varchar with no length given.
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string maqg { get; set; }
        [Display(GroupName = "varchar")]
        public string tenqg { get; set; }
    }
}
