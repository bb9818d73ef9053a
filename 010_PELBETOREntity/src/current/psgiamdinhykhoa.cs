using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Lượt giám định y khoa của một lượt khám: có dòng thì XML12 được xuất.
    /// </summary>
    [Category("current")]
    public class psgiamdinhykhoa
    {
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }
    }
}
