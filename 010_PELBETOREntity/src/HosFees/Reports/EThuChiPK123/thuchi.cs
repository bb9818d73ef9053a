/*
 * Defines two report entities: thuchi, one line of a receipt report for a patient item, and
 * hosfess_thuocvat, an editable VAT rate per item with change tracking. thuchi stores raw values
 * filled in by the caller and derives its display figures in getters: pre-VAT unit price and
 * amount, VAT amount, insurance share and patient share. Each figure is recomputed on every read.
 * Display attributes mark which properties appear as generated columns and give their captions.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosFees.Reports.EThuChiPK123
{
    public class thuchi
    {
        public thuchi() { }

        public long Oid { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Mã BN"
            , Description = "Mã bệnh nhân")]
        public string MaBN { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Số ID"
            , Description = "Số ID khám bệnh")]
        public string SoID { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Tên bệnh nhân"
            , Description = "Họ tên bệnh nhân")]
        public string HoTenBN { get; set; }
        [Display(AutoGenerateField = true
            , Name = "G.Tính"
            , Description = "Giới tính")]
        public string GioiTinh { get; set; }
        [Display(AutoGenerateField = true
            , Name = "N.Sinh"
            , Description = "Ngày sinh")]
        public DateTime NgaySinh { get; set; }
        [Display(AutoGenerateField = true
            , Name = "N.Sinh"
            , Description = "Năm sinh")]
        public string NamSinh
        {
            // Derived from NgaySinh on every read; it has no setter, so the year follows any later
            // change to NgaySinh.
            get { return NgaySinh.toStringChuan("yyyy"); }
        }
        public decimal ThucThu { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Ngày CT"
            , Description = "Ngày thu chứng từ")]
        public DateTime NgayCT { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Ngày thu"
            , Description = "Ngày thu chứng từ")]
        public string NgayThu
        {
            get { return NgayCT.toStringChuan("dd/MM/yyyy"); }
        }
        public string SoCT { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Mã HH"
            , Description = "Mã hàng hóa")]
        public string MaHH { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Dịch vụ-Thuốc"
            , Description = "Tên dịch vụ, thuốc")]
        public string TenHH { get; set; }
        [Display(AutoGenerateField = true
            , Name = "ĐVT"
            , Description = "Đơn vị tính")]
        public string DVT { get; set; }
        public decimal GiaVat { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Giá bán"
            , Description = "Giá bán thu tiền bệnh nhân")]
        public decimal GiaBan { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Giá BHYT"
            , Description = "Giá BHYT thanh toán")]
        public decimal GiaBH { get; set; }
        public decimal DTBHYT { get; set; }
        public decimal BHYT { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Số lượng"
            , Description = "Số lượng")]
        public decimal SoLuong { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Thành tiền"
            , Description = "Thành tiền")]
        public decimal ThanhTien { get; set; }
        public string LoaiChiPhi { get; set; }
        public string TenKho { get; set; }
        [Display(AutoGenerateField = true
            , Name = "% VAT"
            , Description = "% VAT")]
        public decimal Vat { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Đ.Giá trước VAT"
            , Description = "Đơn giá trước VAT")]
        public decimal DonGiaTruocVat
        {
            // Backs VAT out of GiaBan: with GiaBan 110 and Vat 10 the divisor is 1.10 and the
            // result is 100. A Vat of -100 makes the divisor zero, and the read throws.
            get { return this.GiaBan / (1.toDecimal() + this.Vat.toDecimal() * 0.01m); }
        }
        [Display(AutoGenerateField = true
            , Name = "Tiền trước VAT"
            , Description = "Tiền trước VAT")]
        public decimal ThanhTienTruocVat
        {
            // Continuing the example, SoLuong 3 gives 300; this uses GiaBan, not ThanhTien, so the
            // two need not match when they differ.
            get { return this.DonGiaTruocVat * this.SoLuong; }
        }
        [Display(AutoGenerateField = true
            , Name = "Tiền VAT"
            , Description = "Tiền VAT")]
        public decimal ThanhTienVat
        {
            // 300 × 10 × 0.01 gives 30, so ThanhTienTruocVat plus ThanhTienVat gives back GiaBan ×
            // SoLuong (330), up to decimal rounding of the division.
            get { return this.ThanhTienTruocVat * this.Vat * 0.01m; }
        }
        [Display(AutoGenerateField = false
            , Name = "Mã NPP"
            , Description = "Mã nhà phân phối")]
        public string MaNPP { get; set; }
        [Display(AutoGenerateField = true
            , Name = "Tên NPP"
            , Description = "Tên nhà phân phối")]
        public string TenNPP { get; set; }
        public decimal PsPtthu { get; set; }
        public decimal ThucThuBH { get; set; }
        public decimal ThucThuTP { get; set; }
        [Display(AutoGenerateField = true
            , Name = "BHYT thanh toán"
            , Description = "BHYT thanh toán")]
        public decimal BHYTThanhToan
        {
            get
            {
                // Insurance pays only when DTBHYT, as text, passes the forceContains check against
                // "12" and BHYT equals 1; every other row returns 0.
                if ("12".forceContains(DTBHYT.toVString())
                    && this.BHYT == 1
                    )
                {
                    // A positive ThucThuBH takes the PsPtthu percentage off the insured amount:
                    // GiaBH 200, SoLuong 2 and PsPtthu 20 give 200 × 2 × 80 × 0.01 = 320.
                    // Otherwise the full 400 is covered.
                    if (ThucThuBH > 0m)
                        return this.GiaBH.toDecimal() * this.SoLuong.toDecimal() * (100.toDecimal() - this.PsPtthu.toDecimal()) * 0.01m;
                    else
                        return this.GiaBH * this.SoLuong;
                }
                else
                {
                    return 0;
                }
            }

        }
        [Display(AutoGenerateField = true
            , Name = "BN thanh toán"
            , Description = "Bệnh nhân thanh toán")]
        public decimal BNThanhToan
        {
            // Not clamped at zero: ThanhTien 300 with BHYTThanhToan 320 gives -20.
            get { return this.ThanhTien - this.BHYTThanhToan; }
        }
    }

    /// <summary>
    /// Keeps one VAT rate per item code; its setters raise IsChanged only when a value actually
    /// differs, and IsDeleted is a plain flag that the caller sets.
    /// </summary>
    [Category("current")]
    public class hosfess_thuocvat
    {
        public hosfess_thuocvat() { }

        private bool _IsChanged = false;
        private bool _IsDeleted = false;
        private string _MaHH = "";
        private decimal _Vat = 0;

        [Display(AutoGenerateField = false)]
        public bool IsChanged
        {
            get { return _IsChanged; }
            set { _IsChanged = value; }
        }
        [Display(AutoGenerateField = false)]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        [Key]
        [Display(AutoGenerateField = true, Name = "Mã hàng hóa", Description = "Mã hàng hóa", GroupName = "varchar(20)")]
        [StringLength(20)]
        public string MaHH
        {
            get { return _MaHH; }
            // The |= makes IsChanged sticky: assigning the same value leaves it unchanged, and
            // once set it stays true until the IsChanged setter clears it.
            set { _IsChanged |= _MaHH != value; _MaHH = value; }
        }

        /// <summary>
        /// GroupName carries the column type text numeric(5,2), the same way MaHH carries
        /// varchar(20).
        /// </summary>
        [Display(AutoGenerateField = true, Name = "VAT", Description = "%VAT", GroupName = "numeric(5,2)")]
        public decimal Vat
        {
            get { return _Vat; }
            set { _IsChanged |= _Vat != value; _Vat = value; }
        }
    }
}
