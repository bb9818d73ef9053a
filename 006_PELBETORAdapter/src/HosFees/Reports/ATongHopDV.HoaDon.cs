/*
 * Builds grouped summary rows for a report from lstData, choosing the grouping key and which
 * totals to fill from two settings, vLoaiTongHop and vTheHien. Each branch groups the raw rows and
 * sums quantities and amounts into MLTongHopDV.TongHop objects that keep their source rows in
 * lstChiTiet. Groups whose amount total is zero are dropped. The CLS display mode then hands its
 * list to CreateDataDVNgang, while the other modes return the list directly, so lstData and both
 * settings must be set before the property is read.
 */
namespace PELBETOR.Adapter.HosFees.Reports
{
    using MLTongHopDV = PELBETOR.Entity.HosFees.Reports.TongHopDV;
    using ENTongHopDV = PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV;
    using System;
    using System.Linq;
    public partial class ATongHopDV
    {
        /// <summary>
        /// Typed as object because branches return either a List of TongHop or whatever
        /// CreateDataDVNgang returns, and null when vLoaiTongHop matches neither handled value, so
        /// callers must cast to match. Nothing is cached: each read regroups lstData from scratch.
        /// </summary>
        public object lstHoaDon
        {
            // Every branch keeps two rules: a row's SoLuong counts toward a quantity total only
            // when its BNTra_HD is nonzero, and any group whose summed BNTra_HD (Tong) is zero is
            // removed. For example, rows (SoLuong 3, BNTra_HD 0) and (SoLuong 2, BNTra_HD 50) in
            // one group give SLTong 2 and Tong 50.
            get
            {
                //Tổng hợp theo chi phí và DV
                if (vLoaiTongHop == ENTongHopDV.v_LoaiTongHop.CphiDV)
                {
                    // In this mode the grouping label depends on each row's CphiCLS flag: flagged
                    // rows are labelled by TenLoai, others by TenKho. A row with CphiCLS false,
                    // TenKho "K1" and TenLoai "L1" therefore lands under "K1".
                    switch (vTheHien)
                    {
                        // Only overall totals (SLTong, Tong) are computed here, with no split by
                        // DTBHYT.
                        case ENTongHopDV.v_TheHien.CLS:
                            // The key member is named TenKho but holds the computed label, which
                            // is written into TenLoai of the result, so TenKho on the result is
                            // not set. Groups also split by service (TenDV, MaDV) and by
                            // TenGoiSanh. Key equality compares every member by value, so strings
                            // differing only in letter case form separate groups.
                            var data0 = lstData.GroupBy(x => new { TenKho = x.CphiCLS ? x.TenLoai : x.TenKho, x.TenDV, x.MaDV, x.TenGoiSanh })
                                                .Select(grp => new MLTongHopDV.TongHop
                                                {
                                                    TenLoai = grp.Key.TenKho,
                                                    TenDV = grp.Key.TenDV,
                                                    MaDV = grp.Key.MaDV,
                                                    TenGoiSanh = grp.Key.TenGoiSanh,
                                                    SLTong = grp.Sum(x =>x.BNTra_HD==0 ? 0 : x.SoLuong),
                                                    Tong = grp.Sum(x => x.BNTra_HD),
                                                    lstChiTiet = grp.ToList(),
                                                })
                                                .Where(x => x.Tong != 0).ToList();
                            // The filtered list is passed on, so zero-total groups never reach
                            // CreateDataDVNgang.
                            return CreateDataDVNgang(data0);
                        // Groups by the computed label plus TenKho. When CphiCLS is false, both
                        // parts hold the same TenKho value and the extra member splits nothing.
                        // When it is true, one TenLoai can yield several rows, one per TenKho.
                        case ENTongHopDV.v_TheHien.Kho:
                            // Amounts and quantities are split by DTBHYT: code 0 feeds ThuPhi, 1
                            // feeds BHYT, 2 feeds TreEm and 4 feeds KSK. Rows with any other code,
                            // such as 3, count only in SLTong and Tong, so Tong can exceed the sum
                            // of the four columns.
                            return lstData.GroupBy(x => new { TenLoai = x.CphiCLS ? x.TenLoai : x.TenKho, x.TenDV, x.MaDV, x.TenKho, x.TenGoiSanh })
                                                .Select(grp => new MLTongHopDV.TongHop
                                                {
                                                    TenLoai = grp.Key.TenLoai,
                                                    TenDV = grp.Key.TenDV,
                                                    MaDV = grp.Key.MaDV,
                                                    TenKho = grp.Key.TenKho,
                                                    TenGoiSanh = grp.Key.TenGoiSanh,
                                                    SLThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_HD==0 ? 0 : x.SoLuong),
                                                    ThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_HD),
                                                    SLBHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_HD==0 ? 0 :x.SoLuong),
                                                    BHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_HD),
                                                    SLTreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra_HD==0 ?0 :x.SoLuong),
                                                    TreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra_HD),
                                                    SLKSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra_HD==0 ? 0 : x.SoLuong),
                                                    KSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra_HD),
                                                    SLTong = grp.Sum(x =>x.BNTra_HD==0 ? 0: x.SoLuong),
                                                    Tong = grp.Sum(x => x.BNTra_HD),
                                                    lstChiTiet = grp.ToList(),
                                                })
                                                .Where(x => x.Tong != 0).ToList();
                        // Any other vTheHien value leaves TenDV and MaDV out of the key. All
                        // services under the same label, TenKho and TenGoiSanh then collapse into
                        // one row, with the same four-way DTBHYT split.
                        default:
                            // With fewer key members than the Kho case, each group can hold rows
                            // of several services. lstChiTiet keeps all of them, so the
                            // per-service detail stays reachable from the merged row.
                            return lstData.GroupBy(x => new { TenLoai = x.CphiCLS ? x.TenLoai : x.TenKho, x.TenKho, x.TenGoiSanh })
                                                .Select(grp => new MLTongHopDV.TongHop
                                                {
                                                    TenLoai = grp.Key.TenLoai,
                                                    TenKho = grp.Key.TenKho,
                                                    TenGoiSanh = grp.Key.TenGoiSanh,
                                                    SLThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_HD==0 ? 0 :x.SoLuong),
                                                    ThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_HD),
                                                    SLBHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_HD==0 ? 0 :x.SoLuong),
                                                    BHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_HD),
                                                    SLTreEm = grp.Where(x => x.DTBHYT == 2).Sum(x =>x.BNTra_HD==0 ?0:x.SoLuong),
                                                    TreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra_HD),
                                                    SLKSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra_HD==0 ?0:x.SoLuong),
                                                    KSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra_HD),
                                                    SLTong = grp.Sum(x => x.BNTra_HD==0 ? 0 :x.SoLuong),
                                                    lstChiTiet = grp.ToList(),
                                                    Tong = grp.Sum(x => x.BNTra_HD),
                                                })
                                                .Where(x => x.Tong != 0).ToList();
                    }
                }
                else if (vLoaiTongHop == ENTongHopDV.v_LoaiTongHop.Dv)
                {
                    // Unlike the CphiDV branch, the key here uses each row's TenLoai and TenKho as
                    // stored, with no CphiCLS substitution. It also always includes MaCLS and
                    // TenCLS.
                    switch (vTheHien)
                    {
                        // Totals match the CphiDV CLS case, with no DTBHYT split.
                        case ENTongHopDV.v_TheHien.CLS:
                            // The result carries MaCLS, TenCLS, TenLoai and TenKho as separate
                            // fields, because all four are part of the key.
                            var lstTemp = lstData.GroupBy(x => new { x.MaCLS, x.TenCLS, x.TenLoai, x.TenKho, x.TenDV, x.MaDV, x.TenGoiSanh })
                                                .Select(grp => new MLTongHopDV.TongHop
                                                {
                                                    MaCLS = grp.Key.MaCLS,
                                                    TenCLS = grp.Key.TenCLS,
                                                    TenLoai = grp.Key.TenLoai,
                                                    TenKho = grp.Key.TenKho,
                                                    TenDV = grp.Key.TenDV,
                                                    MaDV = grp.Key.MaDV,
                                                    TenGoiSanh = grp.Key.TenGoiSanh,
                                                    SLTong = grp.Sum(x => x.BNTra_HD==0 ? 0 :x.SoLuong),
                                                    Tong = grp.Sum(x => x.BNTra_HD),
                                                    lstChiTiet = grp.ToList(),
                                                })
                                                .Where(x => x.Tong != 0).ToList();
                            // As in the other CLS case, only groups with nonzero Tong reach
                            // CreateDataDVNgang.
                            return CreateDataDVNgang(lstTemp);
                        // The key is identical to the CLS case in this branch. The difference is
                        // that the DTBHYT split columns are filled and the list is returned
                        // without further shaping.
                        case ENTongHopDV.v_TheHien.Kho:
                            // As in the CphiDV Kho case, rows whose DTBHYT is not 0, 1, 2 or 4
                            // count only in SLTong and Tong.
                            return lstData.GroupBy(x => new { x.MaCLS, x.TenCLS, x.TenLoai, x.TenKho, x.TenDV, x.MaDV, x.TenGoiSanh })
                                                .Select(grp => new MLTongHopDV.TongHop
                                                {
                                                    MaCLS = grp.Key.MaCLS,
                                                    TenCLS = grp.Key.TenCLS,
                                                    TenLoai = grp.Key.TenLoai,
                                                    TenKho = grp.Key.TenKho,
                                                    TenDV = grp.Key.TenDV,
                                                    MaDV = grp.Key.MaDV,
                                                    TenGoiSanh = grp.Key.TenGoiSanh,
                                                    SLThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_HD==0 ? 0 :x.SoLuong),
                                                    ThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_HD),
                                                    SLBHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_HD==0 ? 0:x.SoLuong),
                                                    BHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_HD),
                                                    SLTreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra_HD==0 ? 0:x.SoLuong),
                                                    TreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra_HD),
                                                    SLKSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra_HD==0 ? 0:x.SoLuong),
                                                    KSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra_HD),
                                                    SLTong = grp.Sum(x => x.BNTra_HD==0 ? 0: x.SoLuong),
                                                    Tong = grp.Sum(x => x.BNTra_HD),
                                                    lstChiTiet = grp.ToList(),
                                                })
                                                .Where(x => x.Tong != 0).ToList();
                        // Leaving TenDV and MaDV out of the key merges services that share MaCLS,
                        // TenCLS, TenLoai, TenKho and TenGoiSanh into one row.
                        default:
                            // Each merged row still holds its source rows in lstChiTiet, and the
                            // zero-total filter applies after merging, so services whose amounts
                            // net to zero together are dropped as a group.
                            return lstData.GroupBy(x => new { x.MaCLS, x.TenCLS, x.TenLoai, x.TenKho, x.TenGoiSanh })
                                                .Select(grp => new MLTongHopDV.TongHop
                                                {
                                                    MaCLS = grp.Key.MaCLS,
                                                    TenCLS = grp.Key.TenCLS,
                                                    TenLoai = grp.Key.TenLoai,
                                                    TenKho = grp.Key.TenKho,
                                                    TenGoiSanh = grp.Key.TenGoiSanh,
                                                    SLThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_HD==0 ? 0 :x.SoLuong),
                                                    ThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_HD),
                                                    SLBHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_HD==0 ? 0 :x.SoLuong),
                                                    BHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_HD),
                                                    SLTreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra_HD==0 ? 0 :x.SoLuong),
                                                    TreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra_HD),
                                                    SLKSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra_HD==0 ? 0 :x.SoLuong),
                                                    KSK = grp.Where(x => x.DTBHYT == 4).Sum(x =>  x.BNTra_HD),
                                                    SLTong = grp.Sum(x => x.BNTra_HD==0 ? 0 :x.SoLuong), 
                                                    lstChiTiet = grp.ToList(),
                                                    Tong = grp.Sum(x => x.BNTra_HD),
                                                })
                                                .Where(x => x.Tong != 0).ToList();
                    }
                }
                // Reached only when vLoaiTongHop is neither CphiDV nor Dv; vTheHien is not
                // consulted in that case.
                return null;
            }
        }
    }
}
