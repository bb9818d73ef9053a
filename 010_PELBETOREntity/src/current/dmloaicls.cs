using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Danh mục loại cận lâm sàng.
    /// </summary>
    [Category("current")]
    public partial class dmloaicls
    {
        [Display(GroupName = "varchar(20)")]
        public string maloai { get; set; }
        [Display(GroupName = "varchar")]
        public string tenloai { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string kho { get; set; }
    }
}
