/*
 * Describes one row of the cận lâm sàng catalogue as a flat set of settable properties, plus a
 * small class that pairs a column name with its explanation. Every property carries a Display
 * attribute with AutoGenerateField = true, so any UI or metadata reader that honours it produces
 * one field per property, using Name as the field key and Description as its explanation. Codes
 * and flags are typed as decimal rather than bool or enum, so nothing here rejects a value outside
 * the sets the descriptions list. A new instance starts with 0 in each decimal and null in each
 * string.
 */
namespace PELBETOR.Entity.HosAdmin.Inputs
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// There is no constructor or validation, so whatever fills this object decides every value.
    /// Properties it skips keep their defaults: SuDung left unset reads as 0, which its Description
    /// gives as the deleted state.
    /// </summary>
    public class ClsDmcls
    {
        /// <summary>
        /// MaCLS is one of several code columns (MaCLS2, MaCLS_BYT, MaCLS_TT37, MaCLS_TD37,
        /// macls_byt_qd7603). They are independent strings, and nothing in this class keeps them
        /// consistent with each other.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "MaCLS", Description = "Mã cận lâm sàng")]
        public string MaCLS { get; set; }

        [Display(AutoGenerateField = true, Name = "TenCLS", Description = "Tên cận lâm sàng")]
        public string TenCLS { get; set; }

        /// <summary>
        /// MaCha names another row by code, but the class holds no link or check, so an empty or
        /// unknown parent code is stored as given.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "MaCha", Description = "Mã xét nghiệm cha")]
        public string MaCha { get; set; } //Mã xét nghiệm cha

        [Display(AutoGenerateField = true, Name = "DVT", Description = "Đơn vị tính")]
        public string DVT { get; set; }

        [Display(AutoGenerateField = true, Name = "BHYT", Description = "BHYT thanh toán")]
        public decimal BHYT { get; set; }

        /// <summary>
        /// Prices are decimal, so amounts keep exact base-10 values. GiaBH, GiaDan, GiaDV and
        /// GiaUSD are independent, and no property computes one from another.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "GiaBH", Description = "Giá BHYT")]
        public decimal GiaBH { get; set; }

        [Display(AutoGenerateField = true, Name = "GiaDan", Description = "Giá Dân")]
        public decimal GiaDan { get; set; }

        [Display(AutoGenerateField = true, Name = "GiaDV", Description = "Giá Dịch vụ")]
        public decimal GiaDV { get; set; }

        [Display(AutoGenerateField = true, Name = "GiaUSD", Description = "Giá USD")]
        public decimal GiaUSD { get; set; }

        /// <summary>
        /// Stt and SttXN are separate sort keys held as decimal, so fractional values are accepted
        /// and two rows may share the same number.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Stt", Description = "Số thứ tự sắp xếp chỉ định")]
        public decimal Stt { get; set; }

        [Display(AutoGenerateField = true, Name = "Mau", Description = "Mẫu")]
        public decimal Mau { get; set; }

        [Display(AutoGenerateField = true, Name = "MaBL", Description = "MaBL")]
        public string MaBL { get; set; }

        [Display(AutoGenerateField = true, Name = "MaLoai", Description = "Mã loại cận lâm sàng")]
        public string MaLoai { get; set; }

        [Display(AutoGenerateField = true, Name = "Kho", Description = "Kho cận lâm sàng")]
        public string Kho { get; set; }

        [Display(AutoGenerateField = true, Name = "TriSoBT", Description = "Trị số bình thường xét nghiệm")]
        public string TriSoBT { get; set; } //Tri so binh thuong

        [Display(AutoGenerateField = true, Name = "KetQua", Description = "Kết quả mặc định xét nghiệm")]
        public string KetQua { get; set; } //Ket qua mac dinh

        /// <summary>
        /// Min and Max are not checked against each other. Both default to 0, so an unset pair
        /// reads as a zero-width range that cannot be told apart from one deliberately set to 0.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Min", Description = "Giá trị nhỏ nhất xét nghiệm")]
        public decimal Min { get; set; }

        [Display(AutoGenerateField = true, Name = "Max", Description = "Giá trị lớn nhất xét nghiệm")]
        public decimal Max { get; set; }

        /// <summary>
        /// The 0/1/2 code in the Description is not enforced; any decimal, including a fractional
        /// value such as 1.5, can be stored.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "GioiTinh", Description = "Sử dụng theo giới tính (0: giành cho nữ, 1: giành cho nam, 2: Sử dụng cả hai)")]
        public decimal GioiTinh { get; set; } //Su dums theo gioi tinh (0: gianhf cho nu,1: danh cho nam,2: su dung ca hai

        /// <summary>
        /// LayBo, KTCao, LDanh, TT37, NuaGia and the other 0/1 flags are decimals too. Code that
        /// tests them should compare with 0 or 1 explicitly rather than assume only those two
        /// values occur.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "LayBo", Description = "Lấy bộ (0: Không, 1:Có)")]
        public decimal LayBo { get; set; }

        [Display(AutoGenerateField = true, Name = "SttXN", Description = "Số thứ tự sắp xếp ở xét nghiệm")]
        public decimal SttXN { get; set; }

        [Display(AutoGenerateField = true, Name = "KTCao", Description = "Kỷ thuật cao (0:Bình thường, 1: Kỷ thuật cao)")]
        public decimal KTCao { get; set; }

        [Display(AutoGenerateField = true, Name = "SLMau", Description = "Số lượng mặc định khi chỉ định")]
        public decimal SLMau { get; set; }

        [Display(AutoGenerateField = true, Name = "GiaVon", Description = "Giá vốn thực hiện")]
        public decimal GiaVon { get; set; }

        [Display(AutoGenerateField = true, Name = "SuDung", Description = "Sử dụng(0:Xóa,1:Sử dụng,2:Ngưng sử dụng)")]
        public decimal SuDung { get; set; }

        [Display(AutoGenerateField = true, Name = "LDanh", Description = "Liên doanh(0:Bình thường,1:Liên doanh)")]
        public decimal LDanh { get; set; } //Liên doanh

        /// <summary>
        /// This percentage is a plain decimal with no range check, so values above 100 or below 0
        /// are accepted.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "PTTraiTuyen", Description = "Phần trăm tính BHYT trả khi trái tuyến")]
        public decimal PTTraiTuyen { get; set; } //tinhys cho bhyt chi tra trai tuyen neu khac 0

        [Display(AutoGenerateField = true, Name = "Type", Description = "Type")]
        public decimal Type { get; set; }

        [Display(AutoGenerateField = true, Name = "MienPhi", Description = "Miễn phí mặc định khi chỉ định")]
        public decimal MienPhi { get; set; }

        [Display(AutoGenerateField = true, Name = "MaCLS2", Description = "Mã cận lâm sàng qui định theo TT14")]
        public string MaCLS2 { get; set; }

        [Display(AutoGenerateField = true, Name = "DongY", Description = "Đông y")]
        public decimal DongY { get; set; } //Đông y

        [Display(AutoGenerateField = true, Name = "MaLoaiPT", Description = "Mã phân loại phẫu thuật, thủ thuật (Phải nằm trong danh mục Phân loại phẫu thuật, thủ thuật)")]
        public string MaLoaiPT { get; set; }

        [Display(AutoGenerateField = true, Name = "VatTu", Description = "Vật tư kèm theo")]
        public decimal VatTu { get; set; }

        [Display(AutoGenerateField = true, Name = "ThucHien", Description = "Thực hiện trên máy (0:Không, được thay đổi số lượng khi chỉ định, 1: Có, không thay đổi số lượng khi chỉ định)")]
        public decimal ThucHien { get; set; }

        [Display(AutoGenerateField = true, Name = "NuaGia", Description = "Nữa giá (0: Bình thường, 1: CLS nữa giá, để lọc lúc chỉ định)")]
        public decimal NuaGia { get; set; }

        [Display(AutoGenerateField = true, Name = "SoNgay", Description = "Số ngày")]
        public decimal SoNgay { get; set; }

        [Display(AutoGenerateField = true, Name = "ChiPhiNT", Description = "Chi phí nội bộ")]
        public decimal ChiPhiNT { get; set; }

        [Display(AutoGenerateField = true, Name = "DichVu", Description = "Dịch vụ")]
        public decimal DichVu { get; set; }

        [Display(AutoGenerateField = true, Name = "STT_BYT", Description = "Số thứ tự BYT qui định")]
        public string STT_BYT { get; set; }

        [Display(AutoGenerateField = true, Name = "ThucHienTay", Description = "Thực hiện tay")]
        public decimal ThucHienTay { get; set; }

        [Display(AutoGenerateField = true, Name = "TenCLS_TT50", Description = "Tên cận lâm sàng theo thông tư 50")]
        public string TenCLS_TT50 { get; set; }

        [Display(AutoGenerateField = true, Name = "MaCLS_BYT", Description = "Mã Cận lâm sàng BYT qui định, dùng đưa lên cổng BHXH")]
        public string MaCLS_BYT { get; set; }

        /// <summary>
        /// Like PTTraiTuyen, TyLe_TT is an unchecked decimal percentage, and nothing here relates
        /// the two.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "TyLe_TT", Description = "Tỷ lệ thanh toán")]
        public decimal TyLe_TT { get; set; } //Phanf trawm thanh toan

        [Display(AutoGenerateField = true, Name = "TenThietBi", Description = "Tên (số hiệu) máy thực hiện")]
        public string TenThietBi { get; set; }

        [Display(AutoGenerateField = true, Name = "TT37", Description = "Thông tư 37 (0: Danh mục thường, 1: Danh mục thuộc TT37)")]
        public decimal TT37 { get; set; } //0: Danh mục thường, 1: Danh mục thuộc TT37

        /// <summary>
        /// The 03 and 07 price sets are separate copies of the GiaBH/GiaDan/GiaDV trio. No property
        /// switches between them or fills them from the base prices, so each must be set on its
        /// own.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "GiaBH03", Description = "Giá BHYT tháng 03")]
        public decimal GiaBH03 { get; set; }

        [Display(AutoGenerateField = true, Name = "GiaDan03", Description = "Giá Dân tháng 03")]
        public decimal GiaDan03 { get; set; }

        [Display(AutoGenerateField = true, Name = "GiaDV03", Description = "Giá Dịch vụ tháng 03")]
        public decimal GiaDV03 { get; set; }

        [Display(AutoGenerateField = true, Name = "GiaBH07", Description = "Giá BHYT tháng 07")]
        public decimal GiaBH07 { get; set; }

        [Display(AutoGenerateField = true, Name = "GiaDan07", Description = "Giá Dân tháng 07")]
        public decimal GiaDan07 { get; set; }

        [Display(AutoGenerateField = true, Name = "GiaDV07", Description = "Giá Dịch vụ tháng 07")]
        public decimal GiaDV07 { get; set; }

        [Display(AutoGenerateField = true, Name = "MaCLS_TT37", Description = "Mã cận lâm sàng TT37 qui định")]
        public string MaCLS_TT37 { get; set; }

        [Display(AutoGenerateField = true, Name = "MaCLS_TD37", Description = "Mã cận lâm sàng danh mục tương đương qui định")]
        public string MaCLS_TD37 { get; set; }

        [Display(AutoGenerateField = true, Name = "MaCK", Description = "Mã chuyên khoa")]
        public string MaCK { get; set; }

        /// <summary>
        /// The three _917 fields are strings, so any format or code list they must follow is left
        /// to the code that fills them.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Quyet_Dinh_917", Description = "Quyết định thực hiện (Qui định theo QĐ917)")]
        public string Quyet_Dinh_917 { get; set; }

        [Display(AutoGenerateField = true, Name = "Cong_Bo_917", Description = "Công bố (Qui định theo QĐ917)")]
        public string Cong_Bo_917 { get; set; }

        [Display(AutoGenerateField = true, Name = "Ma_Gia_917", Description = "Mã giá (Qui định theo QĐ917)")]
        public string Ma_Gia_917 { get; set; }

        /// <summary>
        /// TenCLS is not required to be unique by anything in this class, which is why this note is
        /// the only field that separates rows with the same name.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "DienGiaiCLS", Description = "Ghi chú khi chỉ định, dùng để phân biệt nếu trùng tên")]
        public string DienGiaiCLS { get; set; }

        [Display(AutoGenerateField = true, Name = "TienDM", Description = "Tiền định mức khi ra toa thuốc (nội trú)")]
        public decimal TienDM { get; set; }

        [Display(AutoGenerateField = true, Name = "TenCLS_RutGon", Description = "Tên cận lâm sàng rút gọn")]
        public string TenCLS_RutGon { get; set; }

        /// <summary>
        /// GiaBH_Cu is a separately stored value; changing GiaBH does not move the old price here.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "GiaBH_Cu", Description = "Giá BH cũ")]
        public decimal GiaBH_Cu { get; set; }

        [Display(AutoGenerateField = true, Name = "PLBenh01BV", Description = "Thể hiện tên phân loại bệnh trên phiếu 01")]
        public decimal PLBenh01BV { get; set; }

        /// <summary>
        /// From here on, property names are lowercase while Display Name keeps mixed case (chidinh
        /// vs ChiDinh). Reflection or binding by property name must use the lowercase spelling,
        /// while anything keyed on Display Name sees the mixed-case one.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "ChiDinh", Description = "ChiDinh")]
        public string chidinh { get; set; }

        /// <summary>
        /// The lowercase strings macls_byt and macls_byt_qd7603 written by EDmclsOption_macls_byt
        /// match this property name exactly, but match MaCLS_BYT only when compared without regard
        /// to case.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "MaCLS_BYT_QD7603", Description = "Mã Cận lâm sàng BYT qui định, dùng đưa lên cổng BHXH theo QĐ7603 ")]
        public string macls_byt_qd7603 { get; set; }

        [Display(AutoGenerateField = true, Name = "Ma_Nhom_CV2348", Description = "Mã nhóm chi phí ")]
        public string ma_nhom_cv2348 { get; set; }

        /// <summary>
        /// guith is a string rather than a decimal flag like its neighbours, so its values are free
        /// text and nothing here limits them.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "GuiTH", Description = "Gửi nơi khác thực hiện")]
        public string guith { get; set; }

        /// <summary>
        /// Bắt buộc chọn mã máy
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Batbuoc_Mamay", Description = "Bắt buộc chọn mã máy khi lập phiếu PTTT")]
        public string batbuoc_mamay { get; set; }
    }

    /// <summary>
    /// Unlike ClsDmcls, the Display Name values here are Vietnamese captions rather than the
    /// property names.
    /// </summary>
    public class ClsDmclsDiengiai
    {
        /// <summary>
        /// Declaring this constructor removes the implicit parameterless one, so every instance
        /// needs both values up front. They stay settable afterwards, and null is stored as passed.
        /// </summary>
        public ClsDmclsDiengiai(string pTenCot, string pDienGiai)
        {
            TenCot = pTenCot;
            DienGiai = pDienGiai;
        }

        [Display(AutoGenerateField = true, Name = "Tên trường", Description = "Tên trường")]
        public string TenCot { get; set; }

        [Display(AutoGenerateField = true, Name = "Diễn giải", Description = "Diễn giải")]
        public string DienGiai { get; set; }
    }
}
