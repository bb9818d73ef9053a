using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Danh mục kho quản lý.
    /// </summary>
    [Category("current")]
    public class dmkhoql
    {
        /// <summary>
        /// khoql fits 20 characters; diengiai is varchar with no length given.
        /// </summary>
        [Display(GroupName = "varchar(20)")]
        public string khoql { get; set; }
        [Display(GroupName = "varchar")]
        public string diengiai { get; set; }
    }
}
