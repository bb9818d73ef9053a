/*
 * Describes one row of a stock-balance report per item, with each column labelled by a Display
 * attribute. Its Name is the caption, and AutoGenerateField decides whether grids that build
 * columns from data annotations show the column. Most quantities and prices are nullable, so a row
 * can carry missing values. Only two members, the book value and the virtual-goods flag, are
 * computed; every other member is stored as given.
 */
using PELBETOR.Entity.HosMed.ETT20_2017;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosMed.Reports {
    public class EBCTonKho {
        public EBCTonKho() { }
        [Display(AutoGenerateField = true, Name = "Mã HH", Description = "Mã số hàng hóa")]
        public string MaHH { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên HH", Description = "Tên hàng hóa")]
        public string TenHH { get; set; }
        [Display(AutoGenerateField = true, Name = "Ghi chú", Description = "Ghi chú")]
        public string GhiChu { get; set; }
        [Display(AutoGenerateField = true, Name = "Hoạt chất", Description = "Tên hoạt chất")]
        public string TenHC { get; set; }
        [Display(AutoGenerateField = true, Name = "ĐVT", Description = "Đơn vị tính")]
        public string DVT { get; set; }
        /// <summary>
        /// The price used to value the closing stock in TTSoSach.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Giá Vat", Description = "Giá Vat")]
        public decimal? GiaVat { get; set; }
        [Display(AutoGenerateField = true, Name = "Giá xuất", Description = "Giá xuât")]
        public decimal? GiaXuat { get; set; }
        [Display(AutoGenerateField = true, Name = "Hạn dùng", Description = "Hạn dùng")]
        public string HanDung { get; set; }
        [Display(AutoGenerateField = true, Name = "Tồn đầu", Description = "Tồn đầu")]
        public decimal? TonDau { get; set; }
        [Display(AutoGenerateField = true, Name = "Nhập", Description = "Nhập")]
        public decimal? Nhap { get; set; }
        [Display(AutoGenerateField = true, Name = "Xuất", Description = "Xuất")]
        public decimal? Xuat { get; set; }
        [Display(AutoGenerateField = true, Name = "Tồn cuối", Description = "Tồn cuối")]
        public decimal? TonCuoi { get; set; }
        [Display(AutoGenerateField = true, Name = "Tồn TT", Description = "Tồn thực tế")]
        public decimal? TonTT { get; set; }
        /// <summary>
        /// Pending receipt and pending issue are kept apart from TonCuoi and TonTT. The row does
        /// not add them to either figure itself.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Chờ nhập", Description = "Chờ nhập (đã lập phiếu nhưng chưa cộng tồn kho)")]
        public decimal? TamNhap { get; set; }
        [Display(AutoGenerateField = true, Name = "Chờ xuất", Description = "Chờ xuất (đã lập phiếu nhưng chưa trừ tồn kho)")]
        public decimal? TamXuat { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã HH thầu", Description = "Mã hàng hóa thầu")]
        public string MaHHThau { get; set; }
        [Display(AutoGenerateField = true, Name = "Visa", Description = "Visa, số đăng ký")]
        public string Visa { get; set; }
        [Display(AutoGenerateField = true, Name = "Số lô", Description = "Số lô")]
        public string SoLo { get; set; }

        [Display(AutoGenerateField = true, Name = "T.Tiền sổ sách", Description = "Thành tiền sổ sách")]
        public decimal? TTSoSach { get { return this.TonCuoi * this.GiaVat; } }
        [Display(AutoGenerateField = true, Name = "Tên kho", Description = "Tên kho")]
        public string TenKho { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên nhóm", Description = "Tên nhóm")]
        public string TenNhom { get; set; }
        /// <summary>
        /// Hidden from generated columns because AoBool shows the same data under the same caption.
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Hàng ảo", Description = "Hàng hóa ảo, phục vụ xuất Oxy")]
        public decimal? Ao { get; set; }
        /// <summary>
        /// Ao == 1 on a nullable decimal is false when Ao is null, so this value is never null
        /// despite its bool? type. An Ao of 1.0 gives true, and 0 or 2 gives false.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Hàng ảo", Description = "Hàng hóa ảo, phục vụ xuất Oxy")]
        public bool? AoBool { get { return this.Ao == 1; } }
        [Display(AutoGenerateField = true, Name = "Kho CP", Description = "Kho cấp phát")]
        public string khocp { get; set; }
        [Display(AutoGenerateField = true, Name = "Tủ trực", Description = "Mã tủ trực")]
        public string madv { get; set; }
        /// <summary>
        /// Month and year are kept as strings, not as numbers or dates.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tháng", Description = "Tháng kế toán")]
        public string thangkt { get; set; }
        [Display(AutoGenerateField = true, Name = "Năm", Description = "Năm kế toán")]
        public string namkt { get; set; }
        /// <summary>
        /// The previous month's closing figures sit beside TonDauCurrent so that the current
        /// opening stock can be set against them in the same row.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tồn cuối (sổ sách) tháng trước", Description = "Tồn cuối")]
        public decimal? TonCuoiPreMonth { get; set; }
        [Display(AutoGenerateField = true, Name = "Tồn cuối (thực tế) tháng trướcc", Description = "Tồn cuối")]
        public decimal? TonTTPreMonth { get; set; }
        [Display(AutoGenerateField = true, Name = "Tồn đầu hiện tại", Description = "Tồn đầu")]
        public decimal? TonDauCurrent { get; set; }
    }
}
