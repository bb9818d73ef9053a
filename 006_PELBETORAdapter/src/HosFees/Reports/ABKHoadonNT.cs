/*
 * Builds and runs one SQL report over current.thuchi rows with nhathuoc = 1 in the report period,
 * joined to their item lines, patient, age, distributor and stock balance, and reshapes the result
 * into three lists. xSQL first reads the warehouse codes that limit which item lines join, then
 * assembles the query text. LoadData runs that query, sorts the detail rows, and fills DsHoadon
 * with one entry per oid_thuchi and DsHanghoa with per-item totals. DsHoadon and DsHanghoa hold
 * data only after LoadData has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common.Gas;

namespace PELBETOR.Adapter.HosFees.Reports
{
    public class ABKHoadonNT
    {
        /// <summary>
        /// Its timeBC supplies the date condition in xSQL, so it must be non-null before xSQL or
        /// LoadData is called.
        /// </summary>
        public Entity.Common.ELogin Login = null;
        public Entity.HosFees.Reports.EBKHoadonNT.chitiet Echitiet = new Entity.HosFees.Reports.EBKHoadonNT.chitiet();
        public Entity.current.thuchi Ethuchi = new Entity.current.thuchi();

        public ABKHoadonNT(Entity.Common.ELogin login)
        {
            Login = login;
        }

        public string xSQL()
        {
            try
            {
                // These khocpc values (loai = 1, khoaduoc = 2) become the IN list that limits
                // which pshdxn lines join.
                DataTable dtkhocpc = CmdPgSQL.GetDataTable("SELECT khocpc FROM current.dmkhocp WHERE loai = 1 AND khoaduoc = 2;");

                string vSQL = "";
                vSQL += " SELECT  ";
                vSQL += "    tc.oid AS oid_thuchi, tc.mabn, tc.makb, tc.ngayct, tc.lydo AS lydothu, ";
                // When mabn equals makb, the age comes from chungtu, labelled by dvttuoibl 1, 2 or
                // 3. Any other case falls back to psdangky, where dvttuoi 3 or 2 picks the label
                // and anything else gets Tuổi. For example, dvttuoi = 2 and tuoi = 5 give '5
                // Tháng'.
                vSQL += "    CASE WHEN tc.mabn=tc.makb AND ct.dvttuoibl=1 THEN ct.tuoibl||' '|| 'Tuổi' ";
                vSQL += "         WHEN tc.mabn=tc.makb AND ct.dvttuoibl=2 THEN ct.tuoibl||' '|| 'Tháng'  ";
                vSQL += "         WHEN tc.mabn=tc.makb AND ct.dvttuoibl=3 THEN ct.tuoibl||' '|| 'Ngày'  ";
                vSQL += "         WHEN dk.dvttuoi=3 THEN dk.tuoi||' '|| 'Ngày' ";
                vSQL += "         WHEN dk.dvttuoi=2 THEN dk.tuoi||' '|| 'Tháng' ";
                vSQL += "         ELSE dk.tuoi||' '||'Tuổi' END AS tuoi, ";
                vSQL += "    tc.khct AS kyhieu, ";
                vSQL += "    tc.quyen, tc.sobl, tc.thucthu, ";
                vSQL += "    tc.nguoigiao AS hoten, ";
                vSQL += "     bn.diachi, ";
                vSQL += "    hd.mahh, thuoc.tenhh, thuoc.dvt, COALESCE(hd.soluong,0) AS soluong, ";
                vSQL += "    COALESCE(hd.thanhtien,0) AS thanhtien, ";
                vSQL += "    COALESCE(hd.solo,'') AS solo, COALESCE(hd.handung,'') AS handung, ";
                vSQL += "    hd.oid AS oid_pshdxn, ";
                vSQL += "    pp.tendv AS nhapp,";
                vSQL += "    COALESCE(tk.toncuoi,0) AS toncuoi, ";
                vSQL += "     '' AS chuan_sql ";
                vSQL += " FROM current.thuchi AS tc ";
                vSQL += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn=tc.mabn ";
                // These filters sit in the ON clause of a LEFT JOIN, so a receipt with no matching
                // line still appears once, with null item columns that the COALESCE calls above
                // turn into 0 or ''.
                vSQL += " LEFT JOIN current.pshdxn AS hd ON hd.mabn=tc.mabn AND hd.makh=tc.makb AND hd.soctvp=tc.soct ";
                vSQL += "      AND hd.xoa=0 ";
                // Each code has its single quotes doubled and is then wrapped in quotes, so a
                // value containing an apostrophe stays one SQL literal.
                vSQL += "     AND hd.khochan IN (" + dtkhocpc.AsEnumerable().Select(r => r["khocpc"].toVString().Replace("'", "''").addBothfixString("'")).toJoin(",") + ")";
                vSQL += " LEFT JOIN current.chungtu AS ct ON hd.mabn=tc.mabn AND ct.makh=hd.makh AND ct.sohd=hd.sohd ";
                vSQL += " LEFT JOIN current.dmthuoc AS thuoc ON thuoc.mahh=hd.mahh ";
                vSQL += " LEFT JOIN current.dmdonvi AS pp ON pp.madv=thuoc.manpp AND COALESCE(pp.loaidv,0)=4";
                // The stock row must match the item's batch, expiry, period month and year, and
                // khocp = khole. Wrapping solo and handung in COALESCE lets null and '' compare as
                // equal.
                vSQL += " LEFT JOIN current.pstonkho AS tk ON COALESCE(tk.xoa,0) = 0 ";
                vSQL += "     AND tk.mahh=hd.mahh AND COALESCE(tk.solo,'')=COALESCE(hd.solo,'') ";
                vSQL += "     AND COALESCE(tk.handung,'')=COALESCE(hd.handung,'') ";
                vSQL += "     AND tk.thangkt=hd.thangkt AND tk.namkt=hd.namkt AND tk.khocp=hd.khole ";
                vSQL += " LEFT JOIN current.psdangky AS dk ON dk.mabn=tc.mabn AND (dk.makb=tc.makb OR dk.maba=tc.makb) ";
                vSQL += " WHERE tc.xoa = 0 ";
                vSQL += "     AND tc.loai IN ('pt','ttu','pttd','ttd') ";
                // The condition text from timeBC, built over the three period columns, is
                // formatted into the {0} slot.
                vSQL += "     AND {0} ".toVFormat(Login.timeBC.xCreateConditionLoaiBC("tc.ngayct", "tc.thangkt", "tc.namkt"));
                vSQL += "     AND COALESCE(tc.nhathuoc,0) = 1 ";

                return vSQL;
            }
            catch (Exception ex)
            {
                // Logs the error against this method and rethrows the exception that LogException
                // returns.
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

        public List<Entity.HosFees.Reports.EBKHoadonNT.hoadon> DsHoadon { get; set; }
        public List<Entity.HosFees.Reports.EBKHoadonNT.hanghoa> DsHanghoa { get; set; }

        public List<Entity.HosFees.Reports.EBKHoadonNT.chitiet> LoadData()
        {
            try
            {
                // Both lists are reset on every call, so a query with no rows leaves them empty
                // rather than holding the previous run's data.
                DsHoadon = new List<Entity.HosFees.Reports.EBKHoadonNT.hoadon>();
                DsHanghoa = new List<Entity.HosFees.Reports.EBKHoadonNT.hanghoa>();

                List<Entity.HosFees.Reports.EBKHoadonNT.chitiet> dsDuLieu = new List<Entity.HosFees.Reports.EBKHoadonNT.chitiet>();
                DataTable dtDuLieu = CmdPgSQL.GetDataTable(xSQL());
                if (dtDuLieu.IsRowCountGreater0())
                {
                    // Rows are mapped through JSON into chitiet objects, then sorted by kyhieu,
                    // quyen, sobl and ngayct.
                    dsDuLieu = dtDuLieu.ToListByNewtonJson<Entity.HosFees.Reports.EBKHoadonNT.chitiet>()
                        .OrderBy(x => x.kyhieu).ThenBy(x => x.quyen).ThenBy(x => x.sobl).ThenBy(x => x.ngayct).ToList();

                    if (dsDuLieu.IsNotNullAndAny())
                    {
                        // A receipt with three item rows yields one hoadon, copied from its first
                        // sorted row by a JSON round trip, so only properties with matching names
                        // carry over.
                        DsHoadon = dsDuLieu.GroupBy(x => x.oid_thuchi)
                            .Select(grp => grp.First().ToJsonNewtonSerialize().toJSonDeSerialize<Entity.HosFees.Reports.EBKHoadonNT.hoadon>())
                            .ToList();

                        // Totals span all receipts. For example, two rows of the same item and
                        // batch with soluong 2 and 3 give soluong 5, while nhapp and toncuoi come
                        // from the group's first row.
                        DsHanghoa = dsDuLieu.GroupBy(x => new { x.mahh, x.solo, x.handung, x.tenhh, x.dvt })
                            .Select(grp => new Entity.HosFees.Reports.EBKHoadonNT.hanghoa
                            {
                                mahh = grp.Key.mahh,
                                tenhh = grp.Key.tenhh,
                                dvt = grp.Key.dvt,
                                solo = grp.Key.solo,
                                handung = grp.Key.handung,
                                nhapp = grp.First().nhapp,
                                soluong = grp.Sum(x => x.soluong),
                                thanhtien = grp.Sum(x => x.thanhtien),
                                toncuoi = grp.First().toncuoi
                            })
                            .ToList();
                    }
                }

                // Returns the sorted detail rows, or an empty list when the query finds nothing.
                return dsDuLieu;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
    }
}
