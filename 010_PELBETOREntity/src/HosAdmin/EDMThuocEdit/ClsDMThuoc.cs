/*
 * Models one row of the drug and supply catalogue for editing, with a Display caption and
 * explanation on every column, plus a small name-and-explanation pair for listing such
 * explanations. Coded choices such as store, import origin, prescription rule and insurance flags
 * are held as short code strings or 0/1 decimals rather than enums, so their meaning rests on the
 * codes given in each Description. The three deletion-tracking fields turn automatic grid
 * generation off, and the last four fields leave that setting unset.
 */
using PELBETOR.Common;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosAdmin.EDMThuocEdit
{
    /// <summary>
    /// The decimals and NgayXoa are value types and can't hold null, so a freshly created object
    /// reads 0 or DateTime.MinValue for them while its strings stay null.
    /// </summary>
    public class ClsDMThuoc
    {
        [Display(AutoGenerateField = true, Name = "MaHH", Description = "Mã hàng hóa")]
        public string MaHH { get; set; }
        [Display(AutoGenerateField = true, Name = "TenHH", Description = "Tên hàng hóa")]
        public string TenHH { get; set; }
        [Display(AutoGenerateField = true, Name = "TenHC", Description = "Tên hoạt chất")]
        public string TenHC { get; set; }
        [Display(AutoGenerateField = true, Name = "TenHCP", Description = "Tên hoạt chất phụ")]
        public string TenHCP { get; set; }
        [Display(AutoGenerateField = true, Name = "DVT", Description = "Đơn vị tính")]
        public string DVT { get; set; }
        [Display(AutoGenerateField = true, Name = "QuiCachDG", Description = "Qui cách đóng gói")]
        public string QuiCachDG { get; set; }
        [Display(AutoGenerateField = true, Name = "KhoQL", Description = "Mã Kho quản lý (Thuộc Danh mục kho quản lý)")]
        public string KhoQL { get; set; }
        [Display(AutoGenerateField = true, Name = "MaNhom", Description = "Mã nhóm (Thuộc danh mục nhóm điều trị)")]
        public string MaNhom { get; set; }
        [Display(AutoGenerateField = true, Name = "MaNPP", Description = "Mã nhà phân phối (Danh mục đơn vị phân phối)")]
        public string MaNPP { get; set; }
        /// <summary>
        /// A two-digit code kept as a string, not a number, so "01" and "1" differ when compared.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Kho", Description = "Mã kho (01: Thuốc 02: Máu 03: VTYT 04: Hóa chất 05: Dịch truyền, đạm 06: Dược liệu 07: Chế phẩm YHCT )")]
        public string Kho { get; set; }
        [Display(AutoGenerateField = true, Name = "NhaSX", Description = "Tên nhà sản xuất")]
        public string NhaSX { get; set; }
        [Display(AutoGenerateField = true, Name = "NuocSX", Description = "Mã quốc gia sản xuất (Danh mục Quốc gia)")]
        public string NuocSX { get; set; }
        /// <summary>
        /// Nothing in this class checks that the value is one of the listed codes.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "MaLoai", Description = "Loại quản lý (Nghiện hướng thần)(HT: Hướng thần N: Nghiện TC: Thuốc thành phẩm có chứa chất gây nghiện, hướng thần, tiền chất )")]
        public string MaLoai { get; set; }
        [Display(AutoGenerateField = true, Name = "TaiKhoan", Description = "Tài khoản nhập hàng hóa")]
        public string TaiKhoan { get; set; }
        /// <summary>
        /// Deletion mark hidden from generated grids, together with TenMay and NgayXoa. It is a
        /// decimal, so testing for deletion means comparing against a numeric code rather than
        /// reading a bool.
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Xoa", Description = "Đánh đâu xóa, không sử dụng")]
        public decimal Xoa { get; set; }
        [Display(AutoGenerateField = false, Name = "TenMay", Description = "Tên máy nhập thuốc")]
        public string TenMay { get; set; }
        /// <summary>
        /// Non-nullable, so a row that was never deleted still holds DateTime.MinValue here unless
        /// something assigns another date.
        /// </summary>
        [Display(AutoGenerateField = false, Name = "NgayXoa", Description = "Ngày xóa, không sử dụng")]
        public DateTime NgayXoa { get; set; }
        /// <summary>
        /// Unlike the decimal flags below, NoiNgoai and TheoDon keep their 0/1 codes as strings, so
        /// compare them with "0" and "1".
        /// </summary>
        [Display(AutoGenerateField = true, Name = "NoiNgoai", Description = "Thuốc nhập (0: Nội, 1: Ngoại nhập)")]
        public string NoiNgoai { get; set; }
        [Display(AutoGenerateField = true, Name = "TheoDon", Description = "Thuốc theo đơn (0 : Bình thường, 1 : Thuốc không theo đơn)")]
        public string TheoDon { get; set; }
        [Display(AutoGenerateField = true, Name = "MaHHThau", Description = "Mã hàng hóa thầu")]
        public string MaHHThau { get; set; }
        /// <summary>
        /// A three-way code (0, 1 or 2) held in a decimal; the 0/1 flags that follow use the same
        /// decimal pattern.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "ThuocSD", Description = "Thanh theo đối tượng(0: Bình thường, 1: Giành cho trẻ em, 2: Người lớn)")]
        public decimal ThuocSD { get; set; }
        [Display(AutoGenerateField = true, Name = "DaChat", Description = "Thuốc đa chất (0: Bình thường 1: Đa chất )")]
        public decimal DaChat { get; set; }
        [Display(AutoGenerateField = true, Name = "KTCao", Description = "Thuốc kỷ thuật cao(0: Bình thường 1:Kỹ thuật cao)")]
        public decimal KTCao { get; set; }
        [Display(AutoGenerateField = true, Name = "HamLuong", Description = "Hàm lượng")]
        public string HamLuong { get; set; }
        [Display(AutoGenerateField = true, Name = "DacBiet", Description = "Thuốc đặc biệt (0: Bình thường 1:Thuốc đặc biệt)")]
        public decimal DacBiet { get; set; }
        [Display(AutoGenerateField = true, Name = "ThayThe", Description = "Thay thế")]
        public decimal ThayThe { get; set; }
        [Display(AutoGenerateField = true, Name = "PhaChe", Description = "Thuốc pha chế ( 0: Bình thường 1: Thuốc pha chế )")]
        public decimal PhaChe { get; set; }
        [Display(AutoGenerateField = true, Name = "STT_BYT", Description = "Số thứ tự Bộ y tế qui định")]
        public string STT_BYT { get; set; }
        [Display(AutoGenerateField = true, Name = "TenHH_BYT", Description = "Tên hàng hóa (BYT qui định)")]
        public string TenHH_BYT { get; set; }
        [Display(AutoGenerateField = true, Name = "MaHH_BYT", Description = "Mã hàng hóa BYT qui định (Sử dụng để xuất XML qua hệ thống giám định BHYT)")]
        public string MaHH_BYT { get; set; }
        /// <summary>
        /// TyLe and TyLe_TT are strings, so a rate must be parsed before it can be used in a
        /// calculation.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "TyLe", Description = "Tỷ lệ")]
        public string TyLe { get; set; }
        [Display(AutoGenerateField = true, Name = "TyLe_TT", Description = "Tỷ lệ thanh toán")]
        public string TyLe_TT { get; set; }
        [Display(AutoGenerateField = true, Name = "VAT_Nhap", Description = "VAT nhập")]
        public decimal VAT_Nhap { get; set; }
        [Display(AutoGenerateField = true, Name = "MaDD", Description = "Mã đường dùng (BYT qui định)")]
        public string MaDD { get; set; }
        [Display(AutoGenerateField = true, Name = "Ma_Hoat_Chat", Description = "Mã hoạt chất (BYT qui định)")]
        public string Ma_Hoat_Chat { get; set; }
        [Display(AutoGenerateField = true, Name = "STT_Thau", Description = "Số thứ tự thầu")]
        public string STT_Thau { get; set; }
        [Display(AutoGenerateField = true, Name = "Quyet_Dinh", Description = "Quyết định (QUYET_DINH) Ghi số quyết định trúng thầu")]
        public string Quyet_Dinh { get; set; }
        /// <summary>
        /// Non-nullable decimal: it holds 0 until assigned, while the listed codes run from 1 to 4.
        /// Loai_Thau below works the same way with codes 1 and 2.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Loai_Thuoc", Description = "null/1: Tân dược; 2: Chế phẩm YHCT; 3: Vị thuốc YHCT; 4: Phóng xạ")]
        public decimal Loai_Thuoc { get; set; }
        [Display(AutoGenerateField = true, Name = "Loai_Thau", Description = "null/1: Thầu tập trung; 2: Thầu riêng tại bệnh viện")]
        public decimal Loai_Thau { get; set; }
        [Display(AutoGenerateField = true, Name = "Nhom_Thau", Description = "Nhóm thầu theo quy định BYT")]
        public string Nhom_Thau { get; set; }
        [Display(AutoGenerateField = true, Name = "Ma_Nhom_VTYT_917", Description = "Ghi mã nhóm vật tư y tế theo quy định tại cột 3 của Phụ lục 5 ban hành kèm theo Công văn  908/BYT-BH")]
        public string Ma_Nhom_VTYT_917 { get; set; }
        [Display(AutoGenerateField = true, Name = "Ten_Nhom_VTYT_917", Description = "Ghi tên nhóm vật tư y tế theo quy định tại cột 4 của Phụ lục 5 ban hành kèm theo Công văn  908/BYT-BH")]
        public string Ten_Nhom_VTYT_917 { get; set; }
        [Display(AutoGenerateField = true, Name = "Ma_Hieu", Description = "Ghi mã hiệu sản phẩm in trên bao bì hoặc trên sản phẩm do nhà sản xuất đặt")]
        public string Ma_Hieu { get; set; }
        /// <summary>
        /// The Description writes the example with a decimal comma; a filter used 6 times is stored
        /// as the decimal 6, shown as 6.00.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Dinh_Muc", Description = "Ghi định mức sử dụng cho từng loại vật tư (nếu có) (Ví dụ: quả lọc thận nhân tạo sử dụng 06 lần ghi 6,00)")]
        public decimal Dinh_Muc { get; set; }
        [Display(AutoGenerateField = true, Name = "GhiChu", Description = "Ghi chú")]
        public string GhiChu { get; set; }
        [Display(AutoGenerateField = true, Name = "BHYT", Description = "BHYT thanh toán(0:Không,1:Có)")]
        public decimal BHYT { get; set; }
        /// <summary>
        /// The property is named Visa while its caption reads ViSa, so code that maps by caption
        /// and code that maps by property name see different spellings.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "ViSa", Description = "Visa(Số đăng ký)")]
        public string Visa { get; set; }
        [Display(AutoGenerateField = true, Name = "GiaXuat", Description = "Giá xuất")]
        public decimal GiaXuat { get; set; }
        [Display(AutoGenerateField = true, Name = "t_trantt", Description = "Trần thanh toán VTYT")]
        public decimal t_trantt { get; set; }
        [Display(AutoGenerateField = true, Name = "tt_thau", Description = "Thông tin thầu")]
        public string tt_thau { get; set; }
        [Display(AutoGenerateField = true, Name = "mathuoc_duocquocgia", Description = "Mã thuốc theo Cục QL Dược")]
        public string mathuoc_duocquocgia { get; set; }
        /// <summary>
        /// These four carry only Name and Description; AutoGenerateField stays unset, so whether a
        /// grid shows them falls to the consumer's default instead of an explicit true.
        /// </summary>
        [Display(Name = "tt_thau4750", Description = "Thông tin thầu 4750")]
        public string tt_thau4750 { get; set; }
        [Display(Name = "dangbc", Description = "Dạng bào chế")]
        public string dangbc { get; set; }
        [Display(Name = "ma_pp_chebien", Description = "Phương pháp chế biến")]
        public string ma_pp_chebien { get; set; }
        /// <summary>
        /// A whole number of days held as a decimal, so fractional values are accepted without
        /// error.
        /// </summary>
        [Display(Name = "songaytoithieu", Description = "Số ngày tối thiểu ra toa")]
        public decimal songaytoithieu { get; set; }

    }
    /// <summary>
    /// Holds one field name with its explanation for display in a two-column grid.
    /// </summary>
    public class ClsDienGiaiDMThuoc
    {
        /// <summary>
        /// This is the only constructor and it takes both values, so there is no parameterless
        /// form; code that creates objects only through new() and object initializers can't build
        /// this type.
        /// </summary>
        public ClsDienGiaiDMThuoc(string pTenCot, string pDienGiai)
        {
            this.TenCot = pTenCot;
            this.DienGiai = pDienGiai;
        }
        [Display(AutoGenerateField = true, Name = "Tên trường", Description = "Tên trường")]
        public string TenCot { get; set; }
        [Display(AutoGenerateField = true, Name = "Diễn giải", Description = "Diễn giải")]
        public string DienGiai { get; set; }
    }
}
