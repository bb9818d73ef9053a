/*
 * Builds summary rows for a report from lstData by grouping its entries, with vLoaiTongHop
 * choosing the grouping keys and vTheHien choosing the layout. Only DV_LOAI and DV_LOAI_KHO are
 * handled, and any other value yields null. In each of those two, NGANG builds per-service totals
 * and hands them to CreateDataDVNgang. DOC builds per-service rows whose totals are split by
 * DTBHYT, and any other layout does the same split without the service keys. Every branch counts
 * quantity only from rows whose BNTra is nonzero and drops groups whose summed Tong is zero.
 */
using PELBETOR.Common;
using PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV;
using PELBETOR.Entity.HosFees.Reports.TongHopDV;
using System.Linq;
namespace PELBETOR.Adapter.HosFees.Reports
{
    public partial class ATongHopDV
    {
        #region //KHO & LOẠI, KHO, LOẠI
        /// <summary>
        /// Declared as object because the NGANG branches return whatever CreateDataDVNgang
        /// produces, while the others return List&lt;TongHop&gt;. Nothing is cached, so every read
        /// regroups lstData from scratch.
        /// </summary>
        public object lstTatCa
        {
            get
            {
                // In DV_LOAI the first key part is TenLoai when CphiCLS is true and TenKho
                // otherwise, so CphiCLS rows merge under their type name while other rows group
                // under their kho name.
                if (vLoaiTongHop == v_LoaiTongHop.DV_LOAI)
                {
                    switch (vTheHien)
                    {
                        case v_TheHien.NGANG:
                            // The merged name is stored in TenLoai, and TenKho is left unset.
                            // SLTong skips rows with no payment, so rows (BNTra 0, SoLuong 3) and
                            // (BNTra 50000, SoLuong 2) give SLTong 2 and Tong 50000. A group whose
                            // BNTra values cancel, such as 100 and -100, sums to Tong 0 and is
                            // removed by the Where.
                            var dataChiTietNgangCphiCLS = lstData.GroupBy(x => new { TenKho = x.CphiCLS ? x.TenLoai : x.TenKho, x.TenDV, x.MaDV, x.TenGoiSanh })
                                                                 .Select(grp => new TongHop
                                                                 {
                                                                     TenLoai = grp.Key.TenKho,
                                                                     TenDV = grp.Key.TenDV,
                                                                     MaDV = grp.Key.MaDV,
                                                                     TenGoiSanh = grp.Key.TenGoiSanh,
                                                                     SLTong = grp.Sum(x => x.BNTra.toDecimal() == 0 ? 0 : x.SoLuong),
                                                                     Tong = grp.Sum(x => x.BNTra),
                                                                     lstChiTiet = grp.ToList()
                                                                 }).Where(x => x.Tong != 0).ToList();
                            // Only groups with a nonzero Tong reach CreateDataDVNgang, and its
                            // result is returned as is.
                            return CreateDataDVNgang(dataChiTietNgangCphiCLS);
                        case v_TheHien.DOC:
                            // The key carries both the merged TenLoai and the raw TenKho, so
                            // CphiCLS rows from different kho stay in separate rows even though
                            // they share TenLoai. Split columns cover only DTBHYT 0, 1, 2 and 4. A
                            // row with DTBHYT 3 counts only toward SLTong and Tong, so the split
                            // columns need not add up to the total.
                            return lstData.GroupBy(x => new { TenLoai = x.CphiCLS ? x.TenLoai : x.TenKho, x.TenDV, x.MaDV, x.TenKho, x.TenGoiSanh }).Select(grp => new TongHop
                            {
                                TenLoai = grp.Key.TenLoai,
                                TenDV = grp.Key.TenDV,
                                MaDV = grp.Key.MaDV,
                                TenKho = grp.Key.TenKho,
                                TenGoiSanh = grp.Key.TenGoiSanh,

                                SLThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                ThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra),

                                SLBHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                BHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra),

                                SLTreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                TreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra),

                                SLKSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                KSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra),

                                SLTong = grp.Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                Tong = grp.Sum(x => x.BNTra),

                                lstChiTiet = grp.ToList()
                            }).Where(x => x.Tong != 0).ToList();
                        // Any vTheHien other than NGANG or DOC ends here. TenDV and MaDV are left
                        // out of the key, giving one row per loai, kho and TenGoiSanh that sums
                        // across every service, with the same DTBHYT split and zero-Tong filter as
                        // DOC.
                        default:
                            return lstData.GroupBy(x => new { TenLoai = x.CphiCLS ? x.TenLoai : x.TenKho, x.TenKho, x.TenGoiSanh })
                                .Select(grp => new TongHop
                                {
                                    TenLoai = grp.Key.TenLoai,
                                    TenKho = grp.Key.TenKho,
                                    TenGoiSanh = grp.Key.TenGoiSanh,

                                    SLThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                    ThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra),

                                    SLBHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                    BHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra),

