using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Danh mục xã theo QĐ 4750 (id = mã xã của bệnh nhân): mã tỉnh, huyện, xã gửi trong XML1/XML9.
    /// </summary>
    [Category("current")]
    public class dmxa4750
    {
        [Display(GroupName = "varchar(20)")]
        public string id { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string maxa { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string mahuyen { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string matinh { get; set; }
    }
}
