using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Danh mục loại kho quản lý.
    /// </summary>
    [Category("current")]
    public class dmloaikhoql
    {
        [Display(GroupName = "varchar(20)")]
        public string kho { get; set; }
        [Display(GroupName = "varchar")]
        public string diengiai { get; set; }
    }
}