                                    SLTreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                    TreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra),

                                    SLKSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                    KSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra),

                                    SLTong = grp.Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                    Tong = grp.Sum(x => x.BNTra),

                                    lstChiTiet = grp.ToList()
                                }).Where(x => x.Tong != 0).ToList();
                    }
                }

                // DV_LOAI_KHO groups on the raw TenLoai and TenKho with no CphiCLS substitution,
                // and adds MaCLS and TenCLS to every key. Rows that differ in any of these fields
                // therefore never merge.
                if (vLoaiTongHop == v_LoaiTongHop.DV_LOAI_KHO)
                {
                    switch (vTheHien)
                    {
                        case v_TheHien.NGANG:
                            // Unlike the DV_LOAI horizontal case, this copies TenKho, MaCLS and
                            // TenCLS into each row, so CreateDataDVNgang receives the kho and CLS
                            // identity as well. SLTong compares BNTra directly to 0 here.
                            var dataChiTietNgangCphiCLS = lstData.GroupBy(x => new { x.MaCLS, x.TenCLS, x.TenLoai, x.TenKho, x.TenDV, x.MaDV, x.TenGoiSanh })
                                                                 .Select(grp => new TongHop
                                                                 {
                                                                     MaCLS = grp.Key.MaCLS,
                                                                     TenCLS = grp.Key.TenCLS,
                                                                     TenLoai = grp.Key.TenLoai,
                                                                     TenKho = grp.Key.TenKho,
                                                                     TenDV = grp.Key.TenDV,
                                                                     MaDV = grp.Key.MaDV,
                                                                     TenGoiSanh = grp.Key.TenGoiSanh,
                                                                     SLTong = grp.Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                                                     Tong = grp.Sum(x => x.BNTra),
                                                                     lstChiTiet = grp.ToList()
                                                                 }).Where(x => x.Tong != 0).ToList();
                            // The list passed on holds only groups with a nonzero Tong, matching
                            // the DV_LOAI horizontal path.
                            return CreateDataDVNgang(dataChiTietNgangCphiCLS);
                        case v_TheHien.DOC:
                            // Same per-DTBHYT columns as the DV_LOAI vertical case, but the key
                            // holds seven raw fields. The same service in two kho, or under two
                            // MaCLS values, gives two rows.
                            return lstData.GroupBy(x => new { x.MaCLS, x.TenCLS, x.TenLoai, x.TenKho, x.TenDV, x.MaDV, x.TenGoiSanh }).Select(grp => new TongHop
                            {
                                MaCLS = grp.Key.MaCLS,
                                TenCLS = grp.Key.TenCLS,
                                TenLoai = grp.Key.TenLoai,
                                TenKho = grp.Key.TenKho,
                                TenDV = grp.Key.TenDV,
                                MaDV = grp.Key.MaDV,
                                TenGoiSanh = grp.Key.TenGoiSanh,

                                SLThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                ThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra),

                                SLBHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                BHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra),

                                SLTreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                TreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra),

                                SLKSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                KSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra),

                                SLTong = grp.Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                Tong = grp.Sum(x => x.BNTra),

                                lstChiTiet = grp.ToList()
                            }).Where(x => x.Tong != 0).ToList();
                        // As in the DV_LOAI fallback, the service fields are dropped from the key.
                        // Rows are still kept apart by MaCLS and TenCLS, so one loai and kho can
                        // give several rows when CLS values differ.
                        default:
                            return lstData.GroupBy(x => new { x.MaCLS, x.TenCLS, x.TenLoai, x.TenKho, x.TenGoiSanh })
                                .Select(grp => new TongHop
                                {
                                    MaCLS = grp.Key.MaCLS,
                                    TenCLS = grp.Key.TenCLS,
                                    TenLoai = grp.Key.TenLoai,
                                    TenKho = grp.Key.TenKho,
                                    TenGoiSanh = grp.Key.TenGoiSanh,

                                    SLThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                    ThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra),

                                    SLBHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                    BHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra),

                                    SLTreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                    TreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra),

                                    SLKSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                    KSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra),

                                    SLTong = grp.Sum(x => x.BNTra == 0 ? 0 : x.SoLuong),
                                    Tong = grp.Sum(x => x.BNTra),

                                    lstChiTiet = grp.ToList()
                                }).Where(x => x.Tong != 0).ToList();
                    }
                }

                // Reached for any vLoaiTongHop other than DV_LOAI or DV_LOAI_KHO, since each
                // handled case returns from inside its switch, so callers must expect null.
                return null;
            }
        }
        #endregion
    }
}
