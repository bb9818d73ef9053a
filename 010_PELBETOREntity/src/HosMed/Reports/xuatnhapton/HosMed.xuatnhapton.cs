/*
 * Holds one item's stock-movement row for two report datasets, XNT and XNTBTE, computing the
 * movement figures on read from lists of PSHDXN_IEV2 rows. Callers fill the stored TK_* stock
 * fields, the descriptive THUOC_* strings and every lst* list. Each HD_N_* and HD_X_* property
 * then sums SoLuong and ThanhTien over its lists. The XNT_* and XNTBTE_* properties combine those
 * sums into totals, remainders and closing stock. A private mode switch decides whether the
 * HD_X_TraNhaCungCap and HD_X_HuHong amounts stay in the XNT outgoing total, and a cache of those
 * two sums is the only state kept between reads.
 */
using System.Collections.Generic;
using System.Linq;
using PELBETOR.Common;
namespace PELBETOR.Entity.HosMed.Reports.xuatnhapton
{
    public class XuatNhapTon_IEV2
    {
        /// <summary>
        /// Two modes for the XNT outgoing total: CO_TRAHANGvTHANHLY keeps the HD_X_TraNhaCungCap
        /// and HD_X_HuHong amounts inside it, and KHONG_TRAHANGvTHANHLY takes them out (see
        /// XNT_Xuat_TongCong_SL).
        /// </summary>
        private enum NXT_TONGXUAT
        {
            KHONG_TRAHANGvTHANHLY,
            CO_TRAHANGvTHANHLY
        }
        /// <summary>
        /// Raw mode value. Because it is private, only code inside this class can set it, and the
        /// constructor leaves it null.
        /// </summary>
        private string SYS_nxt_tongxuat { get; set; }
        /// <summary>
        /// Only the exact string "1" selects CO_TRAHANGvTHANHLY; null, empty or any other value
        /// falls back to KHONG_TRAHANGvTHANHLY. The XNT outgoing-total, XuatKhac and TonCuoi
        /// getters read this to pick their branch.
        /// </summary>
        private NXT_TONGXUAT SYS_XNT_TongXuat
        {
            get
            {
                if (SYS_nxt_tongxuat == "1")
                    return NXT_TONGXUAT.CO_TRAHANGvTHANHLY;
                return NXT_TONGXUAT.KHONG_TRAHANGvTHANHLY;
            }
        }
        /// <summary>
        /// -1 marks the value as not yet computed. The getter fills it on first read and returns
        /// the stored value afterwards, so lstHD_X_TraNhaCungCap, lstHD_X_KhoLeVeKhoChan,
        /// lstHD_X_TuTrucVeKho and lstHD_X_HuHong must be complete before the first KHONG-mode XNT
        /// figure is read; later edits to those lists are not picked up here.
        /// </summary>
        private decimal _SUMTraHangvThanhLy_SL = -1;
        /// <summary>
        /// Sum of HD_X_TraNhaCungCap_SL (itself three lists) and HD_X_HuHong_SL. In KHONG mode it
        /// is used to take these rows out of, or add them back into, the XNT figures. Example: 4 +
        /// 1 gives 5, which is stored and reused on every later read.
        /// </summary>
        private decimal SUMTraHangvThanhLy_SL
        {
            get
            {
                if (_SUMTraHangvThanhLy_SL==-1)
                {
                    _SUMTraHangvThanhLy_SL=HD_X_TraNhaCungCap_SL+HD_X_HuHong_SL;
                }
                return _SUMTraHangvThanhLy_SL;
            }
        }
        /// <summary>
        /// Same caching as _SUMTraHangvThanhLy_SL, but for amounts: -1 until the first read, then
        /// fixed.
        /// </summary>
        private decimal _SUMTraHangvThanhLy_TT = -1;
        /// <summary>
        /// Amount counterpart: HD_X_TraNhaCungCap_TT plus HD_X_HuHong_TT, built from the rows'
        /// ThanhTien.
        /// </summary>
        private decimal SUMTraHangvThanhLy_TT
        {
            get
            {
                if (_SUMTraHangvThanhLy_TT==-1)
                {
                    _SUMTraHangvThanhLy_TT=HD_X_TraNhaCungCap_TT+HD_X_HuHong_TT;
                }
                return _SUMTraHangvThanhLy_TT;
            }
        }

        /// <summary>
        /// Leaves every list null. Each lst* property must be assigned before any getter that sums
        /// it is read, because Enumerable.Sum throws ArgumentNullException on a null source.
        /// </summary>
        public XuatNhapTon_IEV2()
        {
        }
        /// <summary>
        /// Ma hang hoa
        /// </summary>
        public string MaHH { get; set; }

        /// <summary>
        /// Gia von
        /// </summary>
        public decimal TK_GiaVat { get; set; }
        /// <summary>
        /// Gia xuat
        /// </summary>
        public decimal TK_GiaXuat { get; set; }
        /// <summary>
        /// ton dau
        /// </summary>
        public decimal TK_TonDau_SL { get; set; }
        /// <summary>
        /// ton dau
        /// </summary>
        public decimal TK_TonDau_CalTT
        {
            get
            {
                // Opening value priced at TK_GiaVat rather than read from data: 12 units at 5,000
                // give 60,000.
                return TK_TonDau_SL * TK_GiaVat;
            }
        }
        /// <summary>
        /// nhap
        /// </summary>
        public decimal TK_Nhap { get; set; }
        /// <summary>
        /// xuat
        /// </summary>
        public decimal TK_Xuat { get; set; }

        /// <summary>
        /// ton cuoi
        /// </summary>
        public decimal TK_TonCuoi_SL { get; set; }
        /// <summary>
        /// ton cuoi
        /// </summary>
        public decimal TK_TonCuoi_CalTT
        {
            get
            {
                // Stored closing quantity priced at TK_GiaVat, independent of the row lists.
                return TK_TonCuoi_SL * TK_GiaVat;
            }
        }

