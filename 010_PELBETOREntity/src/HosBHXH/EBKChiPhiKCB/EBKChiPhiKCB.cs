/*
 * Builds a hospital cost statement for insurance reporting. The AddPhanChiPhi overloads turn
 * service and drug detail records into PhanChiPhi lines. CalFooter totals those lines, sorts and
 * merges them and fills the footer. ChangeSourcePhanChiPhi swaps the line list for all,
 * insurance-covered or out-of-insurance costs, then calls CalFooter again. The three split lists
 * are built once by CalTachChiphiBHYT from the lines present at the first ChangeSourcePhanChiPhi
 * call and kept in private fields, so lines added after that call never reach them.
 */
using PELBETOR.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    public class EBKChiPhiKCB
    {
        #region
        public ReportHeader Header { get; set; } = new ReportHeader();
        public PhanHanhChanh PhanHanhChanh { get; set; } = new PhanHanhChanh();
        public List<PhanChiPhi> PhanChiPhi { get; set; } = new List<PhanChiPhi>();
        public ReportFooter Footer { get; set; } = new ReportFooter();
        /// <summary>
        /// Passed into every PhanChiPhi built here and checked by CalTachChiphiBHYT, where LayGiaBH
        /// makes covered lines show insurance prices in place of hospital prices.
        /// </summary>
        public Option.v_LayGiaBV vLayGiaBV { get; set; } = Option.v_LayGiaBV.LayGiaBH;
        /// <summary>
        /// Cached split lists filled by CalTachChiphiBHYT; ChangeSourcePhanChiPhi copies one of
        /// them into PhanChiPhi.
        /// </summary>
        List<PhanChiPhi> fPhanChiPhiThuocBHYT { get; set; } = new List<PhanChiPhi>();
        List<PhanChiPhi> fPhanChiPhiNgoaiBHYT { get; set; } = new List<PhanChiPhi>();
        List<PhanChiPhi> fPhanChiPhi { get; set; } = null;
        /// <summary>
        /// Set after the first non-empty split and never cleared here, so later splits reuse the
        /// cached lists even after PhanChiPhi has been replaced or regrouped.
        /// </summary>
        bool fIsTachChiPhiBHYT = false;
        /// <summary>
        /// Holds the insurance fields of PhanHanhChanh saved when CalFooter first blanks them;
        /// running it puts those values back, and it is then set to null.
        /// </summary>
        Action fKhoiPhucPhanHanhChanh = null;
        #endregion

        public List<khambenh> Khambenhs { get; set; } = null;

        public EBKChiPhiKCB(v_LoaiBangKe vLoaiBangKe, Option.v_LayGiaBV vLayGiaBV)
        {
            Header = new ReportHeader(vLoaiBangKe);
            PhanHanhChanh = new PhanHanhChanh(vLoaiBangKe);
            PhanChiPhi = new List<PhanChiPhi>();
            Footer = new ReportFooter();
            this.vLayGiaBV = vLayGiaBV;
        }

        #region Tong hop chi phi
        public void AddPhanChiPhi(DSACH_CHI_TIET_DVKT dsach_chi_tiet_dvkt)
        {
            if (PhanChiPhi.IsNull()) PhanChiPhi = new List<PhanChiPhi>();
            if (dsach_chi_tiet_dvkt.IsNotNull() && dsach_chi_tiet_dvkt.CHI_TIET_DVKT.IsNotNullAndAny())
            {
                // When the header's other-source amount is zero (null counts as zero), the
                // incoming records are changed in place, so sdnguonkhac is zero on every new line
                // and in the grouping key used by CalFooter.
                if (PhanHanhChanh.sdnguonkhac.toDecimalForce0() == 0m)
                {
                    dsach_chi_tiet_dvkt.CHI_TIET_DVKT.ForEach(x => x.sdnguonkhac = 0m);
                }

                // Select is lazy; AddRange runs it, so each record becomes one PhanChiPhi using
                // the bang ke type and price mode current at this call.
                var lstChiPhi = dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Select(x => new PhanChiPhi(x, PhanHanhChanh.vLoaiBangKe, vLayGiaBV));
                PhanChiPhi.AddRange(lstChiPhi);
            }
        }
        public void AddPhanChiPhi(DSACH_CHI_TIET_THUOC dsach_chi_tiet_thuoc)
        {
            if (PhanChiPhi.IsNull()) PhanChiPhi = new List<PhanChiPhi>();
            if (dsach_chi_tiet_thuoc.IsNotNull() && dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNullAndAny())
            {
                if (PhanHanhChanh.sdnguonkhac.toDecimalForce0() == 0)
                {
                    dsach_chi_tiet_thuoc.CHI_TIET_THUOC.ForEach(x => x.sdnguonkhac = 0);
                }

                var lstChiPhi = dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Select(x => new PhanChiPhi(x, PhanHanhChanh.vLoaiBangKe, vLayGiaBV));
                PhanChiPhi.AddRange(lstChiPhi);
            }
        }

        /// <summary>
        /// Totals are taken from the lines before they are merged. Because the list is regrouped at
        /// the end, calling this twice on the same data merges lines that are already merged.
        /// </summary>
        public void CalFooter()
        {
            // Divisor that turns the support percentage into an amount.
            var MAX = 100;
            if (Footer.IsNull()) Footer = new ReportFooter();
            Footer.TongCP = 0;
            Footer.SoluongPhimCDHA = 0;
            if (PhanChiPhi.IsNotNullAndAny())
            {
                //Tính tổng
                Footer.TongCP = PhanChiPhi.Sum(x => x.ThanhtienBV).toRound();
                Footer.QuyBHYT = PhanChiPhi.Sum(x => x.QuyBHYT).toRound();
                Footer.Cungchitra = PhanChiPhi.Sum(x => x.Cungchitra).toRound();
                Footer.Tutra = PhanChiPhi.Sum(x => x.Tutra).toRound();
                Footer.Khac = PhanChiPhi.Sum(x => x.Khac).toRound();

                //Số lượng Phim CDHA
                if (PhanChiPhi.Any(x => "|XQ|CCT|MRI|XQKTS|".Contains($"|{x.Maloai}|")))
                    Footer.SoluongPhimCDHA++;


                // No line in insurance scope (PHAM_VI 1), for example after switching to the
                // out-of-insurance list: the card and entitlement fields are blanked so the header
                // shows no coverage.
                var query = PhanChiPhi.Where(x => x.PHAM_VI == 1m);
                if (query.IsNullOrNotAny())
                {
                    // Values are captured only the first time, so repeated blanking cannot
                    // overwrite the saved originals with blanks.
                    if (fKhoiPhucPhanHanhChanh == null)
                    {
                        var p = PhanHanhChanh;
                        var mucHuong = p.MUC_HUONG; var capcuu = p.CHECK_Capcuu; var dungtuyen = p.CHECK_Dungtuyen;
                        var thongtuyen = p.CHECK_Thongtuyen; var traituyen = p.CHECK_Traituyen; var theTu = p.GT_THE_TU;
                        var theDen = p.GT_THE_DEN; var khuvuc = p.MA_KHUVUC; var maDkbd = p.MA_DKBD; var tenDkbd = p.TEN_DKBD;
                        fKhoiPhucPhanHanhChanh = () =>
                        {
                            p.MUC_HUONG = mucHuong; p.CHECK_Capcuu = capcuu; p.CHECK_Dungtuyen = dungtuyen;
                            p.CHECK_Thongtuyen = thongtuyen; p.CHECK_Traituyen = traituyen; p.GT_THE_TU = theTu;
                            p.GT_THE_DEN = theDen; p.MA_KHUVUC = khuvuc; p.MA_DKBD = maDkbd; p.TEN_DKBD = tenDkbd;
                        };
                    }
                    PhanHanhChanh.MUC_HUONG = 0;
                    PhanHanhChanh.CHECK_Capcuu = "";
                    PhanHanhChanh.CHECK_Dungtuyen = "";
                    PhanHanhChanh.CHECK_Thongtuyen = "";
                    PhanHanhChanh.CHECK_Traituyen = "";
                    PhanHanhChanh.GT_THE_TU = null;
                    PhanHanhChanh.GT_THE_DEN = null;
                    PhanHanhChanh.MA_KHUVUC = "";
                    PhanHanhChanh.MA_DKBD = "";
                    PhanHanhChanh.TEN_DKBD = "";
                    PhanHanhChanh.MUC_HUONG = null;
                }
                else if (fKhoiPhucPhanHanhChanh != null)
                {
                    // In-scope lines are back, for example after switching from NgoaiBHYT to
                    // TatCa, so the saved header values are restored once.
                    fKhoiPhucPhanHanhChanh();
                    fKhoiPhucPhanHanhChanh = null;
                }
                // Sorting before grouping makes grp.First() below pick the earliest order date,
                // then the lowest invoice and position.
                PhanChiPhi = PhanChiPhi
                    .OrderBy(x => x.NgayYL)
                    .ThenBy(x => x.Thuoc_sohd)
                    .ThenBy(x => x.Thuoc_stt)
                    .ToList();
                // Free-of-charge patients get every line marked out of scope with payer shares
                // zeroed. This runs after the footer totals are summed, and it leaves the support
                // block below with nothing to act on, since Cungchitra then sums to zero.
                if (PhanHanhChanh.vLoaiDoituongBN == v_LoaiDoituongBN.Mienphi)
                {
                    PhanChiPhi.ForEach(x =>
                    {
                        x.PHAM_VI = 2;
                        x.QuyBHYT = 0;
                        x.Cungchitra = 0;
                        x.Khac = 0;
                        x.Tutra = 0;
                    });
                }
            }

            //Tính Ngày tháng năm của Bệnh viện ký
            if (PhanHanhChanh.NGAY_RA.toDateTime().IsNullDateInDB())
                Footer.NgayThangNamKCB = "Ngày .... tháng .... năm ....";
            else
                Footer.NgayThangNamKCB = "Ngày " + PhanHanhChanh.NGAY_RA.toDateTime().toStringChuan("dd") + " tháng " + PhanHanhChanh.NGAY_RA.toDateTime().toStringChuan("MM") + " năm " + PhanHanhChanh.NGAY_RA.toDateTime().toStringChuan("yyyy");


            //Sau khi tính toán xong gom nhóm Phân chi phí lại.
            if (PhanChiPhi.IsNotNullAndAny())
            {
                // Lines equal in every key field, prices and source fields included, collapse into
                // one row. Quantities and amounts are summed; date, invoice and position come from
                // the first line of the group.
                PhanChiPhi = PhanChiPhi.GroupBy(x => new
                {
                    x.TenNhom, x.TenNhom2, x.TenNhomSort, x.Ten, x.Ten_TheoBV, x.Dvt,
                    x.DongiaBV, x.DongiaBH, x.TyleDV, x.TyleTTBH, x.PHAM_VI, x.db_chiphi_loainguonkhac, x.sdnguonkhac, x.IsSdnguonkhac
                }).Select(grp => new PhanChiPhi
                {
                    TenNhom = grp.Key.TenNhom,
                    TenNhom2 = grp.Key.TenNhom2,
                    TenNhomSort = grp.Key.TenNhomSort,
                    Ten = grp.Key.Ten,
                    Ten_TheoBV = grp.Key.Ten_TheoBV,
                    Dvt = grp.Key.Dvt,
                    Soluong = grp.Sum(x => x.Soluong),
                    DongiaBV = grp.Key.DongiaBV,
                    DongiaBH = grp.Key.DongiaBH,
                    TyleDV = grp.Key.TyleDV,
                    ThanhtienBV = grp.Sum(x => x.ThanhtienBV),
                    TyleTTBH = grp.Key.TyleTTBH,
                    ThanhtienBH = grp.Sum(x => x.ThanhtienBH),
                    QuyBHYT = grp.Sum(x => x.QuyBHYT),
                    Cungchitra = grp.Sum(x => x.Cungchitra),
                    Khac = grp.Sum(x => x.Khac),
                    Tutra = grp.Sum(x => x.Tutra),
                    NgayYL = grp.First().NgayYL,
                    PHAM_VI = grp.Key.PHAM_VI,
                    Thuoc_sohd = grp.First().Thuoc_sohd,
                    Thuoc_stt = grp.First().Thuoc_stt,
                    vLayGiaBV = grp.First().vLayGiaBV,
                    vLoaiBangKe = grp.First().vLoaiBangKe,
                    db_chiphi_loainguonkhac = grp.Key.db_chiphi_loainguonkhac,
                    sdnguonkhac = grp.Key.sdnguonkhac,
                    IsSdnguonkhac = grp.Key.IsSdnguonkhac,
                }).ToList();



                #region Tính lại số tiền và bổ sung Mã ngân sách hỗ trợ nếu tồn tại
                // Example: MUC_HUONG 80 and 10% support give a target of 10. Covered amounts of
                // 1,000,000 on the co-pay lines then give a support amount of 100,000 and "Thực
                // thu 10%: 100,000".
                if (Footer.PhanTramNgansachHotro > 0
                    && PhanChiPhi.Sum(x => x.Cungchitra) > 0)
                {
                    //Tỷ trọng ngân sách hỗ trợ
                    var target = 100 - this.PhanHanhChanh.MUC_HUONG.toToInt32() - Footer.PhanTramNgansachHotro.toToInt32();

                    var tyle_cungchitra = PhanChiPhi.Where(x => x.Cungchitra > 0).Sum(x => x.ThanhtienBH);
                    var _thucthu = tyle_cungchitra * target / 100;

                    Footer.SotienNgansachHotro = (tyle_cungchitra * Footer.PhanTramNgansachHotro) / MAX;
                    Footer.ThucthuNguoiBenhCoNganSachHotro = $"Thực thu {target.ToString("###,###")}%: {_thucthu.ToString("###,###")}";
                }
                #endregion

            }
        }
        #endregion
        #region Tách chi phí Bảo hiểm y tế
        /// <summary>
        /// Splits PhanChiPhi into all, in-scope and self-paid lists, each rebuilt through a
        /// DataTable conversion. The flag is set only when there are lines, so an empty list is
        /// tried again on the next call.
        /// </summary>
        private void CalTachChiphiBHYT()
        {
            if (!fIsTachChiPhiBHYT)
            {
                fPhanChiPhi = new List<PhanChiPhi>();
                fPhanChiPhiThuocBHYT = new List<PhanChiPhi>();
                fPhanChiPhiNgoaiBHYT = new List<PhanChiPhi>();
                if (PhanChiPhi.IsNotNullAndAny())
                {
                    //Tách chi phí
                    fPhanChiPhi = PhanChiPhi.ToDataTable().ToListByNewtonJson<PhanChiPhi>();

                    //Chi phí Thuộc Bảo hiểm y tế.
                    var query_ThuocBHYT = PhanChiPhi.Where(x => x.PHAM_VI == 1m);
                    if (query_ThuocBHYT.IsNotNullAndAny())
                    {
                        fPhanChiPhiThuocBHYT = query_ThuocBHYT.LINQToDataTable().ToListByNewtonJson<PhanChiPhi>();
                        // With insurance pricing, covered lines show the insurance price and
                        // amount as the hospital figures, and their self-pay share is cleared.
                        if (vLayGiaBV == Option.v_LayGiaBV.LayGiaBH)
                        {
                            fPhanChiPhiThuocBHYT.ForEach(x =>
                            {
                                x.DongiaBV = x.DongiaBH;
                                x.ThanhtienBV = x.ThanhtienBH;
                                x.Tutra = 0m;
                            });
                        }
                    }

                    //Chi phí Ngoại BHYT
                    var query_NgoaiBHYT = PhanChiPhi.Where(x => x.Tutra > 0m);
                    // Takes every line with a self-pay share, in scope or not. Out-of-scope lines
                    // are kept unchanged.
                    if (query_NgoaiBHYT.IsNotNullAndAny())
                    {
                        fPhanChiPhiNgoaiBHYT = query_NgoaiBHYT.LINQToDataTable().ToListByNewtonJson<PhanChiPhi>();
                        fPhanChiPhiNgoaiBHYT.ForEach(x =>
                        {
                            if (x.PHAM_VI == 1m)
                            {
                                // An in-scope line keeps only the price gap the patient pays. For
                                // example, hospital 150,000, insurance 100,000 and quantity 2 give
                                // a unit price of 50,000 and an amount of 100,000.
                                x.DongiaBV = x.DongiaBV - x.DongiaBH;
                                x.DongiaBH = 0m;
                                x.ThanhtienBH = 0m;
                                x.QuyBHYT = 0m;
                                x.Cungchitra = 0m;
                                x.Khac = 0m;
                                x.ThanhtienBV = x.DongiaBV * x.Soluong;
                            }
                        });

                    }

                    fIsTachChiPhiBHYT = true;

                    var dt_fPhanChiPhi = fPhanChiPhi.ToDataTable();
                    var dt_fPhanChiPhiThuocBHYT = fPhanChiPhiThuocBHYT.ToDataTable();
                    var dt_fPhanChiPhiNgoaiBHYT = fPhanChiPhiNgoaiBHYT.ToDataTable();
                }
            }
        }

        /// <summary>
        /// The split is taken from whatever PhanChiPhi holds on the first call. An unlisted option
        /// keeps the current list, but the footer is still recomputed.
        /// </summary>
        public void ChangeSourcePhanChiPhi(v_PrintChiphi vPrintChiphi)
        {
            CalTachChiphiBHYT();
            switch (vPrintChiphi)
            {
                case v_PrintChiphi.ThuocBHYT:
                    PhanChiPhi = fPhanChiPhiThuocBHYT.ToList();
                    break;
                case v_PrintChiphi.NgoaiBHYT:
                    PhanChiPhi = fPhanChiPhiNgoaiBHYT.ToList();
                    break;
                case v_PrintChiphi.TatCa:
                    PhanChiPhi = fPhanChiPhi.ToList();
                    break;
                default:
                    break;
            }

            CalFooter();
        }
        #endregion
    }
}
