using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Danh mục nhóm sản phẩm.
    /// </summary>
    [Category("current")]
    public partial class dmnhomsp
    {
        [Display(GroupName = "varchar(20)")]
        public string manhom { get; set; }
        [Display(GroupName = "varchar")]
        public string tennhom { get; set; }
    }
}
