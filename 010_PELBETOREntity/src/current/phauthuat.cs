using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Phẫu thuật, thủ thuật của một lượt khám.
    /// </summary>
    [Category("current")]
    public partial class phauthuat
    {
        [Display(GroupName = "varchar(20)")]
        public string id { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maba { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string macls { get; set; }
        [Display(GroupName = "varchar")]
        public string trinhtu { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string madv { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maloai { get; set; }
        /// <summary>
        /// tinhhinhpt and khoa are numeric(1,0): a single digit each, so values run from -9 to 9.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal tinhhinhpt { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal khoa { get; set; }
        [Display(GroupName = "varchar")]
        public string kqcdoans { get; set; }
        [Display(GroupName = "varchar")]
        public string kqcdoanps { get; set; }
        /// <summary>
        /// Settlement month and year are kept as text: at most 2 characters for thangkt and 4 for
        /// namkt.
        /// </summary>
        [Display(GroupName = "varchar(2)")]
        public string thangkt { get; set; }
        [Display(GroupName = "varchar(4)")]
        public string namkt { get; set; }
    }
}
