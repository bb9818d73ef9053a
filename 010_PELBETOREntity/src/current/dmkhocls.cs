using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Danh mục kho cận lâm sàng.
    /// </summary>
    [Category("current")]
    public class dmkhocls
    {
        [Display(GroupName = "varchar(20)")]
        public string kho { get; set; }
        [Display(GroupName = "varchar(200)")]
        public string diengiai { get; set; }
    }
}
