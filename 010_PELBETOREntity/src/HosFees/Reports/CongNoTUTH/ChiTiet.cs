/*
 * Describes one detail row of a receivables report: patient and unit identifiers, admission and
 * discharge dates, accounting month and year, receipt amounts and end-of-period debt. Each column
 * property carries a Display attribute with AutoGenerateField set, so any grid or exporter that
 * reads DataAnnotations can build its columns and headers from this type. The read-only flag bMGTT
 * is worked out from ThucThuCT.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosFees.Reports.CongNoTUTH
{
    public class chitiet
    {
        /// <summary>
        /// Sets nothing, so the string and DateTime? columns start as null and every decimal amount
        /// starts at zero, which makes bMGTT start as false.
        /// </summary>
        public chitiet()
        {
        }
        [Display(AutoGenerateField = true, Name = "Mã BN", Description = "Mã số bệnh nhân")]
        public string MaBN { get; set; }
        [Display(AutoGenerateField = true, Name = "ID Khám", Description = "Số ID khám bệnh")]
        public string SoID { get; set; }
        [Display(AutoGenerateField = true, Name = "Họ tên", Description = "Họ tên bệnh nhân")]
        public string HoTenBN { get; set; }
        [Display(AutoGenerateField = true, Name = "Tuổi", Description = "Tuổi bệnh nhân")]
        public string TuoiBN { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã ĐV", Description = "Mã đơn vị bệnh nhân")]
        public string MaDV { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên ĐV", Description = "Tên đơn vị bệnh nhân")]
        public string TenDV { get; set; }
        [Display(AutoGenerateField = true, Name = "Vào viện", Description = "Ngày vào viện")]
        public string NgayVV { get; set; }
        [Display(AutoGenerateField = true, Name = "Ra viện", Description = "Ngày ra viện")]
        public string NgayRV { get; set; }
        [Display(AutoGenerateField = true, Name = "Vào viện", Description = "Ngày vào viện")]
        public DateTime? NgayVV2 { get; set; }
        [Display(AutoGenerateField = true, Name = "Ra viện", Description = "Ngày ra viện")]
        public DateTime? NgayRV2 { get; set; }
        [Display(AutoGenerateField = true, Name = "Loại", Description = "Loại phiếu thu")]
        public string Loai { get; set; }
        [Display(AutoGenerateField = true, Name = "Tháng KT", Description = "Tháng kế toán lập phiếu")]
        public string ThangKT { get; set; }
        [Display(AutoGenerateField = true, Name = "Năm KT", Description = "Năm kế toán lập phiếu")]
        public string NamKT { get; set; }
        [Display(AutoGenerateField = true, Name = "Thực thu", Description = "Thực thu phiếu thu")]
        public decimal ThucThu { get; set; }
        [Display(AutoGenerateField = true, Name = "Thực thu công nợ", Description = "Thực thu đã tính công nợ phiếu thu")]
        public decimal ThucThuCT { get; set; }
        [Display(AutoGenerateField = true, Name = "Miễn giảm", Description = "Miễn giảm trên phiếu thu")]
        public decimal MienGiam { get; set; }
        [Display(AutoGenerateField = true, Name = "Thất thu", Description = "Thất thu trên phiếu thu")]
        public decimal ThatThu { get; set; }
        [Display(AutoGenerateField = true, Name = "Theo dõi", Description = "Theo dõi mất phiếu tạm ứng")]
        public string TheoDoi { get; set; }
        [Display(AutoGenerateField = true, Name = "Số BL", Description = "Số biên lai, hóa đơn")]
        public string SoBL { get; set; }
        /// <summary>
        /// The deletion status is held as a decimal rather than a bool, and nothing in this class
        /// limits which values it takes.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Xóa", Description = "Trạng thái xóa")]
        public decimal Xoa { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã KB", Description = "Mã khám bệnh")]
        public string MaKB { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã BA", Description = "Mã bệnh án nội trú khi chuyển phiếu thu")]
        public string MaBANT { get; set; }
        [Display(AutoGenerateField = true, Name = "Tạm ứng", Description = "Tổng tạm ứng")]
        public decimal TamUng { get; set; }
        [Display(AutoGenerateField = true, Name = "Tạm ứng trong kỳ", Description = "Tổng tạm ứng trong kỳ")]
        public decimal TamUngTrongThang { get; set; }
        [Display(AutoGenerateField = true, Name = "Nợ CK", Description = "Nợ cuối kỳ")]
        public decimal NoCK { get; set; }
        /// <summary>
        /// True when ThucThuCT is above zero or exactly -1. For example, 1500 gives true and -1
        /// gives true, while 0 or -2 give false. It has no setter and no Display attribute, and it
        /// is recomputed on every read.
        /// </summary>
        public bool bMGTT { get { return ThucThuCT>decimal.Zero||ThucThuCT==decimal.MinusOne; } }
        /// <summary>
        /// This is a plain string without a Display attribute, and nothing in this class reads or
        /// writes it.
        /// </summary>
        public string NamThangHoanUngTrongMGTT { get; set; } 
        [Display(AutoGenerateField = true, Name = "Số CT", Description = "Số chứng từ")]
        public string SoCT { get; set; }
    }
}
