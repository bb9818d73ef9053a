/*
 * Builds the data for the service summary report in three shapes: a per-patient list, a list of
 * distinct receipts, and a wide DataTable with one count column and one amount column per service
 * code. The per-patient list groups lstData, then adds ThucThu totals from lstBKBienLai and
 * miengiam/thatthu totals read from the current.congno table. The wide table takes its service
 * columns from bctonghopdv when that table exists and has rows, or else from the input's own MaDV
 * values. Its rows are keyed by TenLoai or by MaCLS, depending on vLoaiTongHop.
 */
using PELBETOR;
using PELBETOR.Adapter;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV;
using PELBETOR.Entity.HosFees.Reports.TongHopDV;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace PELBETOR.Adapter.HosFees.Reports
{
    public partial class ATongHopDV
    {
        #region Danh sách mã Bệnh nhân

        /// <summary>
        // Dùng cho Báo cáo tổng hợp dịch vụ, dạng Dọc
        /// </summary>
        public object lstTatCa_BKBenhNhan
        {
            get
            {
                // Rows whose Kho matches "xMGx" or "xTTx" are left out, and the rest are summed
                // per (MaBN, SoID, NoiTru). For example, three rows for one patient and visit with
                // BNTra 10, 20 and 5 become one entry with BNTra 35.
                var listBenhNhan = (from x in lstData.Where(x => x.Kho.forceEqual("xMGx").IsFasle() && x.Kho.forceEqual("xTTx").IsFasle()) group x by new { MaBN = x.MaBN, SoID = x.SoID, NoiTru = x.NoiTru } into grp select new ChiTiet_BL() { MaBN = grp.Key.MaBN, SoID = grp.Key.SoID, NoiTru = grp.Key.NoiTru, BNTra = grp.Sum(x => x.BNTra), BNTra_BL = grp.Sum(x => x.BNTra_BL), BNTra_HD = grp.Sum(x => x.BNTra_HD) }).ToList();

                if (listBenhNhan.Any())
                {
                    // Only congno rows whose combined miengiam and thatthu is non-zero are loaded,
                    // with nulls counted as 0, so patients without such rows keep their default
                    // MienGiam and ThatThu.
                    var lstCongNoHaveMGTT = ClsList.ToListEntity<congno>(ClsPostgres.CmdPgSQL.GetDataTable("SELECT * FROM current.congno WHERE COALESCE(miengiam,0)+COALESCE(thatthu,0)<>0"));
                    if (lstCongNoHaveMGTT.IsNull()) lstCongNoHaveMGTT = new List<congno>();

                    // Read once into a local so the per-patient lambda uses the same collection
                    // instead of reading the member again for every patient.
                    var lstBienLai01 = lstBKBienLai;
                    listBenhNhan.ForEach(x =>
                    {
                        // Thực thu
                        x.ThucThu = lstBienLai01.Where(o => o.MaBN == x.MaBN && o.SoID == x.SoID && o.NoiTru == x.NoiTru).Sum(o => o.ThucThu);
                        x.ThucThu_Thuong = lstBienLai01.Where(o => o.MaBN == x.MaBN && o.SoID == x.SoID && o.NoiTru == x.NoiTru).Sum(o => o.ThucThu_Thuong);
                        x.ThucThu_DichVu = lstBienLai01.Where(o => o.MaBN == x.MaBN && o.SoID == x.SoID && o.NoiTru == x.NoiTru).Sum(o => o.ThucThu_DichVu);

                        // Miễn Giảm, Thất thu
                        var congno = lstCongNoHaveMGTT.Where(z => z.mabn.forceEqual(x.MaBN) && z.makb.forceEqual(x.SoID).IsOR(z.maba.forceEqual(x.SoID)));
                        if (congno.Any())
                        {
                            x.MienGiam = congno.Sum(z => z.miengiam);
                            x.ThatThu = congno.Sum(z => z.thatthu);
                        }
                    });
                }

                // The result is projected to an anonymous type. Lech_*, KhongLayThuoc and LechCODE
                // are passed through as the ChiTiet_BL entries hold them, because this getter
                // never assigns them.
                return listBenhNhan.Select(x => new { MaBN = x.MaBN, SoID = x.SoID, NoiTru = x.NoiTru, ThucThu = x.ThucThu, ThucThu_Thuong = x.ThucThu_Thuong, ThucThu_DichVu = x.ThucThu_DichVu, BNTra = x.BNTra, BNTra_BL = x.BNTra_BL, BNTra_HD = x.BNTra_HD, Lech_BNTra = x.Lech_BNTra, Lech_BNTra_BL = x.Lech_BNTra_BL, Lech_BNTra_HD = x.Lech_BNTra_HD, MienGiam = x.MienGiam, ThatThu = x.ThatThu, KhongLayThuoc = x.KhongLayThuoc, LechCODE = x.LechCODE });
            }
        }

        /// <summary>
        /// Dùng cho Báo cáo tổng hợp dịch vụ, dạng Biên lai
        /// </summary>
        public object lstTatCa_BKBienLai
        {
            get
            {
                // The amounts are part of the grouping key, so rows that are identical in every
                // listed field collapse into one and nothing is summed. For example, two rows for
                // the same receipt with ThucThu 100 each give a single row with ThucThu 100.
                return (from x in lstData_BKBienLai.GroupBy(x => new { x.MaBN, x.SoID, x.SoCT, x.KyHieu, x.Quyen, x.SoBL, x.NoiTru, x.NgayCT, x.ThucThu, x.ThucThu_Thuong, x.ThucThu_DichVu }) select new ChiTiet_BL() { MaBN = x.Key.MaBN, SoID = x.Key.SoID, SoCT = x.Key.SoCT, KyHieu = x.Key.KyHieu, Quyen = x.Key.Quyen, SoBL = x.Key.SoBL, NoiTru = x.Key.NoiTru, NgayCT = x.Key.NgayCT, ThucThu = x.Key.ThucThu, ThucThu_Thuong = x.Key.ThucThu_Thuong, ThucThu_DichVu = x.Key.ThucThu_DichVu }).ToList().Select(x => new { MaBN = x.MaBN, SoID = x.SoID, SoCT = x.SoCT, NgayCT = x.NgayCT, KyHieu = x.KyHieu, Quyen = x.Quyen, SoBL = x.SoBL, NoiTru = x.NoiTru, ThucThu = x.ThucThu, ThucThu_Thuong = x.ThucThu_Thuong, ThucThu_DichVu = x.ThucThu_DichVu });
            }
        }

        #endregion Danh sách mã Bệnh nhân

        #region Hàm DATATABLE

        private DataTable CreateDataDVNgang(List<TongHop> lstTemp)
        {
            // Callers get null, not an empty table, when there is no input.
            if (lstTemp.IsNull() || lstTemp.Count == 0) return null;

            // Any failure below, such as a duplicate column name, is rethrown as the exception
            // that AddString returns for the report message.
            try
            {
                var dtDVNgang = new DataTable();

                // tạo cột
                var listFirst = O2.OfParaName(ETongHop, x => new { x.TenKho, x.TenLoai, x.MaCLS, x.TenCLS, x.TenGoiSanh }).ToList();
                // The text header columns for TenKho, TenLoai, MaCLS, TenCLS and TenGoiSanh come
                // first, followed by the two decimal grand-total columns.
                listFirst.ForEachIfNotNull(x => { dtDVNgang.Columns.Add(x, typeof(string)); });
                dtDVNgang.Columns.Add("soluot_tongcong", typeof(decimal));
                dtDVNgang.Columns.Add("tien_tongcong", typeof(decimal));

                // The configured service list is used only when the bctonghopdv table exists and
                // returns rows, ordered by thutu. Otherwise the distinct MaDV values from the
                // input are used, in the order they first appear.
                var lstbctonghopdv = (ClsDBStruc.ExistsTable(currentObj.bctonghopdv.OfTable())) ? Adapter.Common.findEntity.findList<bctonghopdv>().OrderBy(x => x.thutu).ToList() : null;
                var listTemp_Col = new List<string>();
                if (lstbctonghopdv.newListIfNull().Any())
                {
                    listTemp_Col = lstbctonghopdv.Select(x => x.madv).ToList();
                }
                else
                {
                    listTemp_Col = lstTemp.Select(x => x.MaDV).Distinct().ToList();
                }

                // Each service code adds two decimal columns, PrefixSoLuot + code and PrefixTien +
                // code. A repeated madv in bctonghopdv would add the same column name twice.
                foreach (var item in listTemp_Col)
                {
                    dtDVNgang.Columns.Add(PrefixSoLuot + item, typeof(decimal));
                    dtDVNgang.Columns.Add(PrefixTien + item, typeof(decimal));
                }

                // dữ liệu
                Dictionary<string, string> listTemp = null;

                // In TenLoai mode each distinct TenLoai is both key and value. In the other mode
                // each MaCLS is paired with the TenCLS of its first row.
                if (vLoaiTongHop == v_LoaiTongHop.TenLoai) listTemp = lstTemp.Select(x => x.TenLoai).Distinct().ToDictionary(x => x, x => x);
                else listTemp = lstTemp.GroupBy(x => x.MaCLS).Select(x => new { MaCLS = x.Key, TenCLS = x.First().TenCLS }).ToDictionary(x => x.MaCLS, x => x.TenCLS);

                foreach (var item in listTemp)
                {
                    var dr = dtDVNgang.NewRow();
                    // TenLoai rows leave the MaCLS and TenCLS cells unset. They match rows with
                    // ==, while the MaCLS branch matches with forceEqual.
                    if (vLoaiTongHop == v_LoaiTongHop.TenLoai)
                    {
                        // listTemp_Prop
                        var list = lstTemp.Where(x => x.TenLoai == item.Key);
                        dr[O2.OfName(ETongHop, x => x.TenKho)] = list.First().TenKho;
                        dr[O2.OfName(ETongHop, x => x.TenLoai)] = item.Key;
                        dr[O2.OfName(ETongHop, x => x.TenGoiSanh)] = list.First().TenGoiSanh;
                        dr["soluot_tongcong"] = list.Sum(x => x.SLTong);
                        dr["tien_tongcong"] = list.Sum(x => x.Tong);

                        // listTemp_Col
                        foreach (var sCol in listTemp_Col)
                        {
                            // A service code with no matching rows gets 0 in both of its cells,
                            // because Sum of an empty sequence is 0.
                            var listTemp_COL = list.Where(x => x.MaDV.forceEqual(sCol));
                            dr[PrefixSoLuot + sCol] = listTemp_COL.Sum(x => x.SLTong);
                            dr[PrefixTien + sCol] = listTemp_COL.Sum(x => x.Tong);
                        }
                    }
                    else
                    {
                        // listTemp_Prop
                        var list = lstTemp.Where(x => x.MaCLS.forceEqual(item.Key));
                        dr[O2.OfName(ETongHop, x => x.TenKho)] = list.First().TenKho;
                        dr[O2.OfName(ETongHop, x => x.TenLoai)] = list.First().TenLoai;
                        dr[O2.OfName(ETongHop, x => x.MaCLS)] = list.First().MaCLS;
                        dr[O2.OfName(ETongHop, x => x.TenCLS)] = list.First().TenCLS;
                        dr[O2.OfName(ETongHop, x => x.TenGoiSanh)] = list.First().TenGoiSanh;
                        dr["soluot_tongcong"] = list.Sum(x => x.SLTong);
                        dr["tien_tongcong"] = list.Sum(x => x.Tong);

                        // listTemp_Col
                        foreach (var sCol in listTemp_Col)
                        {
                            var listTemp_COL = list.Where(x => x.MaDV.forceEqual(sCol));
                            dr[PrefixSoLuot + sCol] = listTemp_COL.Sum(x => x.SLTong);
                            dr[PrefixTien + sCol] = listTemp_COL.Sum(x => x.Tong);
                        }
                    }
                    dtDVNgang.Rows.Add(dr);
                }

                // The table is passed by ref to MapColumnBC after all rows are filled, so it is
                // the last step before the table is returned.
                MapColumnBC(ref dtDVNgang);
                return dtDVNgang;
            }
            catch (System.Exception ex) { throw ex.AddString("Lỗi tạo báo cáo theo đơn vị dạng ngang."); }
        }

        #endregion Hàm DATATABLE
    }
}
