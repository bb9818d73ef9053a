/*
 * Builds the receipt summary returned by lstBienLai. Rows in lstData are grouped by a key chosen
 * from the vLoaiTongHop and vTheHien settings. Each group gets summed quantities and amounts, both
 * overall and split by DTBHYT value. Only BNTra_BL is summed as the amount, and a row's SoLuong
 * counts only when that amount is nonzero. Groups whose amount total is zero are dropped, and each
 * kept group keeps its source rows in lstChiTiet.
 */
using System.Data;
using System.Linq;
using PELBETOR.Adapter;
using System.Data.SqlClient;
using PELBETOR.Entity;
using PELBETOR.Adapter.HosFees.Reports;
using PELBETOR.Entity.HosFees.Reports.TongHopDV;
using PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV;

namespace PELBETOR.Adapter.HosFees.Reports
{
    public partial class ATongHopDV
    {

        #region properties
        /// <summary>
        /// Typed as object because the branches return different things: a List of TongHop,
        /// whatever CreateDataDVNgang returns, or null. Every read recomputes the grouping from the
        /// current lstData, so read it once after the data and both settings are in place.
        /// </summary>
        public object lstBienLai
        {
            get
            {

                // In the Ngang mode, rows flagged CphiCLS are grouped under TenLoai instead of
                // TenKho, so they form their own group rather than joining a store's group.
                if (vLoaiTongHop == v_LoaiTongHop.Ngang) //dạng ngang
                {
                    switch (vTheHien)
                    {
                        case v_TheHien.TheoKho_TenDV:
                            // Only the overall totals are filled here, and the list is handed to
                            // CreateDataDVNgang rather than returned. For example, a group with
                            // rows (BNTra_BL 100, SoLuong 2) and (BNTra_BL 0, SoLuong 5) gives
                            // Tong 100 and SLTong 2. A group whose amounts cancel out to 0 is
                            // removed even if it has nonzero rows.
                            var lstDVKho = lstData.GroupBy(x=> new { makho = x.CphiCLS ? x.TenLoai : x.TenKho, madv = x.TenDV, madichvu = x.MaDV, magoisanh = x.TenGoiSanh}).Select(grp => new TongHop { TenLoai = grp.Key.makho, TenDV = grp.Key.madv, MaDV = grp.Key.madichvu, TenGoiSanh = grp.Key.magoisanh, SLTong = grp.Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), Tong = grp.Sum(x => x.BNTra_BL), lstChiTiet = grp.ToList() }).Where(x=>x.Tong != 0).ToList();
                            return CreateDataDVNgang(lstDVKho);
                        case v_TheHien.TheoKho_TenDichVu:
                            // The buckets split by DTBHYT 0, 1, 2 and 4. A row with any other
                            // DTBHYT value counts only toward SLTong and Tong, so the buckets need
                            // not add up to the totals. For example, rows (DTBHYT 0, 100, qty 2)
                            // and (DTBHYT 3, 50, qty 1) give ThuPhi 100, SLThuPhi 2, Tong 150 and
                            // SLTong 3.
                            var lstKhoDV = lstData.GroupBy(x => new { makho = x.CphiCLS ? x.TenLoai : x.TenKho, madv = x.TenDV, madichvu = x.MaDV, tenkho = x.TenKho, magoisanh = x.TenGoiSanh }).Select(grp => new TongHop { TenLoai = grp.Key.makho, TenDV = grp.Key.madv, MaDV = grp.Key.madichvu, TenKho = grp.Key.tenkho, TenGoiSanh = grp.Key.magoisanh, SLThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), ThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_BL), SLBHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), BHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_BL), SLTreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), TreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra_BL), SLKSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), KSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra_BL), SLTong = grp.Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), Tong = grp.Sum(x => x.BNTra_BL), lstChiTiet = grp.ToList() }).Where(x => x.Tong != 0).ToList();
                            return lstKhoDV;
                        default:
                            // Same buckets as the case above, but the service is left out of the
                            // key, so all services of one store and package collapse into one row.
                            var lstDV = lstData.GroupBy(x => new { makho = x.CphiCLS ? x.TenLoai : x.TenKho, tenkho = x.TenKho, magoisanh = x.TenGoiSanh }).Select(grp => new TongHop { TenLoai = grp.Key.makho, TenKho = grp.Key.tenkho, TenGoiSanh = grp.Key.magoisanh, SLThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), ThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_BL), SLBHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), BHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_BL), SLTreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), TreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra_BL), SLKSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), KSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra_BL), SLTong = grp.Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), Tong = grp.Sum(x => x.BNTra_BL), lstChiTiet = grp.ToList() }).Where(x => x.Tong != 0).ToList();
                            return lstDV;
                    }
                }

                // In this mode the store part of the key is always TenLoai, with no CphiCLS
                // switch. MaCLS and TenCLS are added to the key, so groups are also split per CLS
                // code.
                if (vLoaiTongHop == v_LoaiTongHop.ClCdTenKho) //masocs chi định tên kho
                {
                    switch (vTheHien)
                    {
                        case v_TheHien.TheoKho_TenDV:
                            // Unlike the Ngang branch, TenKho is part of the key and is copied
                            // into the result. The list still goes through CreateDataDVNgang.
                            var lstDVKhoCLS = lstData.GroupBy(x => new { cls = x.MaCLS, tencls = x.TenCLS, makho = x.TenLoai, tenkho = x.TenKho, madv = x.TenDV, madichvu = x.MaDV, magoisanh = x.TenGoiSanh}).Select(grp => new TongHop { MaCLS = grp.Key.cls, TenCLS = grp.Key.tencls, TenLoai = grp.Key.makho, TenKho = grp.Key.tenkho, TenDV = grp.Key.madv, MaDV = grp.Key.madichvu, TenGoiSanh = grp.Key.magoisanh, SLTong = grp.Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), Tong = grp.Sum(x => x.BNTra_BL), lstChiTiet = grp.ToList() }).Where(x => x.Tong != 0).ToList();
                            return CreateDataDVNgang(lstDVKhoCLS);
                        case v_TheHien.TheoKho_TenDichVu:
                            // This is the finest grouping: CLS, type, store, service and package.
                            // It uses the same DTBHYT buckets, where values other than 0, 1, 2 and
                            // 4 reach only the totals.
                            var lstKhoDVCLS = lstData.GroupBy(x => new { cls = x.MaCLS, tencls = x.TenCLS, makho = x.TenLoai, madv = x.TenDV, madichvu = x.MaDV, tenkho = x.TenKho, magoisanh = x.TenGoiSanh }).Select(grp => new TongHop { 
                                MaCLS = grp.Key.cls, 
                                TenCLS = grp.Key.tencls,
                                TenLoai = grp.Key.makho, 
                                TenDV = grp.Key.madv, 
                                MaDV = grp.Key.madichvu, 
                                TenKho = grp.Key.tenkho,
                                TenGoiSanh = grp.Key.magoisanh,
                                SLThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong),
                                ThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => x.BNTra_BL),
                                SLBHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong),
                                BHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_BL),
                                SLTreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong),
                                TreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => x.BNTra_BL),
                                SLKSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong),
                                KSK = grp.Where(x => x.DTBHYT == 4).Sum(x => x.BNTra_BL),
                                SLTong = grp.Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong),
                                Tong = grp.Sum(x => x.BNTra_BL), 
                                lstChiTiet = grp.ToList()
                            }).Where(x => x.Tong != 0).ToList();
                            return lstKhoDVCLS;
                        default:
                            // The service is dropped from the key, so one row per CLS, type, store
                            // and package.
                            var lstDVCLS = lstData.GroupBy(x => new { cls = x.MaCLS, tencls = x.TenCLS, makho = x.TenLoai, tenkho = x.TenKho, magoisanh = x.TenGoiSanh}).Select(grp => new TongHop { MaCLS = grp.Key.cls, TenCLS = grp.Key.tencls, TenLoai = grp.Key.makho, TenKho = grp.Key.tenkho, TenGoiSanh = grp.Key.magoisanh, SLThuPhi = grp.Where(x=>x.DTBHYT==0).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), ThuPhi = grp.Where(x=>x.DTBHYT==0).Sum(x => x.BNTra_BL), SLBHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), BHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => x.BNTra_BL), SLTreEm = grp.Where(x=>x.DTBHYT==2).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), TreEm = grp.Where(x=>x.DTBHYT==2).Sum(x => x.BNTra_BL), SLKSK = grp.Where(x=>x.DTBHYT==4).Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), KSK = grp.Where(x=>x.DTBHYT==4).Sum(x => x.BNTra_BL), SLTong = grp.Sum(x => x.BNTra_BL == 0 ? 0 : x.SoLuong), Tong = grp.Sum(x => x.BNTra_BL), lstChiTiet = grp.ToList() }).Where(x => x.Tong != 0).ToList();
                            return lstDVCLS;
                    }
                }

                // Any other vLoaiTongHop value returns null, so callers must handle a null result.
                return null;
            }
        }
        #endregion
    }
}
