/*
 * Describes one row of a receipt, issue and stock-balance report per item. The columns ending in
 * SL hold quantities and those ending in TT hold values, each split by movement kind. Every amount
 * is a non-nullable decimal, so a movement that never occurred reads as 0. Only three members are
 * computed: total receipts and usable stock, both added up from the receipt columns on each read.
 */
namespace PELBETOR.Entity.HosMed.Reports.xuatnhapton {
    public class XuatNhapTon_IE {
        public XuatNhapTon_IE() {
        }
        public string MaLoai { get; set; }
        public string Kho { get; set; }
        public string MaHH { get; set; }
        public string TenHH { get; set; }
        public string GhiChu { get; set; }
        public string TenHC { get; set; }
        public string DVT { get; set; }
        public string KhoQL { get; set; }
        public decimal GiaVat { get; set; }
        public string NoiNgoai { get; set; }
        public string MaHHThau { get; set; }
        public string STT_BYT { get; set; }
        public string TenHH_BYT { get; set; }
        public string Visa { get; set; }
        /// <summary>
        /// Here the virtual-goods marker is already a bool. It is not a number compared with 1.
        /// </summary>
        public bool Ao { get; set; }
        public string TenLoaiKho { get; set; }
        public string KhoThuoc { get; set; }
        public string TenNhom { get; set; }
        public string TenKho { get; set; }
        public string TenQG { get; set; }
        public string TenNPP { get; set; }
        public decimal BHYT { get; set; }
        public string MaNPP { get; set; }
        public string NhaSX { get; set; }
        /// <summary>
        /// Opening stock. It is the starting term of both usable-stock sums below.
        /// </summary>
        public decimal TonDauSL { get; set; }
        public decimal TonDauTT { get; set; }
        public decimal NhapHDSL { get; set; }
        public decimal NhapHDTT { get; set; }
        public decimal NhapKTSL { get; set; }
        public decimal NhapKTTT { get; set; }
        public decimal NhapNB { get; set; }
        public decimal NhapNBTT { get; set; }
        /// <summary>
        /// These are stored values as supplied, and none of the getters below reads them.
        /// </summary>
        public decimal TTTongNhap { get; set; }
        public decimal TTTongNhapSP { get; set; }
        public decimal XuatKB { get; set; }
        public decimal XuatKBTT { get; set; }
        public decimal XuatKL { get; set; }
        public decimal XuatKP { get; set; }
        public decimal XuatKH { get; set; }
        public decimal XuatKHTT { get; set; }
        public decimal XuatNB { get; set; }
        public decimal TraHangSL { get; set; }
        public decimal TraHangTT { get; set; }
        public decimal TTTraHang { get; set; }
        public decimal ThanhLySL { get; set; }
        public decimal ThanhLyTT { get; set; }
        public decimal TTThanhLy { get; set; }
        public decimal TongXuatSL_NHT { get; set; }
        public decimal TongXuatSL { get; set; }
        public decimal TongXuatTT { get; set; }
        public decimal TongXuatTT1 { get; set; }
        public decimal TTTongXuat { get; set; }
        public decimal TonCuoiSL { get; set; }
        public decimal TonCuoiTT { get; set; }
        public decimal TTTonCuoi { get; set; }
        public decimal Thua { get; set; }
        public decimal TTThua { get; set; }
        public decimal Thieu { get; set; }
        public decimal TTThieu { get; set; }
        public string HamLuong { get; set; }
        /// <summary>
        /// Adds the three receipt quantities. For example, 10 + 2 + 3 gives 15.
        /// </summary>
        public decimal TongNhapSL {
            get {
                return this.NhapHDSL + this.NhapKTSL + this.NhapNB;
            }
        }
        /// <summary>
        /// Usable in the period: opening stock plus the receipts of TongNhapSL, in quantity and in value.
        /// </summary>
        public decimal NhapVaTonDauSL {
            // Continuing the example, an opening stock of 5 plus receipts of 15 gives 20 available
            // units.
            get {
                return this.TonDauSL + this.TongNhapSL;
            }
        }
        public decimal NhapVaTonDauTT {
            get {
                // Sums the value columns directly rather than going through TongNhapSL, so it
                // stays correct only while both getters list the same receipt kinds. For example,
                // 100 + 200 + 40 + 60 gives 400.
                return this.TonDauTT + this.NhapHDTT + this.NhapKTTT + this.NhapNBTT;
            }
        }
        public string MaCSKCB { get; set; }
        public decimal XuatTX { get; set; }
        public decimal XuatTXTT { get; set; }
    }
}
