/*
 * Builds average waiting times in minutes for one room and one working day, from visit timestamps
 * in the current schema, for a display board. A constructor fixes the day and may preload the
 * room's cauhinhmay row; otherwise the Cauhinhmay getter finds it through the Windows machine
 * name. LoadData runs the query from xSQLThoiGianKB, works out each visit's durations and then
 * sets averages as text on an EThoiGianKB_TV that starts from JSON returned by coderun.getCode.
 * checkStruc is static and separate, and creates the tables these queries read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using PELBETOR.Common;
using PELBETOR.Entity.HosAdmin;
using ThoiGianKB = PELBETOR.Entity.HosAdmin.ThoiGianKB;
using PELBETOR.Entity.current;
using PELBETOR.Adapter.Common;
using PELBETOR.Common.Gas;
using PELBETOR.ClsPostgres;


namespace PELBETOR.Adapter.HosAdmin
{
    public class AThoiGianKB_TV
    {

        /// <summary>
        /// Reloads whenever the cached row is null, has an empty tenmay, or has an empty maphong,
        /// so a row preloaded by room code that lacks tenmay is replaced by the lookup on the
        /// Windows machine name. When nothing is found, an empty cauhinhmay is returned, so callers
        /// never get null.
        /// </summary>
        cauhinhmay Cauhinhmay
        {
            get
            {
                if (!(fCauhinhmay.IsNotNull() && fCauhinhmay.tenmay.IsNotEmpty()) || fCauhinhmay.maphong.IsEmpty())
                {
                    var r = CmdPgSQL.getFirstRow("SELECT * FROM current.cauhinhmay WHERE UPPER(module)=UPPER('Prescription') AND UPPER(tenmayw)=UPPER({0})".toVFormat(ClsAppRun.tenMayWindow.toPgVAR()));
                    if (r.IsNotNull()) fCauhinhmay = r.createEntityFromRow<cauhinhmay>();
                }
                if (fCauhinhmay.IsNull()) fCauhinhmay = new cauhinhmay();
                return fCauhinhmay;
            }
        }
        cauhinhmay fCauhinhmay = null;
        /// <summary>
        /// The working day; xSQLThoiGianKB matches it against kb.ngaykcb by date only.
        /// </summary>
        DateTime? fNgaykcb = null;
        /// <summary>Set once checkStruc has made the tables, so each process checks them at most one time.</summary>
        static bool m_checkStruc = false;
        /// <summary>
        /// Makes the tables that the board reads from their entities, and current.system, which its
        /// program reads first (CommonSystem.mabvbh).
        /// </summary>
        public static void checkStruc()
        {
            // The flag is set only after every Check call succeeds, so a failure leaves it false
            // and the next call tries all the tables again.
            try
            {
                if (m_checkStruc.IsFasle())
                {
                    foreach (var t in new[] { typeof(system), typeof(ngaylv), typeof(cauhinhmay), typeof(khambenh), typeof(psdangky), typeof(pskhamxn), typeof(pskhamha), typeof(dmcls), typeof(chungtu) })
                        ClsDBStruc.Check(t);
                    m_checkStruc = true;
                }
            }
            catch (Exception ex) { throw ex.newException(new StackFrame().GetMethod()); }
        }
        /// <summary>
        /// Uses the latest day stored in current.ngaylv.
        /// </summary>
        public AThoiGianKB_TV()
        {
            fNgaykcb = CmdPgSQL.GetString(@"SELECT MAX(ngay) FROM current.ngaylv").toDateTime();
        }
        public AThoiGianKB_TV(DateTime ngaylv)
        {
            fNgaykcb = ngaylv;
        }
        /// <summary>
        /// Looks up the cauhinhmay row by room code, comparing case-insensitively. An empty
        /// maphong, or no row found, leaves the lookup to the Cauhinhmay getter.
        /// </summary>
        public AThoiGianKB_TV(string maphong, DateTime ngaylv)
        {
            fNgaykcb = ngaylv;
            if (maphong.IsNotEmpty())
            {
                var r = CmdPgSQL.getFirstRow("SELECT * FROM current.cauhinhmay WHERE UPPER(module)=UPPER('Prescription') AND UPPER(maphong)=UPPER({0})".toVFormat(maphong.toPgVAR()));
                if (r.IsNotNull()) fCauhinhmay = r.createEntityFromRow<cauhinhmay>();
            }
        }
        /// <summary>
        /// Returns one row per visit, keyed by mabn, makb and ngaydk. Each kind of order takes the
        /// earliest order time (MIN) and the latest result time (MAX), so the row multiplication
        /// caused by the several joins does not change these values.
        /// </summary>
        public string xSQLThoiGianKB()
        {
            var sql = "";
            sql += " SELECT  dk.mabn, dk.makb,  ";
            sql += "         dk.ngaydk AS ngaydk, ";
            sql += "         MAX(kb.ngaykcb) AS ngaykb, ";
            sql += "         MIN(khamxn.ngaykcb) AS ngaycdxn, ";
            sql += "         MAX(khamxn.ngayxn) AS ngayxn, ";
            sql += "         MIN(CASE WHEN dmcls.kho = 'HA' THEN khamha.ngaykcb ELSE NULL END) AS ngaycdha, ";
            sql += "         MAX(CASE WHEN dmcls.kho = 'HA' THEN khamha.ngaycd ELSE NULL END) AS ngayha, ";
            sql += "         MIN(CASE WHEN dmcls.kho = 'CN' THEN khamha.ngaykcb ELSE NULL END) AS ngaycdcn, ";
            sql += "         MAX(CASE WHEN dmcls.kho = 'CN' THEN khamha.ngaycd ELSE NULL END) AS ngaycn, ";
            sql += "         MAX(ct.giolap) AS ngayinphieu, ";
            sql += "         MAX(ct.giolap) AS NgayRatoa, ";
            sql += "         MAX(ct.ngayin) AS NgayIntoa, ";
            sql += "         '' AS chuan_sql ";
            sql += " FROM current.khambenh AS kb ";
            // The dakham and maba conditions sit in the join, so a visit failing them keeps its
            // khambenh row with null dk columns; those rows form a group with an empty makb, which
            // LoadData then drops.
            sql += " LEFT JOIN current.psdangky AS dk ON kb.mabn = dk.mabn AND kb.makb = dk.makb AND COALESCE(kb.maba,'') = '' AND kb.dakham IN (1,2,3) ";
            sql += " LEFT JOIN current.pskhamxn AS khamxn ON khamxn.mabn = dk.mabn AND khamxn.makb = dk.makb AND COALESCE(khamxn.maba,'') = '' ";
            sql += " LEFT JOIN current.pskhamha AS khamha ON khamha.mabn = dk.mabn AND khamha.makb = dk.makb AND COALESCE(khamha.maba,'') = '' ";
            sql += " LEFT JOIN current.dmcls AS dmcls ON dmcls.macls = khamha.macls ";
            sql += " LEFT JOIN current.chungtu AS ct ON ct.mabn = dk.mabn AND ct.makh = dk.makb AND ct.xoa = 0 AND ct.noitru = 0 ";
            sql += " WHERE kb.xoa = 0 AND COALESCE(kb.maba,'') = '' ";
            // Both sides are DD/MM/YYYY text, so the filter holds only if toStringChuan writes the
            // date in that same form.
            sql += "     AND TO_CHAR(kb.ngaykcb,'DD/MM/YYYY')={0} ".toVFormat(fNgaykcb.toStringChuan().toPgVAR());
            sql += "     AND kb.maphong={0} ".toVFormat(Cauhinhmay.maphong.toPgVAR());
            sql += "     AND COALESCE(TRIM(kb.makb),'')<>'' ";
            sql += " GROUP BY dk.mabn, dk.makb, dk.ngaydk ";
            sql += " ;";
            return sql;
        }

        public EThoiGianKB_TV LoadData()
        {
            try
            {
                // Fields that are not set below, such as an average with no qualifying visits,
                // keep the values from this JSON.
                var res = PELBETOR.Adapter.Common.coderun.getCode(PELBETOR.Adapter.Common.coderun.v_coderun.hos_quality_tv).ToJsonNewtonDeSerialize<EThoiGianKB_TV>();
                res.Tenphongkham = Cauhinhmay.tenphong + " ";
                var dt = CmdPgSQL.GetDataTable(this.xSQLThoiGianKB());

                var objCTs = new List<ThoiGianKB.chitiet>();

                if (dt.IsRowCountGreater0())
                {
                    // Drops the group of unmatched visits whose makb is empty.
                    objCTs = dt.ToListEntity<ThoiGianKB.chitiet>().Where(x => x.MaKB.IsNotEmpty()).ToList();

                    objCTs.ForEach(o =>
                    {
                        // A missing timestamp makes the difference null, which GetTotalMinutes
                        // later counts as 0 minutes.
                        o.ThoiGianKB = o.NgayKB - o.NgayDK;
                        o.ThoiGianXN = o.NgayXN - o.NgayCDXN;
                        o.ThoiGianHA = o.NgayHA - o.NgayCDHA;
                        o.ThoiGianCN = o.NgayCN - o.NgayCDCN;
                        o.ThoiGianChoHA = o.NgayHA - o.NgayCDHA;
                        o.ThoiGianChoXN = o.NgayXN - o.NgayCDXN;
                        o.ThoiGianChoCN = o.NgayCN - o.NgayCDCN;
                        // Max over nullable dates ignores nulls; if all are null the result is
                        // null. ThoiGianKham is taken before NgayKT is overwritten, but both lists
                        // hold the same values, so NgayKT - NgayDK gives the same span.
                        o.ThoiGianKham = new List<DateTime?> { o.NgayKB, o.NgayXN, o.NgayHA, o.NgayCN, o.NgayKT }.Max() - o.NgayDK;
                        o.NgayKT = new List<DateTime?> { o.NgayKB, o.NgayXN, o.NgayHA, o.NgayCN, o.NgayKT }.Max();
                    });
                    dt = objCTs.ToDataTable();
                }
                // Counts every kept visit; the wait and end-time averages divide by this count.
                var objSoluotkham = objCTs.Count().toDecimal();
                res.Soluotkham = "{0} Lượt".toVFormat(objSoluotkham.toStringChuan());
                if (objSoluotkham > 0)
                {
                    // Visits lacking NgayKB or NgayDK add 0 but still count. Example: three visits
                    // with 10, 15 and 0 minutes give 25/3 ≈ 8.33, rounded to 8.3.
                    var objThoigianchokham = objCTs.Sum(x => GetTotalMinutes(x.ThoiGianKB)).toDecimal();
                    res.Thoigianchokham = "{0} Phút".toVFormat((objThoigianchokham / objSoluotkham).toRound(1, MidpointRounding.AwayFromZero).toStringChuanNotEmpty());
                    
                    var objThoigianxetnghiem = objCTs.Sum(x => GetTotalMinutes(x.ThoiGianXN)).toDecimal();
                    // The divisor counts only visits that have a test order, while the sum runs
                    // over all visits. Example: orders taking 20 and 30 minutes, plus one visit
                    // without an order that adds 0, give 50/2 = 25.
                    var objSoluotxetnghiem = objCTs.Where(x => x.NgayCDXN.IsNotNull()).Count();
                    if (objSoluotxetnghiem > 0) res.Thoigianxetnghiem = "{0} Phút".toVFormat((objThoigianxetnghiem / objSoluotxetnghiem).toRound(1, MidpointRounding.AwayFromZero).toStringChuanNotEmpty());

                    // Thời gian chờ CĐHA
                    var objThoigiancdha = objCTs.Sum(x => GetTotalMinutes(x.ThoiGianHA)).toDecimal();
                    var objSoluotcdha = objCTs.Where(x => x.NgayCDHA.IsNotNull()).Count();
                    if (objSoluotcdha > 0) res.Thoigiancdha = "{0} Phút".toVFormat((objThoigiancdha / objSoluotcdha).toRound(1, MidpointRounding.AwayFromZero).toStringChuanNotEmpty());

                    // Thời gian chờ TDCN
                    var objThoigiantdcn = objCTs.Sum(x => GetTotalMinutes(x.ThoiGianCN)).toDecimal();
                    var objSoluottdcn = objCTs.Where(x => x.NgayCDCN.IsNotNull()).Count();
                    if (objSoluottdcn > 0) res.Thoigiantdcn = "{0} Phút".toVFormat((objThoigiantdcn / objSoluottdcn).toRound(1, MidpointRounding.AwayFromZero).toStringChuanNotEmpty());

                    // Thời gian kết thúc
                    var objThoigianketthuc = objCTs.Sum(x => GetTotalMinutes(x.NgayKT - x.NgayDK)).toDecimal();
                    // Rounding to one decimal goes away from zero, so 12.25 becomes 12.3.
                    res.Thoigianketthuc = "{0} Phút".toVFormat((objThoigianketthuc / objSoluotkham).toRound(1, MidpointRounding.AwayFromZero).toStringChuanNotEmpty());

                    // Thời gian in thuốc
                    var objThoigianinthuoc = objCTs.Sum(x => GetTotalMinutes(x.NgayIntoa - x.NgayRatoa)).toDecimal();
                    // The time runs from the latest giolap, from ct, to the latest ngayin for the
                    // visit.
                    var objSoluotinthuoc = objCTs.Where(x => x.NgayIntoa.IsNotNull()).Count();    // chỉ lấy lượt in thuốc (kết toán). Lượt không in cũng đã cộng các thời gian khác
                    if (objSoluotinthuoc > 0) res.Thoigianinthuoc = "{0} Phút".toVFormat((objThoigianinthuoc / objSoluotinthuoc).toRound(1, MidpointRounding.AwayFromZero).toStringChuanNotEmpty());
                }

                return res;
            }
            catch (Exception ex) { throw ex.LogException(new StackFrame().GetMethod()); }
        }
        /// <summary>
        /// Turns a missing span into 0, so gaps in timestamps lower the sums but not the counts.
        /// </summary>
        double GetTotalMinutes(TimeSpan? timespan)
        {
            if (timespan.HasValue) return timespan.Value.TotalMinutes;
            return 0;
        }
    }
}
