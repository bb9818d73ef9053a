/*
 * Carries one record's state for the insurance send step. It holds identifying codes, the sending
 * marker daguibhhxh, the settlement date ngay_ttoan, the period strings thang_qt and nam_qt, and
 * checkin markers with their codes. Only loaihosokcb, makb, mabn, maba and mabattconbh2 are marked
 * for automatic field generation. The other properties either set AutoGenerateField to false or,
 * like checkin, carry no Display attribute at all. Nothing here computes or validates values; the
 * class only holds what callers assign.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
namespace PELBETOR.Entity.SendData
{
    public class psxml
    {
        [Display(AutoGenerateField = false)]
        public decimal dmdoituong_bhyt { get; set; } = -1;

        public psxml() { }
        
        [Display(AutoGenerateField = true, Name = "Hồ sơ KCB", Description = "Loại hồ sơ KCB")]
        public string loaihosokcb { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã KB", Description = "Mã khám bệnh")]
        public string makb { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã BN", Description = "Mã bệnh nhân")]
        public string mabn { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã BA", Description = "Mã bệnh án")]
        public string maba { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã BA con, BH2", Description = "Mã bệnh án con, thẻ BHYT 2")]
        public string mabattconbh2 { get; set; }

        [Display(AutoGenerateField = false, Name = "Mã LK", Description = "Mã liên kết")]
        public string ma_lk { get; set; }

        [Display(AutoGenerateField = false, Name = "Đối tượng", Description = "Đối tượng BHYT")]
        public decimal dtbhyt { get; set; }

        /// <summary>
        /// Backing field for checkin, hidden from debugger windows; checkin is its only accessor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal dr;

        public decimal checkin  { get { return dr; } set { dr = value; } }

        [Display(AutoGenerateField = false)]
        public string mabatttconbh2 { get; set; }

        [Display(AutoGenerateField = false)]
        public decimal? daguibhhxh { get; set; }

        [Display(AutoGenerateField = false)]
        public System.DateTime? ngay_ttoan { get; set; }

        /// <summary>
        /// thang_qt and nam_qt are free strings with no length or format enforced here.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string thang_qt { get; set; }

        [Display(AutoGenerateField = false)]
        public string nam_qt { get; set; }

        /// <summary>
        /// checkin_cls is bool? while checkin_thuoc and checkin_vyt are decimal?, so in each case
        /// null means not set rather than false or zero.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool? checkin_cls { get; set; }

        [Display(AutoGenerateField = false)]
        public decimal? checkin_thuoc { get; set; }

        [Display(AutoGenerateField = false)]
        public decimal? checkin_vyt { get; set; }

        [Display(AutoGenerateField = false)]
        public string macls { get; set; }
        [Display(AutoGenerateField = false)]
        public string mahh_thuoc { get; set; }
        [Display(AutoGenerateField = false)]
        public string mahh_vyt { get; set; }
        [Display(AutoGenerateField = false)]
        public System.DateTime? ngay_checkin { get; set; }
        [Display(AutoGenerateField = false)]
        public string mathe { get; set; }
    }
}
