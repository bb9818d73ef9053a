/*
 * Builds one PostgreSQL query that gathers lab test results for a single visit into the column
 * layout named by EChi_tiet_cls. Four local result tables each yield one SELECT with the same
 * column list, and the SELECTs are chained with UNION ALL. When vLoadDataFor is Tất_cả, rows from
 * lorrinor.lorrinor_xetnghiem are appended in the same layout. Rows are filtered by the instance's
 * mabn and makb values, so those must be set before the call.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using System.Collections.Generic;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        /// <summary>
        /// Returns the SQL text only; ma_lk is written into every row as a literal via toPgVAR
        /// rather than read from any table.
        /// </summary>
        public string xSQLXetNghiem(string ma_lk)
        {
            string 
                sSQL = "";
            (new List<string>() {
                "psmotaxn"
                ,"pssinhthiet"
                ,"pstebaotucung"
                ,"psdom"
                ,}).ForEach(tablename =>
                {
                    // The separator is skipped only for the first table, so the query never starts
                    // with UNION ALL.
                    if (sSQL.IsNotEmpty()) sSQL += " UNION ALL ";
                    sSQL += " SELECT    ";

                    // UNION ALL pairs columns by position, so every branch, including the external
                    // one below, must keep this exact column order and count.
                    sSQL += $"         {ma_lk.toPgVAR()} AS {O2.OfName(EChi_tiet_cls, x => x.MA_LK)}, ";
                    sSQL += $"         COALESCE(dmcls.{O2.OfName(currentObj.dmcls, x => x.macls_byt)},'') AS {O2.OfName(EChi_tiet_cls, x => x.MA_DICH_VU)}, ";
                    sSQL += $"         COALESCE(dmcls.{O2.OfName(currentObj.dmcls, x => x.ma_chi_so)},'') AS {O2.OfName(EChi_tiet_cls, x => x.MA_CHI_SO)}, ";
                    sSQL += $"         COALESCE(dmcls.{O2.OfName(currentObj.dmcls, x => x.ten_chi_so)},'') AS {O2.OfName(EChi_tiet_cls, x => x.TEN_CHI_SO)}, ";
                    sSQL += $"         COALESCE(xn.{O2.OfName(currentObj.psmotaxn, x => x.mamay)},'') AS {O2.OfName(EChi_tiet_cls, x => x.mamayonhis)}, ";

                    // Defaults for the three per-table columns: c1 is the result value column, c2
                    // the staff code column (also used in the dmnhanvien join), and c3 the
                    // pg_ngayyl expression.
                    var c1 = "ketqua";
                    var c2 = "manv";
                    // LEAST picks the earlier of the visit date and the test date; PostgreSQL's
                    // LEAST skips NULLs, so a missing test date falls back to ngaykcb.
                    // 'YYYYMMDDHH24MI' gives a 12-character year-to-minute string.
                    var c3 = " TO_CHAR(LEAST(xn.ngaykcb, xn.ngayxn),'YYYYMMDDHH24MI') AS pg_ngayyl, ";

                    // forceEqual picks the per-table overrides; for example, pstebaotucung reads
                    // sotebao as the value, manv_th as staff and ngayth as the test date.
                    if (tablename.forceEqual("psmotaxn"))
                    {
                        c2 = "nvthuchien";
                        c3 = " TO_CHAR(LEAST(xn.ngaykcb, xn.ngayxn),'YYYYMMDDHH24MI') AS pg_ngayyl, ";
                    }
                    else if (tablename.forceEqual("pssinhthiet"))
                    {
                        c2 = "manvtraketqua";
                        c3 = " TO_CHAR(LEAST(xn.ngaykcb, xn.ngaytra),'YYYYMMDDHH24MI') AS pg_ngayyl, ";
                    }
                    else if (tablename.forceEqual("pstebaotucung"))
                    {
                        c1 = "sotebao";
                        c2 = "manv_th";
                        c3 = " TO_CHAR(LEAST(xn.ngaykcb, xn.ngayth),'YYYYMMDDHH24MI') AS pg_ngayyl, ";
                    }
                    else if (tablename.forceEqual("psdom"))
                    {
                        c1 = "soxetnghiem";
                        c2 = "manv_th";
                        c3 = " TO_CHAR(LEAST(xn.ngaykcb, xn.ngayth),'YYYYMMDDHH24MI') AS pg_ngayyl, ";
                    }

                    sSQL += $"         COALESCE(xn.{ c1 },'') AS {O2.OfName(EChi_tiet_cls, x => x.GIA_TRI)}, ";
                    sSQL += $"         xn.ngaykcb AS {O2.OfName(EChi_tiet_cls, x => x.pg_ngaykcb)}, ";

                    sSQL += $"         '' AS {O2.OfName(EChi_tiet_cls, x => x.MO_TA)}, ";
                    sSQL += $"         '' AS {O2.OfName(EChi_tiet_cls, x => x.KET_LUAN)}, ";
                    sSQL += c3;
                    // Same table-to-date mapping as c3, but this returns the raw timestamp as
                    // ngayxn instead of the formatted text.
                    var cn3 = "ngayxn";
                    if(tablename.forceEqual("pssinhthiet")) cn3 = "ngaytra";
                    else if (tablename.forceEqual("pstebaotucung")) cn3 = "ngayth";
                    else if (tablename.forceEqual("psdom")) cn3 = "ngayth";
                    sSQL += $"         xn.{ cn3 } AS {O2.OfName(EChi_tiet_cls, x => x.ngayxn)}, ";
                    sSQL += $"         COALESCE(dmcls.{ "macls" },'') AS {"dmcls_macls" }, ";
                    sSQL += $"         COALESCE(dmcls.{ "macha" },'') AS {"dmcls_macha" }, ";
                    // The staff code comes from whichever column c2 names, so each table's staff
                    // can be matched to its practice certificate.
                    sSQL += $"         COALESCE(xn.{ c2 },'') AS {"pg_manv" }, ";
                    sSQL += $"         COALESCE(dmnhanvien.{ "macc_hanhnghe_cv2348" },'') AS {"dmnhanvien_macc_hanhnghe_cv2348" }, ";
                    sSQL += $"         COALESCE(dmcls.don_vi_do,'') AS DON_VI_DO, ";
                    sSQL += $"         COALESCE(dmcls.dvt,'') AS {"dmcls_dvt" }, ";
                    sSQL += $"         COALESCE(dmcls.tencls,'') AS {"dmcls_tencls" }, ";
                    sSQL += $"         '' AS { "lorrinor" }, ";
                    sSQL += $"         '' AS {"CHUAN_SQL" } ";
                    sSQL += $" FROM  current.{tablename} AS xn ";
                    // The INNER JOIN drops result rows with no catalogue entry, and also those
                    // whose catalogue kho is TT or PT.
                    sSQL += $" INNER JOIN {O.OfTable(currentObj.dmcls)} AS dmcls ON dmcls.macls = xn.macls AND dmcls.kho NOT IN ('TT','PT') ";
                    sSQL += $" LEFT JOIN {O.OfTable(currentObj.dmmamay)} AS dmmamay ON dmmamay.mamay = xn.mamay ";
                    // LEFT JOIN keeps result rows even when the staff code matches no employee;
                    // the certificate then becomes '' through COALESCE.
                    sSQL += $" LEFT JOIN {O.OfTable(currentObj.dmnhanvien)} AS dmnhanvien ON xn.{ c2 } = dmnhanvien.manv ";
                    sSQL += $" WHERE   xn.mabn={mabn.toPgVAR() } ";
                    sSQL += $"     AND xn.makb={makb.toPgVAR() } ";

                    sSQL = sSQL ?? "";
                });



            // The external block is added only for the Tất_cả load mode. sSQL is non-empty after
            // the loop, so UNION ALL is always needed here.
            if (vLoadDataFor == v_LoadDataFor.Tất_cả)
            {
                sSQL += " UNION ALL ";
                sSQL += " SELECT    ";

                sSQL += $"         {ma_lk.toPgVAR()} AS {O2.OfName(EChi_tiet_cls, x => x.MA_LK)}, ";
                sSQL += $"         COALESCE(dmcls.{O2.OfName(currentObj.dmcls, x => x.macls_byt)},'') AS {O2.OfName(EChi_tiet_cls, x => x.MA_DICH_VU)}, ";
                sSQL += $"         COALESCE(dmcls.{O2.OfName(currentObj.dmcls, x => x.ma_chi_so)},'') AS {O2.OfName(EChi_tiet_cls, x => x.MA_CHI_SO)}, ";
                sSQL += $"         COALESCE(dmcls.{O2.OfName(currentObj.dmcls, x => x.ten_chi_so)},'') AS {O2.OfName(EChi_tiet_cls, x => x.TEN_CHI_SO)}, ";
                // The external table has no machine or staff columns used here, so these positions
                // get empty strings to keep the layout aligned.
                sSQL += $"         '' AS mamayonhis, ";

                sSQL += $"         COALESCE(xn.ketqua,'') AS {O2.OfName(EChi_tiet_cls, x => x.GIA_TRI)}, ";
                sSQL += $"         xn.ngaykcb AS {O2.OfName(EChi_tiet_cls, x => x.pg_ngaykcb)}, ";
                sSQL += $"         '' AS {O2.OfName(EChi_tiet_cls, x => x.MO_TA)}, ";
                sSQL += $"         '' AS {O2.OfName(EChi_tiet_cls, x => x.KET_LUAN)}, ";
                // Unlike the local tables, pg_ngayyl here uses the visit date alone.
                sSQL += $"        TO_CHAR(xn.ngaykcb,'YYYYMMDDHH24MI') AS pg_ngayyl, ";
                sSQL += $"         xn.ngayxn AS ngayxn, ";
                sSQL += $"         COALESCE(dmcls.{ "macls" },'') AS {"dmcls_macls" }, ";
                sSQL += $"         COALESCE(dmcls.{ "macha" },'') AS {"dmcls_macha" }, ";
                sSQL += $"         '' AS {"pg_manv" }, ";
                sSQL += $"         '' AS {"dmnhanvien_macc_hanhnghe_cv2348" }, ";
                sSQL += $"         COALESCE(dmcls.don_vi_do,'') AS DON_VI_DO, ";
                sSQL += $"         COALESCE(dmcls.dvt,'') AS {"dmcls_dvt" }, ";
                sSQL += $"         COALESCE(dmcls.tencls,'') AS {"dmcls_tencls" }, ";
                // The lorrinor column is filled only on external rows, which lets callers tell them
                // apart from local results.
                sSQL += $"         '{ "lorrinor" }' AS { "lorrinor" }, ";
                sSQL += $"         '' AS {"CHUAN_SQL" } ";
                sSQL += $" FROM  lorrinor.lorrinor_xetnghiem AS xn ";
                // This is a LEFT JOIN with no kho filter, so external rows stay even without a
                // catalogue match. Their catalogue fields then become '' through COALESCE.
                sSQL += $" LEFT JOIN {O.OfTable(currentObj.dmcls)} AS dmcls ON dmcls.macls = xn.macls ";
                sSQL += $" WHERE   xn.mabn={mabn.toPgVAR() } ";
                sSQL += $"     AND xn.makb={makb.toPgVAR() } ";
            }
            // The finished text goes back unexecuted, and every branch is filtered by the same
            // mabn and makb.
            return sSQL;
        }
    }
}
