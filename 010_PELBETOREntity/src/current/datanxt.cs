/*
 * Holds one row of a "current" table of per-mahh figures, alongside text columns such as loaibc,
 * khocp, loai, thangkt and namkt. Most measures come in sl/tt pairs, each typed numeric(24,6),
 * which keeps six fractional digits and up to 18 digits before the point. The class has no logic,
 * so any relation between these columns, such as a running balance, depends on the code that fills
 * them.
 */
#region

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class datanxt
    {
        public datanxt()
        {
        }

        /// <summary>
        /// numeric(2,0), so this flag fits up to two digits, unlike the one-digit xoa in congno.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal xoa { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string loaibc { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string khocp { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string loai { get; set; }

        /// <summary>
        /// Sized varchar (50), far wider than the varchar (4) namkt that follows it.
        /// </summary>
        [Display(GroupName = "varchar (50)")]
        public string thangkt { get; set; }

        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string mahh { get; set; }

        /// <summary>
        /// numeric(24,6) allows a value such as 12345.678901, with six digits after the point and
        /// up to 18 before it.
        /// </summary>
        [Display(GroupName = "numeric(24,6)")]
        public decimal giavat { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal sltondau { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal tttondau { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal slnhaphd { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal ttnhaphd { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal slnhaptra { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal ttnhaptra { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal slxuatkcb { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal slxuatkl { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal slxuatkhoa { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal slxuatkhac { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal sltongxuat { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal tttongxuat { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal sltrancc { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal tttrancc { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal slthanhly { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal ttthanhly { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal sltoncuoi { get; set; }

        [Display(GroupName = "numeric(24,6)")]
        public decimal tttoncuoi { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so an instance where this was never set carries
        /// DateTime.MinValue.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaylap { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }
    }
}