        public decimal TK_TonTT { get; set; }
        public string TK_HanDung { get; set; }
        /// <summary>
        /// Values row last nhap
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_N_HoaDon { get; set; }
        /// <summary>
        /// Merges lstHD_N_HoaDon, lstHD_N_HoaDonKhoLe and lstHD_N_HoaDonTuTru, so all three must be
        /// non-null; 20 + 5 + 3 units give 28.
        /// </summary>
        public decimal HD_N_HoaDon_SL { get { return lstHD_N_HoaDon.Sum(x => x.SoLuong) + lstHD_N_HoaDonKhoLe.Sum(x => x.SoLuong) + lstHD_N_HoaDonTuTru.Sum(x => x.SoLuong); } }
        /// <summary>
        /// Amount taken from the rows' own ThanhTien, so it differs from HD_N_HoaDon_CalTT whenever
        /// row prices differ from TK_GiaVat.
        /// </summary>
        public decimal HD_N_HoaDon_TT { get { return lstHD_N_HoaDon.Sum(x => x.ThanhTien) + lstHD_N_HoaDonKhoLe.Sum(x => x.ThanhTien) + lstHD_N_HoaDonTuTru.Sum(x => x.ThanhTien); } }
        /// <summary>
        /// Quantity times TK_GiaVat. Each HD_N and HD_X _CalTT property follows this pattern: 28
        /// units at 5,000 give 140,000.
        /// </summary>
        public decimal HD_N_HoaDon_CalTT { get { return HD_N_HoaDon_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last nhap
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_N_KhoaPhongTra { get; set; }
        /// <summary>
        /// Single-list group. The _SL, _TT and _CalTT trio repeats for each later lst* list, and
        /// each getter re-sums its list on every read.
        /// </summary>
        public decimal HD_N_KhoaPhongTra_SL { get { return lstHD_N_KhoaPhongTra.Sum(x => x.SoLuong); } }
        public decimal HD_N_KhoaPhongTra_TT { get { return lstHD_N_KhoaPhongTra.Sum(x => x.ThanhTien); } }
        public decimal HD_N_KhoaPhongTra_CalTT { get { return HD_N_KhoaPhongTra_SL * TK_GiaVat; } }

        /// <summary>
        /// Values row last nhap
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_N_TramXaTra { get; set; }
        public decimal HD_N_TramXaTra_SL { get { return lstHD_N_TramXaTra.Sum(x => x.SoLuong); } }
        public decimal HD_N_TramXaTra_TT { get { return lstHD_N_TramXaTra.Sum(x => x.ThanhTien); } }
        public decimal HD_N_TramXaTra_CalTT { get { return HD_N_TramXaTra_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last nhap
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_N_KhoLeDieuVe { get; set; }
        public decimal HD_N_KhoLeDieuVe_SL { get { return lstHD_N_KhoLeDieuVe.Sum(x => x.SoLuong); } }
        public decimal HD_N_KhoLeDieuVe_TT { get { return lstHD_N_KhoLeDieuVe.Sum(x => x.ThanhTien); } }
        public decimal HD_N_KhoLeDieuVe_CalTT { get { return HD_N_KhoLeDieuVe_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last nhap
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_N_TuTruDieuVe { get; set; }
        public decimal HD_N_TuTruDieuVe_SL { get { return lstHD_N_TuTruDieuVe.Sum(x => x.SoLuong); } }
        public decimal HD_N_TuTruDieuVe_TT { get { return lstHD_N_TuTruDieuVe.Sum(x => x.ThanhTien); } }
        public decimal HD_N_TuTruDieuVe_CalTT { get { return HD_N_TuTruDieuVe_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last nhap
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_N_KhoaCLSDieuVe { get; set; }
        public decimal HD_N_KhoaCLSDieuVe_SL { get { return lstHD_N_KhoaCLSDieuVe.Sum(x => x.SoLuong); } }
        public decimal HD_N_KhoaCLSDieuVe_TT { get { return lstHD_N_KhoaCLSDieuVe.Sum(x => x.ThanhTien); } }
        public decimal HD_N_KhoaCLSDieuVe_CalTT { get { return HD_N_KhoaCLSDieuVe_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last nhap
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_N_NoiBo { get; set; }
        public decimal HD_N_NoiBo_SL { get { return lstHD_N_NoiBo.Sum(x => x.SoLuong); } }
        public decimal HD_N_NoiBo_TT { get { return lstHD_N_NoiBo.Sum(x => x.ThanhTien); } }
        public decimal HD_N_NoiBo_CalTT { get { return HD_N_NoiBo_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last nhap
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_N_BenhNhanTraKho { get; set; }
        public decimal HD_N_BenhNhanTraKho_SL { get { return lstHD_N_BenhNhanTraKho.Sum(x => x.SoLuong); } }
        public decimal HD_N_BenhNhanTraKho_TT { get { return lstHD_N_BenhNhanTraKho.Sum(x => x.ThanhTien); } }
        public decimal HD_N_BenhNhanTraKho_CalTT { get { return HD_N_BenhNhanTraKho_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last nhap
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_N_BenhNhanTraTuTruc { get; set; }
        public decimal HD_N_BenhNhanTraTuTruc_SL { get { return lstHD_N_BenhNhanTraTuTruc.Sum(x => x.SoLuong); } }
        public decimal HD_N_BenhNhanTraTuTruc_TT { get { return lstHD_N_BenhNhanTraTuTruc.Sum(x => x.ThanhTien); } }
        public decimal HD_N_BenhNhanTraTuTruc_CalTT { get { return HD_N_BenhNhanTraTuTruc_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last nhap
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_N_BenhNhanTraToaMo { get; set; }
        public decimal HD_N_BenhNhanTraToaMo_SL { get { return lstHD_N_BenhNhanTraToaMo.Sum(x => x.SoLuong); } }
        public decimal HD_N_BenhNhanTraToaMo_TT { get { return lstHD_N_BenhNhanTraToaMo.Sum(x => x.ThanhTien); } }
        public decimal HD_N_BenhNhanTraToaMo_CalTT { get { return HD_N_BenhNhanTraToaMo_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last xuat
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_X_KhoLe { get; set; }
        public decimal HD_X_KhoLe_SL { get { return lstHD_X_KhoLe.Sum(x => x.SoLuong); } }
        public decimal HD_X_KhoLe_TT { get { return lstHD_X_KhoLe.Sum(x => x.ThanhTien); } }
        public decimal HD_X_KhoLe_CalTT { get { return HD_X_KhoLe_SL * TK_GiaVat; } }

        /// <summary>
        /// Values row last xuat
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_X_TuTruc { get; set; }
        public decimal HD_X_TuTruc_SL { get { return lstHD_X_TuTruc.Sum(x => x.SoLuong); } }
        public decimal HD_X_TuTruc_TT { get { return lstHD_X_TuTruc.Sum(x => x.ThanhTien); } }
        public decimal HD_X_TuTruc_CalTT { get { return HD_X_TuTruc_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last xuat
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_X_KhoaPhong { get; set; }
        public decimal HD_X_KhoaPhong_SL
        {
            get { return lstHD_X_KhoaPhong.Sum(x => x.SoLuong); }
        }
        public decimal HD_X_KhoaPhong_TT { get { return lstHD_X_KhoaPhong.Sum(x => x.ThanhTien); } }
        public decimal HD_X_KhoaPhong_CalTT
        {
            get { return HD_X_KhoaPhong_SL * TK_GiaVat; }
        }

        /// <summary>
        /// Values row last xuat
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_X_TramXa { get; set; }
        public decimal HD_X_TramXa_SL { get { return lstHD_X_TramXa.Sum(x => x.SoLuong); } }
        public decimal HD_X_TramXa_TT { get { return lstHD_X_TramXa.Sum(x => x.ThanhTien); } }
        public decimal HD_X_TramXa_CalTT { get { return HD_X_TramXa_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last xuat
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_X_TraNhaCungCap { get; set; }
        /// <summary>
        /// Besides lstHD_X_TraNhaCungCap, this also counts lstHD_X_KhoLeVeKhoChan and
        /// lstHD_X_TuTrucVeKho. Every figure built on it, including SUMTraHangvThanhLy_SL and
        /// XNTBTE_Xuat_CLS_Khac_SL, therefore carries all three lists.
        /// </summary>
        public decimal HD_X_TraNhaCungCap_SL { get { return lstHD_X_TraNhaCungCap.Sum(x => x.SoLuong) + lstHD_X_KhoLeVeKhoChan.Sum(x => x.SoLuong) + lstHD_X_TuTrucVeKho.Sum(x => x.SoLuong); } }
        public decimal HD_X_TraNhaCungCap_TT
        {
            // Amount over the same three lists as the quantity above.
            get { return lstHD_X_TraNhaCungCap.Sum(x => x.ThanhTien) + lstHD_X_KhoLeVeKhoChan.Sum(x => x.ThanhTien) + lstHD_X_TuTrucVeKho.Sum(x => x.ThanhTien); }
        }
        public decimal HD_X_TraNhaCungCap_CalTT
        {
            get { return HD_X_TraNhaCungCap_SL * TK_GiaVat; }
        }
        /// <summary>
        /// Values row last xuat
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_X_HuHong { get; set; }
        /// <summary>
        /// Combined with HD_X_TraNhaCungCap_SL into SUMTraHangvThanhLy_SL, and reported on its own
        /// under both the NoiNgoai and CLS breakdowns.
        /// </summary>
        public decimal HD_X_HuHong_SL { get { return lstHD_X_HuHong.Sum(x => x.SoLuong); } }
        public decimal HD_X_HuHong_TT { get { return lstHD_X_HuHong.Sum(x => x.ThanhTien); } }
        public decimal HD_X_HuHong_CalTT { get { return HD_X_HuHong_SL * TK_GiaVat; } }

        /// <summary>
        /// Values row last xuat
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_X_Khac { get; set; }
        public decimal HD_X_Khac_SL { get { return lstHD_X_Khac.Sum(x => x.SoLuong); } }
        public decimal HD_X_Khac_TT { get { return lstHD_X_Khac.Sum(x => x.ThanhTien); } }
        public decimal HD_X_Khac_CalTT { get { return HD_X_Khac_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last xuat
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_X_BanLe { get; set; }
        public decimal HD_X_BanLe_SL { get { return lstHD_X_BanLe.Sum(x => x.SoLuong); } }
        public decimal HD_X_BanLe_TT { get { return lstHD_X_BanLe.Sum(x => x.ThanhTien); } }
        public decimal HD_X_BanLe_CalTT { get { return HD_X_BanLe_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last xuat
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_X_NoiBo { get; set; }
        public decimal HD_X_NoiBo_SL { get { return lstHD_X_NoiBo.Sum(x => x.SoLuong); } }
        public decimal HD_X_NoiBo_TT { get { return lstHD_X_NoiBo.Sum(x => x.ThanhTien); } }
        public decimal HD_X_NoiBo_CalTT { get { return HD_X_NoiBo_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last xuat
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_X_BenhNhanNoiTru { get; set; }
        public decimal HD_X_BenhNhanNoiTru_SL { get { return lstHD_X_BenhNhanNoiTru.Sum(x => x.SoLuong); } }
        public decimal HD_X_BenhNhanNoiTru_TT { get { return lstHD_X_BenhNhanNoiTru.Sum(x => x.ThanhTien); } }
        public decimal HD_X_BenhNhanNoiTru_CalTT { get { return HD_X_BenhNhanNoiTru_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last xuat
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_X_BenhNhanNgoaiTru { get; set; }
        public decimal HD_X_BenhNhanNgoaiTru_SL { get { return lstHD_X_BenhNhanNgoaiTru.Sum(x => x.SoLuong); } }
        public decimal HD_X_BenhNhanNgoaiTru_TT { get { return lstHD_X_BenhNhanNgoaiTru.Sum(x => x.ThanhTien); } }
        public decimal HD_X_BenhNhanNgoaiTru_CalTT { get { return HD_X_BenhNhanNgoaiTru_SL * TK_GiaVat; } }
        /// <summary>
        /// Values row last HD_N.KhoLe
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_N_HoaDonKhoLe { get; set; }

        /// <summary>
        /// Values row last HD_N.TuTruc
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_N_HoaDonTuTru { get; set; }

        /// <summary>
        /// Values row last HD_X.KhoLe Tra Kho chan
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_X_KhoLeVeKhoChan { get; set; }
        /// <summary>
        /// Values row last HD_X.TuTruc tra kho
        /// </summary>
        public List<PSHDXN_IEV2> lstHD_X_TuTrucVeKho { get ; set; }
        /// <summary>
        /// Ten hoa chat
        /// </summary>
        public string THUOC_TenHH { get; set; }
        public string THUOC_TenHC { get; set; }
        public string THUOC_HamLuong { get; set; }
        public string THUOC_DVT { get; set; }
        public string THUOC_GhiChu { get; set; }
        public string THUOC_STT_BYT { get; set; }
        public string THUOC_Ten_BYT { get; set; }
        public string THUOC_MaHH_BYT { get; set; }
        public string THUOC_SoDK { get; set; }
        public string THUOC_MaCSKCB { get; set; }
        /// <summary>
        /// Thuoc noi tru không sử dụng kê thuoc ngoài tru ==
        /// </summary>
        public string THUOC_Ao { get; set; }
        /// <summary>
        /// False when toVString of THUOC_Ao yields "0" or an empty string; true for anything else.
        /// </summary>
        public bool THUOC_bAo { get { return (THUOC_Ao.toVString() == "0" || THUOC_Ao.toVString() == "") ? false : true; } }
        public string THUOC_Kho { get; set; }

        public string THUOC_KhoQL { get; set; }
        /// <summary>
        /// Nha san xuat = CongTy_DDK
        /// </summary>
        public string THUOC_NhaSX { get; set; }
        /// <summary>
        /// nuoc san xuat = NuocSX
        /// </summary>
        public string THUOC_NuocSX { get; set; }
        /// <summary>
        /// NhaSX2 = CongTy_DDK2
        /// </summary>
        public string THUOC_TenNoiNgoai { get; set; }
        /// <summary>
        /// NuocSX2 = NuocSX2
        /// </summary>
        public string THUOC_NoiNgoai { get; set; }
        public string THUOC_TenKho { get; set; }
        public string THUOC_TenKhoQL { get; set; }

        /// <summary>
        /// nhom duoc
        /// </summary>
        public string THUOC_TenNhom { get; set; }
        public string THUOC_MaNhom { get; set; }
        public string THUOC_TenNhaPP { get; set; }

        public string THUOC_MaHHThau { get; set; }
        public string THUOC_Ma_Hoat_Chat { get; set; }
        public string THUOC_MaLoai { get; set; }

        public string THUOC_NghienHT { get; set; }
        public decimal THUOC_BHYT { get; set; }
        /// <summary>
        /// Only a THUOC_BHYT of exactly 1 gives the first label; 0, 2 or any other value gives the
        /// second.
        /// </summary>
        public string THUOC_BHYTDienGiai { get { return (THUOC_BHYT==1) ? "BHYT Thanh toán" : "BHYT không thanh"; } }



        #region  Dataset XXUATNHAPTON

        /// <summary>
        /// Pass-throughs of the stored stock fields under the XNT names. XNT_TonDau_TT is the
        /// TK_GiaVat-priced opening value, not a stored amount.
        /// </summary>
        public decimal XNT_GiaVat { get { return TK_GiaVat; } }
        public decimal XNT_TonDau_SL { get { return TK_TonDau_SL; } }
        public decimal XNT_TonDau_TT { get { return TK_TonDau_CalTT; } }
        /// <summary>
        /// Incoming total over the ten HD_N groups, combined by toSUMDecimal. The mode switch does
        /// not affect it.
        /// </summary>
        public decimal XNT_Nhap_TongCong_SL { get { return new decimal[] { HD_N_HoaDon_SL, HD_N_KhoaPhongTra_SL, HD_N_TramXaTra_SL, HD_N_KhoLeDieuVe_SL, HD_N_TuTruDieuVe_SL, HD_N_KhoaCLSDieuVe_SL, HD_N_NoiBo_SL, HD_N_BenhNhanTraKho_SL, HD_N_BenhNhanTraTuTruc_SL, HD_N_BenhNhanTraToaMo_SL }.toSUMDecimal(); } }
        public decimal XNT_Nhap_TongCong_TT { get { return new decimal[] { HD_N_HoaDon_TT, HD_N_KhoaPhongTra_TT, HD_N_TramXaTra_TT, HD_N_KhoLeDieuVe_TT, HD_N_TuTruDieuVe_TT, HD_N_KhoaCLSDieuVe_TT, HD_N_NoiBo_TT, HD_N_BenhNhanTraKho_TT, HD_N_BenhNhanTraTuTruc_TT, HD_N_BenhNhanTraToaMo_TT }.toSUMDecimal(); } }
        /// <summary>
        /// Priced at XNT_GiaVat, which returns TK_GiaVat.
        /// </summary>
        public decimal XNT_Nhap_TongCong_CalTT { get { return XNT_GiaVat * XNT_Nhap_TongCong_SL; } }

        #region Nhap
        public decimal XNT_Nhap_HoaDon_SL { get { return HD_N_HoaDon_SL; } }
        public decimal XNT_Nhap_HoaDon_TT { get { return HD_N_HoaDon_TT; } }
        public decimal XNT_Nhap_HoaDon_CalTT { get { return XNT_GiaVat * XNT_Nhap_HoaDon_SL; } }

        public decimal XNT_Nhap_NoiBo_SL { get { return HD_N_NoiBo_SL; } }
        public decimal XNT_Nhap_NoiBo_TT { get { return HD_N_NoiBo_TT; } }
        public decimal XNT_Nhap_NoiBo_CalTT { get { return XNT_GiaVat * XNT_Nhap_NoiBo_SL; } }

        /// <summary>
        /// Incoming total with HoaDon and NoiBo taken out: total 50, HoaDon 40 and NoiBo 3 give 7.
        /// </summary>
        public decimal XNT_Nhap_KhachTra_SL { get { return XNT_Nhap_TongCong_SL - XNT_Nhap_HoaDon_SL - XNT_Nhap_NoiBo_SL; } }
        /// <summary>
        /// Built from ThanhTien-based totals, so it need not equal XNT_Nhap_KhachTra_CalTT.
        /// </summary>
        public decimal XNT_Nhap_KhachTra_TT { get { return XNT_Nhap_TongCong_TT - XNT_Nhap_HoaDon_TT - XNT_Nhap_NoiBo_TT; } }
        public decimal XNT_Nhap_KhachTra_CalTT { get { return XNT_Nhap_KhachTra_SL * XNT_GiaVat; } }
        #endregion Nhap

        #region Xuat
        public decimal XNT_Xuat_TongCong_SL
        {
            get
            {
                // Raw outgoing figure over eleven HD_X groups, including HD_X_TramXa_SL, which
                // XNTBTE_Xuat_TaiBenhVien_SL leaves out.
                decimal rtn = new decimal[] { HD_X_KhoLe_SL, HD_X_TuTruc_SL, HD_X_KhoaPhong_SL, HD_X_TramXa_SL, HD_X_TraNhaCungCap_SL, HD_X_HuHong_SL, HD_X_Khac_SL, HD_X_BanLe_SL, HD_X_NoiBo_SL, HD_X_BenhNhanNoiTru_SL, HD_X_BenhNhanNgoaiTru_SL }.toSUMDecimal();
                // CO mode keeps the HD_X_TraNhaCungCap and HD_X_HuHong quantities in the total;
                // the other mode subtracts the cached SUMTraHangvThanhLy_SL. Example: rtn 30 with
                // 4 + 1 of those gives 30 in CO mode and 25 otherwise.
                if (SYS_XNT_TongXuat == NXT_TONGXUAT.CO_TRAHANGvTHANHLY) {
                    return rtn;
                }
                return rtn - SUMTraHangvThanhLy_SL;
            }
        }
        public decimal XNT_Xuat_TongCong_TT
        {
            get {
                // Same mode rule applied to amounts, subtracting SUMTraHangvThanhLy_TT outside CO
                // mode.
                decimal rtn = new decimal[] { HD_X_KhoLe_TT, HD_X_TuTruc_TT, HD_X_KhoaPhong_TT, HD_X_TramXa_TT, HD_X_TraNhaCungCap_TT, HD_X_HuHong_TT, HD_X_Khac_TT, HD_X_BanLe_TT, HD_X_NoiBo_TT, HD_X_BenhNhanNoiTru_TT, HD_X_BenhNhanNgoaiTru_TT }.toSUMDecimal();
                if (SYS_XNT_TongXuat == NXT_TONGXUAT.CO_TRAHANGvTHANHLY) {
                    return rtn;
                }
                return rtn - SUMTraHangvThanhLy_TT;
            }
        }
        /// <summary>
        /// Prices the mode-adjusted quantity, so in KHONG mode the HD_X_TraNhaCungCap and
        /// HD_X_HuHong units are not valued here.
        /// </summary>
        public decimal XNT_Xuat_TongCong_CalTT { get { return XNT_Xuat_TongCong_SL * TK_GiaVat; } }

        #region Xuat KCB

        public decimal XNT_Xuat_KCB_NGOAITRU_SL { get { return HD_X_BenhNhanNgoaiTru_SL; } }
        public decimal XNT_Xuat_KCB_NGOAITRU_TT { get { return HD_X_BenhNhanNgoaiTru_TT; } }
        public decimal XNT_Xuat_KCB_NGOAITRU_CalTT { get { return XNT_GiaVat * HD_X_BenhNhanNgoaiTru_SL; } }

        public decimal XNT_Xuat_KCB_NOITRU_SL { get { return HD_X_BenhNhanNoiTru_SL; } }
        public decimal XNT_Xuat_KCB_NOITRU_TT { get { return HD_X_BenhNhanNoiTru_TT; } }
        public decimal XNT_Xuat_KCB_NOITRU_CalTT { get { return XNT_GiaVat * HD_X_BenhNhanNoiTru_SL; } }

        /// <summary>
        /// Adds the NGOAITRU and NOITRU figures to HD_X_BanLe_SL. BanLe is therefore counted inside
        /// KCB, and is removed with it in XNT_Xuat_XuatKhac_SL.
        /// </summary>
        public decimal XNT_Xuat_KCB_SL { get { return XNT_Xuat_KCB_NGOAITRU_SL + XNT_Xuat_KCB_NOITRU_SL + HD_X_BanLe_SL; } }
        public decimal XNT_Xuat_KCB_TT { get { return XNT_Xuat_KCB_NGOAITRU_TT + XNT_Xuat_KCB_NOITRU_TT + HD_X_BanLe_TT; } }
        public decimal XNT_Xuat_KCB_CalTT { get { return XNT_GiaVat * XNT_Xuat_KCB_SL; } }

        #endregion Xuat KCB
        /// <summary>
        /// Single-group pass-throughs. Each _TT returns the rows' ThanhTien sum, and each _CalTT
        /// reprices the quantity at XNT_GiaVat.
        /// </summary>
        public decimal XNT_Xuat_KhoLe_SL { get { return HD_X_KhoLe_SL; } }
        public decimal XNT_Xuat_KhoLe_TT { get { return HD_X_KhoLe_TT; } }
        public decimal XNT_Xuat_KhoLe_CalTT { get { return XNT_GiaVat * XNT_Xuat_KhoLe_SL; } }

        public decimal XNT_Xuat_KhoaPhong_SL { get { return HD_X_KhoaPhong_SL; } }
        public decimal XNT_Xuat_KhoaPhong_TT { get { return HD_X_KhoaPhong_TT; } }
        public decimal XNT_Xuat_KhoaPhong_CalTT { get { return XNT_GiaVat * XNT_Xuat_KhoaPhong_SL; } }

        public decimal XNT_Xuat_NoiBo_SL { get { return HD_X_NoiBo_SL; } }
        public decimal XNT_Xuat_NoiBo_TT { get { return HD_X_NoiBo_TT; } }
        public decimal XNT_Xuat_NoiBo_CalTT { get { return XNT_GiaVat * XNT_Xuat_NoiBo_SL; } }

        public decimal XNT_Xuat_TraNhaCungCap_SL { get { return HD_X_TraNhaCungCap_SL; } }
        public decimal XNT_Xuat_TraNhaCungCap_TT { get { return HD_X_TraNhaCungCap_TT; } }
        public decimal XNT_Xuat_TraNhaCungCap_CalTT { get { return XNT_GiaVat * XNT_Xuat_TraNhaCungCap_SL; } }

        public decimal XNT_Xuat_HuHong_SL { get { return HD_X_HuHong_SL; } }
        public decimal XNT_Xuat_HuHong_TT { get { return HD_X_HuHong_TT; } }
        public decimal XNT_Xuat_HuHong_CalTT { get { return XNT_GiaVat * XNT_Xuat_HuHong_SL; } }

        public decimal XNT_Xuat_XuatKhac_SL
        {
            get
            {
                // What the outgoing total leaves after the six named parts: KCB, KhoLe, KhoaPhong,
                // NoiBo, TraNhaCungCap and HuHong.
                decimal rtn = XNT_Xuat_TongCong_SL - new decimal[] { XNT_Xuat_KCB_SL, XNT_Xuat_KhoLe_SL, XNT_Xuat_KhoaPhong_SL, XNT_Xuat_NoiBo_SL, XNT_Xuat_TraNhaCungCap_SL, XNT_Xuat_HuHong_SL }.toSUMDecimal();
                // Outside CO mode, XNT_Xuat_TongCong_SL has already had SUMTraHangvThanhLy_SL
                // taken out, while the subtracted parts still include HD_X_TraNhaCungCap_SL and
                // HD_X_HuHong_SL. Adding it back makes both modes agree. Example: rtn 30, parts
                // 28, SUM 5. CO mode gives 30 - 28 = 2; the other mode gives 25 - 28 = -3, plus 5
                // = 2.
                if (SYS_XNT_TongXuat == NXT_TONGXUAT.CO_TRAHANGvTHANHLY)
                {
                    return rtn;
                }
                return rtn + SUMTraHangvThanhLy_SL;
            }
        }
        public decimal XNT_Xuat_XuatKhac_TT
        {
            get
            {
                decimal rtn= XNT_Xuat_TongCong_TT - new decimal[] { XNT_Xuat_KCB_TT, XNT_Xuat_KhoLe_TT, XNT_Xuat_KhoaPhong_TT, XNT_Xuat_NoiBo_TT, XNT_Xuat_TraNhaCungCap_TT, XNT_Xuat_HuHong_TT }.toSUMDecimal();
                // Same add-back for amounts, using SUMTraHangvThanhLy_TT so the two modes agree.
                if (SYS_XNT_TongXuat == NXT_TONGXUAT.CO_TRAHANGvTHANHLY)
                {
                    return rtn;
                }
                return rtn + SUMTraHangvThanhLy_TT;
            }
        }
        /// <summary>
        /// Reprices the mode-independent XuatKhac quantity at XNT_GiaVat.
        /// </summary>
        public decimal XNT_Xuat_XuatKhac_CalTT { get { return XNT_GiaVat * XNT_Xuat_XuatKhac_SL; } }

        public decimal XNT_Xuat_TuTruc_SL { get { return HD_X_TuTruc_SL; } }
        public decimal XNT_Xuat_TuTruc_TT { get { return HD_X_TuTruc_TT; } }
        public decimal XNT_Xuat_TuTruc_CalTT { get { return XNT_GiaVat * XNT_Xuat_TuTruc_SL; } }

        /// <summary>
        /// XuatKhac with the HD_X_TuTruc quantity taken out: 2 minus a TuTruc of 2 leaves 0.
        /// </summary>
        public decimal XNT_Xuat_XuatKhacLoaiBoXuatTuTruc_SL { get { return XNT_Xuat_XuatKhac_SL - XNT_Xuat_TuTruc_SL; } }
        public decimal XNT_Xuat_XuatKhacLoaiBoXuatTuTruc_TT { get { return XNT_Xuat_XuatKhac_TT - XNT_Xuat_TuTruc_TT; } }
        public decimal XNT_Xuat_XuatKhacLoaiBoXuatTuTruc_CalTT { get { return XNT_GiaVat * XNT_Xuat_XuatKhacLoaiBoXuatTuTruc_SL; } }
        #endregion Xuat
        #region TON
        public decimal XNT_TonCuoi_SL
        {
            get
            {
                // Both branches give the same closing quantity, because outside CO mode the
                // outgoing total is already lower by SUMTraHangvThanhLy_SL and this line subtracts
                // it again. Example: opening 10, incoming 50, rtn 30, SUM 5. CO mode gives 10 + 50
                // - 30 = 30; the other mode gives 10 + 50 - 25 - 5 = 30.
                if (SYS_XNT_TongXuat == NXT_TONGXUAT.CO_TRAHANGvTHANHLY)
                {
                    return XNT_TonDau_SL + XNT_Nhap_TongCong_SL - XNT_Xuat_TongCong_SL;
                }
                return XNT_TonDau_SL + XNT_Nhap_TongCong_SL - XNT_Xuat_TongCong_SL- SUMTraHangvThanhLy_SL;
            }
        }
        public decimal XNT_TonCuoi_TT
        {
            get
            {
                // Same balance for amounts. The opening value here is priced at TK_GiaVat, while
                // the incoming and outgoing amounts come from row ThanhTien.
                if (SYS_XNT_TongXuat == NXT_TONGXUAT.CO_TRAHANGvTHANHLY)
                {
                    return XNT_TonDau_TT + XNT_Nhap_TongCong_TT - XNT_Xuat_TongCong_TT;
                }
                return XNT_TonDau_TT + XNT_Nhap_TongCong_TT - XNT_Xuat_TongCong_TT - SUMTraHangvThanhLy_TT;
            }
        }
        /// <summary>
        /// Derived closing quantity priced at XNT_GiaVat.
        /// </summary>
        public decimal XNT_TonCuoi_CalTT { get { return XNT_GiaVat * XNT_TonCuoi_SL; } }


        /// <summary>
        /// Stored closing quantity, exposed next to the derived XNT_TonCuoi_SL so the two can be
        /// compared.
        /// </summary>
        public decimal XNT_TonCuoi_TK_SL { get { return TK_TonCuoi_SL; } }
        public decimal XNT_TonCuoi_TK_TT { get { return XNT_GiaVat * TK_TonCuoi_SL; } }
        #endregion TON
        private bool checkIsNgoaiTru(string pLoaiXN, string pMaKH)
        {
            return true;
        }
        private bool checkIsCanLamSang(string pLoaiXN, string pMaKH)
        {
            return true;
        }
        private bool checkIsKhacCanLamSangVaLamSang(string pLoaiXN, string pMaKH)
        {
            return true;
        }

        #endregion  Dataset XXUATNHAPTON

        #region Dataset XNTBTE
        /// <summary>
        /// The XNTBTE figures are quantity-based: each value here is a quantity or a quantity times
        /// XNT_GiaVat. The mode switch is not read anywhere in this dataset.
        /// </summary>
        public decimal XNTBTE_GiaVat { get { return TK_GiaVat; } }
        public decimal XNTBTE_TonDau_SL { get { return TK_TonDau_SL; } }
        public decimal XNTBTE_TonDau_CalTT { get { return TK_TonDau_CalTT; } }

        /// <summary>
        /// Same ten HD_N groups as XNT_Nhap_TongCong_SL.
        /// </summary>
        public decimal XNTBTE_Nhap_TongCong_SL { get { return new decimal[] { HD_N_HoaDon_SL, HD_N_KhoaPhongTra_SL, HD_N_TramXaTra_SL, HD_N_KhoLeDieuVe_SL, HD_N_TuTruDieuVe_SL, HD_N_KhoaCLSDieuVe_SL, HD_N_NoiBo_SL, HD_N_BenhNhanTraKho_SL, HD_N_BenhNhanTraTuTruc_SL, HD_N_BenhNhanTraToaMo_SL }.toSUMDecimal(); } }
        public decimal XNTBTE_Nhap_TongCong_CalTT { get { return XNT_GiaVat * XNTBTE_Nhap_TongCong_SL; } }

        /// <summary>
        /// Opening plus incoming: 10 + 50 gives 60, the base that XNTBTE_TonCuoi_SL subtracts from.
        /// </summary>
        public decimal XNTBTE_NhapVaTonDau_TongCong_SL { get { return XNTBTE_TonDau_SL + XNTBTE_Nhap_TongCong_SL; } }
        public decimal XNTBTE_NhapVaTonDau_TongCong_CalTT { get { return XNT_GiaVat * XNTBTE_NhapVaTonDau_TongCong_SL; } }

        /// <summary>
        /// Incoming total minus HoaDon only. Unlike XNT_Nhap_KhachTra_SL, the NoiBo quantity stays
        /// in: 50 - 40 gives 10.
        /// </summary>
        public decimal XNTBTE_NhapTraNoiBo { get { return XNTBTE_Nhap_TongCong_SL - HD_N_HoaDon_SL; } }
        public decimal XNTBTE_NhapTraNoiBo_CalTT { get { return XNT_GiaVat * XNTBTE_NhapTraNoiBo; } }
        #region Xuat
        public decimal XNTBTE_Xuat_TaiBenhVien_SL
        {
            get
            {
                // Same groups as the raw XNT outgoing figure except HD_X_TramXa_SL, which
                // XNTBTE_Xuat_TramXa_SL reports separately. The HD_X_TraNhaCungCap and HD_X_HuHong
                // quantities stay in regardless of the mode.
                decimal rtn = new decimal[] { HD_X_KhoLe_SL, HD_X_TuTruc_SL, HD_X_KhoaPhong_SL, HD_X_TraNhaCungCap_SL, HD_X_HuHong_SL, HD_X_Khac_SL, HD_X_BanLe_SL, HD_X_NoiBo_SL, HD_X_BenhNhanNoiTru_SL, HD_X_BenhNhanNgoaiTru_SL }.toSUMDecimal();
                return rtn;
            }
        }
        public decimal XNTBTE_Xuat_TaiBenhVien_CalTT { get { return XNT_GiaVat * XNTBTE_Xuat_TaiBenhVien_SL; } }

        public decimal XNTBTE_Xuat_TramXa_SL { get { return HD_X_TramXa_SL; } }
        public decimal XNTBTE_Xuat_TramXa_CalTT { get { return XNT_GiaVat * XNTBTE_Xuat_TramXa_SL; } }

        /// <summary>
        /// HuHong appears under both the NoiNgoai and the CLS breakdowns, each time as the full
        /// HD_X_HuHong_SL.
        /// </summary>
        public decimal XNTBTE_Xuat_NoiNgoai_HuHong_SL { get { return HD_X_HuHong_SL; } }
        public decimal XNTBTE_Xuat_NoiNgoai_HuHong_CalTT { get { return XNT_GiaVat * XNTBTE_Xuat_NoiNgoai_HuHong_SL; } }

        public decimal XNTBTE_Xuat_NoiNgoai_TraNhaCungCap_SL { get { return HD_X_TraNhaCungCap_SL; } }
        public decimal XNTBTE_Xuat_NoiNgoai_TraNhaCungCap_CalTT { get { return XNT_GiaVat * XNTBTE_Xuat_NoiNgoai_TraNhaCungCap_SL; } }

        public decimal XNTBTE_Xuat_NoiNgoai_NgoaiTru_SL
        {
            get
            {
                // Adds HD_X_BenhNhanNgoaiTru_SL and HD_X_BanLe_SL to the KhoLe, TuTruc and
                // KhoaPhong rows that checkIsNgoaiTru accepts, judged from each row's LoaiXN_init
                // and MaKH.
                return new decimal[] { HD_X_BenhNhanNgoaiTru_SL, HD_X_BanLe_SL, lstHD_X_KhoLe.Where(x => checkIsNgoaiTru(x.LoaiXN_init, x.MaKH)).Sum(x => x.SoLuong), lstHD_X_TuTruc.Where(x => checkIsNgoaiTru(x.LoaiXN_init, x.MaKH)).Sum(x => x.SoLuong), lstHD_X_KhoaPhong.Where(x => checkIsNgoaiTru(x.LoaiXN_init, x.MaKH)).Sum(x => x.SoLuong) }.toSUMDecimal();
            }
        }
        public decimal XNTBTE_Xuat_NoiNgoai_NgoaiTru_CalTT { get { return XNT_GiaVat * XNTBTE_Xuat_NoiNgoai_NgoaiTru_SL; } }

        /// <summary>
        /// Remainder of TaiBenhVien after NgoaiTru, HuHong and TraNhaCungCap: 40 - (25 + 1 + 4)
        /// gives 10. It is negative when the subtracted parts exceed TaiBenhVien.
        /// </summary>
        public decimal XNTBTE_Xuat_NoiNgoai_NoiTru_SL { get { return XNTBTE_Xuat_TaiBenhVien_SL - new decimal[] { XNTBTE_Xuat_NoiNgoai_NgoaiTru_SL, XNTBTE_Xuat_NoiNgoai_HuHong_SL, XNTBTE_Xuat_NoiNgoai_TraNhaCungCap_SL }.toSUMDecimal(); } }
        public decimal XNTBTE_Xuat_NoiNgoai_NoiTru_CalTT { get { return XNT_GiaVat * XNTBTE_Xuat_NoiNgoai_NoiTru_SL; } }

        public decimal XNTBTE_Xuat_CLS_HuHong_SL { get { return HD_X_HuHong_SL; } }
        public decimal XNTBTE_Xuat_CLS_HuHong_CalTT { get { return XNT_GiaVat * XNTBTE_Xuat_CLS_HuHong_SL; } }

        public decimal XNTBTE_Xuat_CLS_CanLamSang_SL
        {
            get
            {
                // Counts only the lstHD_X_KhoaPhong rows accepted by checkIsCanLamSang.
                decimal rtn = new decimal[] { lstHD_X_KhoaPhong.Where(x => checkIsCanLamSang(x.LoaiXN_init, x.MaKH)).Sum(x => x.SoLuong) }.toSUMDecimal();
                return rtn;
            }
        }
        public decimal XNTBTE_Xuat_CLS_CanLamSang_CalTT { get { return XNT_GiaVat * XNTBTE_Xuat_CLS_CanLamSang_SL; } }
        public decimal XNTBTE_Xuat_CLS_Khac_SL
        {
            get
            {
                // KhoaPhong rows accepted by checkIsKhacCanLamSangVaLamSang plus
                // HD_X_TraNhaCungCap_SL, which brings in the three lists behind that property.
                decimal rtn = new decimal[] { lstHD_X_KhoaPhong.Where(x => checkIsKhacCanLamSangVaLamSang(x.LoaiXN_init, x.MaKH)).Sum(x => x.SoLuong), HD_X_TraNhaCungCap_SL }.toSUMDecimal();
                return rtn;
            }
        }
        public decimal XNTBTE_Xuat_CLS_Khac_CalTT { get { return XNT_GiaVat * XNTBTE_Xuat_CLS_Khac_SL; } }

        public decimal XNTBTE_Xuat_CLS_LamSang_SL
        {
            get
            {
                // What TaiBenhVien leaves after HuHong, CanLamSang and Khac, so this value moves
                // whenever either KhoaPhong filter accepts more or fewer rows.
                decimal rtn = XNTBTE_Xuat_TaiBenhVien_SL - new decimal[] { XNTBTE_Xuat_CLS_HuHong_SL, XNTBTE_Xuat_CLS_CanLamSang_SL, XNTBTE_Xuat_CLS_Khac_SL }.toSUMDecimal();
                return rtn;
            }
        }
        public decimal XNTBTE_Xuat_CLS_LamSang_CalTT { get { return XNT_GiaVat * XNTBTE_Xuat_CLS_LamSang_SL; } }
        #endregion Xuat

        /// <summary>
        /// Closing quantity: opening plus incoming minus TaiBenhVien and TramXa, whatever the mode.
        /// Example: 60 - (40 + 5) gives 15.
        /// </summary>
        public decimal XNTBTE_TonCuoi_SL { get { return XNTBTE_NhapVaTonDau_TongCong_SL - new decimal[] { XNTBTE_Xuat_TaiBenhVien_SL, XNTBTE_Xuat_TramXa_SL }.toSUMDecimal(); } }
        public decimal XNTBTE_TonCuoi_CalTT { get { return XNT_GiaVat * XNTBTE_TonCuoi_SL; } }
        #endregion Dataset XNTBTE
    }
}
