/*
 * Builds one summary row per group from the detail rows in lstData and totals amounts and
 * quantities by patient category for the chosen payment basis. Group fields are read back out of
 * tagged segments of the grouping key string. Groups whose total is zero are dropped. The result
 * is either the summary list itself or what CreateDataDVNgang builds from it.
 */
using PELBETOR.Entity.Enum.HosFees.Reports;
using PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV;
using PELBETOR.Entity.HosFees.Reports.TongHopDV;
using System.Data;
using System.Linq;
using PELBETOR.Common;

using System.Data.Common;


namespace PELBETOR.Adapter.HosFees.Reports
{
    public partial class ATongHopDV
    {
        #region Hàm

        public object lstShowData(v_LoaiBL vLoaiBL, bool bThuocVTYTTheoMahh)
        {
            // The second argument is passed through to createStringGroup, so it decides which rows
            // share a key.
            var GroupData = lstData.GroupBy(x => createStringGroup(x, bThuocVTYTTheoMahh));
            // Quantities count SoLuong only where the amount is nonzero, so a row with SoLuong 3
            // and amount 0 adds 0 to SLTong. Rows whose DTBHYT is outside 0, 1, 2 and 4 reach only
            // SLTong and Tong.
            var lstTongHop = GroupData.Select(grp => new TongHop
            {
                TenLoai = grp.Key.getStringBetweenFrist("<TenLoai>", "<TenLoai>"),
                TenDV = grp.Key.getStringBetweenFrist("<TenDV>", "<TenDV>"),
                MaDV = grp.Key.getStringBetweenFrist("<MaDV>", "<MaDV>"),
                TenKho = grp.Key.getStringBetweenFrist("<TenKho>", "<TenKho>"),
                MaCLS = grp.Key.getStringBetweenFrist("<MaCLS>", "<MaCLS>"),
                TenCLS = grp.Key.getStringBetweenFrist("<TenCLS>", "<TenCLS>"),
                TenGoiSanh = grp.Key.getStringBetweenFrist("<TenGoiSanh>", "<TenGoiSanh>"),
                SLThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => getValueBNTra(x, vLoaiBL) == 0 ? 0 : x.SoLuong),
                ThuPhi = grp.Where(x => x.DTBHYT == 0).Sum(x => getValueBNTra(x, vLoaiBL)),
                SLBHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => getValueBNTra(x, vLoaiBL) == 0 ? 0 : x.SoLuong),
                BHYT = grp.Where(x => x.DTBHYT == 1).Sum(x => getValueBNTra(x, vLoaiBL)),
                SLTreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => getValueBNTra(x, vLoaiBL) == 0 ? 0 : x.SoLuong),
                TreEm = grp.Where(x => x.DTBHYT == 2).Sum(x => getValueBNTra(x, vLoaiBL)),
                SLKSK = grp.Where(x => x.DTBHYT == 4).Sum(x => getValueBNTra(x, vLoaiBL) == 0 ? 0 : x.SoLuong),
                KSK = grp.Where(x => x.DTBHYT == 4).Sum(x => getValueBNTra(x, vLoaiBL)),
                SLTong = grp.Sum(x => getValueBNTra(x, vLoaiBL) == 0 ? 0 : x.SoLuong),
                Tong = grp.Sum(x => getValueBNTra(x, vLoaiBL)),
                lstChiTiet = grp.ToList()
            }).Where(x => x.Tong != 0).ToList();
            // The cast to object lets both branches share one return type.
            return vTheHien == v_TheHien.DuyetTheoNhomDichVu ? CreateDataDVNgang(lstTongHop) : (object)lstTongHop;
        }

        private decimal getValueBNTra(ChiTiet chitietX, v_LoaiBL vLoaiBL)
        {
            // Properties are read by name, so renaming them breaks this silently. Any other basis
            // yields 0, which empties the result.
            switch (vLoaiBL)
            {
                case v_LoaiBL.BL:
                    return O.GetValueProperty(chitietX, "BNTra_BL").toDecimal();
                case v_LoaiBL.HĐ:
                    return O.GetValueProperty(chitietX, "BNTra_HD").toDecimal();
                case v_LoaiBL.BNTra:
                    return O.GetValueProperty(chitietX, "BNTra").toDecimal();
                default:
                    return 0;
            }
        }

        #endregion
    }
}
