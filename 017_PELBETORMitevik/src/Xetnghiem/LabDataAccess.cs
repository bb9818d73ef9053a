/*
 * Reads and writes supplies vouchers (cthanghoa header with pshanghoa lines) and test-count
 * vouchers (ctxetnghiem with psxetnghiem lines) in the xetnghiem PostgreSQL schema, and serves the
 * lookup catalogs their grids use. Each save builds one SQL string in order: deletes of marked
 * lines, then line updates or inserts, and for a new voucher the header insert last. That string
 * is sent in a single call. Lines are tied to their header only by copied soct and ngayxn, which
 * the loaders and reports join on. Report loaders run the Check methods before querying. The Call
 * class turns item codes into names and unit descriptions through the lazily built catalogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELBETOR;
using PELBETOR.XControl;
using PELBETOR.XForms;
using PELBETOR.CtrlDev;
using PELBETOR.SQLPg;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Mitevik.Global;
using PELBETOR.Mitevik.Xetnghiem.Entities;
using Npgsql;

namespace PELBETOR.Mitevik.Xetnghiem {
    /// <summary>
    /// Static, so the three catalog fields below are shared by every caller in the process.
    /// </summary>
    public static class LabDataAccess {
        /// <summary>
        /// Backing fields for the Dmdonvitinh, TestCatalog and Dmhanghoa properties at the end;
        /// each stays null until its property is first read.
        /// </summary>
        private static AdDanhmuc<dmdonvitinh> fDmdonvitinh;
        private static AdDanhmuc<dmxetnghiem> fDmxetnghiem;
        private static AdDanhmuc<dmhanghoa> fDmhanghoa;
        /// <summary>The supplies tables and their SQL, made by the entry screens and the reports that read them.</summary>
        public static void CheckPshanghoa() {
            // Tables are checked type by type through PgCheckType before the SQL scripts are
            // applied.
            foreach (var type in new[] { typeof(cthanghoa), typeof(pshanghoa), typeof(tonkhohanghoa), typeof(dmhanghoa), typeof(dmdonvitinh) })
                new Adapter.Common.PgCheckType(CmdOver.Current, type).CheckPgTable();
            // CheckPsxetnghiem applies the same capso.sql script.
            MitevikSql.Apply("capso.sql");
            MitevikSql.Apply("tonkhohanghoa.sql");
        }
        /// <summary>The test-count tables and their numbering, made by the entry screen and the report that read them.</summary>
        public static void CheckPsxetnghiem() {
            foreach (var type in new[] { typeof(ctxetnghiem), typeof(psxetnghiem), typeof(dmxetnghiem) })
                new Adapter.Common.PgCheckType(CmdOver.Current, type).CheckPgTable();
            MitevikSql.Apply("capso.sql");
        }
        //==============================================================================================
        public static string GerateSoctHanghoa(v_HanghoaLoaiXN v_HanghoaLoaiXN, DateTime? ngayxn, bool onSaveDB = false) {
            // The counter key joins the table name and the kind, so Import uses "pshanghoa.Import"
            // and each other kind gets its own key. Import gets the prefix "NK." and every other
            // value gets "XK.", with the number padded to 5 digits. SavePshanghoa passes onSaveDB
            // true, while other callers get the default false.
            return PGCapso.GenerateNextSttString(string.Format("{0}.{1}", "pshanghoa", v_HanghoaLoaiXN), onSaveDB, ngay: ngayxn.toDateTime(), prefix: (v_HanghoaLoaiXN == v_HanghoaLoaiXN.Import) ? "NK." : "XK.", leftZeroNumber: 5);
        }
        //==============================================================================================
        public static cthanghoa LoadCthanghoaByOid(long oid) {
            try {
                // oid is a long, so the formatted text is a plain number; oid is listed before *
                // so the entity gets it.
                string sql = string.Format(" SELECT oid,* FROM xetnghiem.cthanghoa WHERE oid={0};", oid);
                return CmdPgSQL.getFirstRow(sql).ToEntityByNewtonJson<cthanghoa>();
            } catch (Exception ex) { throw ex; }
        }
        //==============================================================================================
        public static List<pshanghoa> LoadPshanghoasBySoct(string soct) {
            try {
                // An empty soct returns an empty list without querying.
                if (soct.IsEmpty()) { return new List<pshanghoa>(); }
                // Each line is matched to its stock row on mahh, solo, dongia and handung, with
                // COALESCE on both sides so two nulls count as equal; a line with null solo
                // matches a stock row with null solo because both become ''. OidTonkho is null
                // when no stock row matches.
                string sql = " SELECT ps.oid, ps.*, tk.oid AS OidTonkho FROM xetnghiem.pshanghoa AS ps "
                    + " LEFT JOIN xetnghiem.tonkhohanghoa AS tk "
                    + "   ON COALESCE(ps.mahh,'')= COALESCE(tk.mahh, '') "
                    + "   AND COALESCE(ps.solo,'')= COALESCE(tk.solo, '') "
                    + "   AND COALESCE(ps.dongia,0)=COALESCE(tk.dongia,0) "
                    + "   AND COALESCE(ps.handung,DATE '0001-01-01')=COALESCE(tk.handung,DATE '0001-01-01') "
                    + " WHERE soct=" + soct.toPgVAR() + " ";
                return CmdPgSQL.GetDataTable(sql).ToListByNewtonJson<pshanghoa>();
            } catch (Exception ex) { throw ex; }
        }
        //==============================================================================================
        public static cthanghoa SavePshanghoa(cthanghoa chungtu) {
            try {
                // A null voucher is returned as null.
                if (chungtu.IsNull()) return chungtu;
                // A voucher with no lines and no lines to delete is returned unchanged and nothing
                // is written.
                if (Lamdba.IsNullOrNotAny<pshanghoa>(chungtu.Pshanghoas) && Lamdba.IsNullOrNotAny<pshanghoa>(chungtu.PshanghoasMarkDeleted)) return chungtu;
                // Only a new voucher (Oid 0 or less) gets a number; a stored voucher keeps its
                // soct.
                if (chungtu.Oid <= 0) {
                    chungtu.soct = GerateSoctHanghoa(chungtu.v_HanghoaLoaiXN, chungtu.ngayxn, true);
                }
                chungtu.loaixn = chungtu.v_HanghoaLoaiXN.toVString();
                // All is used only to visit every line, since each call returns true. sort is the
                // 1-based position, so lines A, B, C get 1, 2, 3. Header soct, ngayxn and kind are
                // copied onto each line, because the loaders find lines by these fields.
                chungtu.Pshanghoas.All(x => {
                    x.sort = chungtu.Pshanghoas.IndexOf(x) + 1;
                    x.soct = chungtu.soct;
                    x.ngayxn = chungtu.ngayxn;
                    x.v_HanghoaLoaiXN = chungtu.v_HanghoaLoaiXN;
                    x.loaixn = x.v_HanghoaLoaiXN.toVString();
                    return true;
                });
                string sql = "";
                // Deletes of marked lines come first in the batch, before any update or insert.
                if (Lamdba.IsNotNullAndAny<pshanghoa>(chungtu.PshanghoasMarkDeleted)) {//delete pshanghoas
                    chungtu.PshanghoasMarkDeleted.ForEach(x => { sql += x.CreateSQLDeleteByOid(); });
                }
                if (chungtu.Oid <= 0) {
                    chungtu.Pshanghoas.ForEach(x => sql += x.CreateSQLInsertAllFields());
                    // The header insert goes last and its closing ";" becomes "RETURNING oid;", so
                    // the scalar result of the whole batch is the new header oid.
                    sql += chungtu.CreateSQLInsertAllFields().TrimEnd().TrimEnd(';') + " RETURNING oid; ";
                    // The scalar result is the new header oid, converted to long and stored back
                    // on the voucher that is returned.
                    chungtu.Oid = CmdPgSQL.ExecuteScalarSQL(sql).toInt64();
                } else {
                    // The stored header is updated with the current time. In the same batch, lines
                    // that already have an oid are updated and new lines are inserted.
                    sql += chungtu.CreateSQLUpdateAllFieldsByOid(v_Datetime.Now_Datetime);
                    chungtu.Pshanghoas.ForEach(x => {
                        if (x.Oid > 0) { sql += x.CreateSQLUpdateAllFieldsByOid(v_Datetime.Now_Datetime); }
                        else { sql += x.CreateSQLInsertAllFields(); }
                    });
                    CmdPgSQL.ExecuteScalarSQL(sql);
                }
                return chungtu;
            } catch (Exception ex) {
                // A stock-check constraint failure is rethrown as the PostgresException; anything
                // else is rethrown unchanged.
                var err = LabDataAccess.checkErrorTonkhohanghoa(ex);
                if (err.IsNotNull()) { throw err; }
                throw ex;
            }
        }
        /// <summary>
        /// Header delete is added only for a stored voucher, and each line is deleted by its oid.
        /// All deletes go in one ExecuteSQL call.
        /// </summary>
        public static void DeletePshanghoa(cthanghoa chungtu) {
            try {
                if (chungtu.IsNull()) return;
                string sql = "";
                if (chungtu.Oid > 0) sql += chungtu.CreateSQLDeleteByOid();
                if (Lamdba.IsNotNullAndAny<pshanghoa>(chungtu.Pshanghoas)) {
                    chungtu.Pshanghoas.ForEach(x => { sql += x.CreateSQLDeleteByOid(); });
                }
                CmdPgSQL.ExecuteSQL(sql);
            } catch (Exception ex) {
                // Failures go through the same constraint check as in SavePshanghoa.
                var err = LabDataAccess.checkErrorTonkhohanghoa(ex);
                if (err.IsNotNull()) { throw err; }
                throw ex;
            }
        }
        /// <summary>
        /// Returns the driver exception only when the inner PostgresException names the
        /// tonkhohanghoa_tonkho_LonHon0_chk constraint, so callers can rethrow it and show the
        /// stock check message; any other failure gives null and the original exception is
        /// rethrown.
        /// </summary>
        private static PostgresException checkErrorTonkhohanghoa(Exception ex) {
            // Only the inner exception is inspected, so a PostgresException passed in directly as
            // ex gives null. The constraint name must match exactly, including case.
            if (ex.IsNotNull() && ex.InnerException.IsNotNull() && ex.InnerException.IsTypeOf2<PostgresException>()) {
                var sqlEx = ex.InnerException.As<PostgresException>();
                if (sqlEx.ConstraintName == "tonkhohanghoa_tonkho_LonHon0_chk") {
                    return sqlEx;
                }
            }
            return null;
        }
        //==============================================================================================
        public static List<cthanghoa> LoadCthanghoas(DateTime tuNgay, DateTime denNgay, v_HanghoaLoaiXN v_HanghoaLoaiXN) {
            try {
                // Both date bounds include their end day, and the kind is compared
                // case-insensitively against loaixn.
                string sql = " SELECT oid,* FROM xetnghiem.cthanghoa "
                    + " WHERE " + GenerateCommon.CreateSQLCompareOnFieldDate(tuNgay, "ngayxn", v_Compare.LonHonVaBang) + " "
                    + "   AND " + GenerateCommon.CreateSQLCompareOnFieldDate(denNgay, "ngayxn", v_Compare.NhoHonVaBang) + " "
                    + "   AND UPPER(loaixn) = UPPER(" + v_HanghoaLoaiXN.toVString().toPgVAR() + ") ";
                return CmdPgSQL.GetDataTable(sql).ToListByNewtonJson<cthanghoa>();
            } catch (Exception ex) { throw ex; }
        }
        //==============================================================================================
        //==============================================================================================
        public static List<tonkhohanghoa> LoadTonkhohanghoas() {
            try {
                // Only rows with positive stock are returned; a null tonkho counts as 0 and is
                // left out.
                string sql = " SELECT tk.oid, tk.* FROM xetnghiem.tonkhohanghoa AS tk "
                    + "   WHERE COALESCE(tk.tonkho,0) > 0 ";
                return CmdPgSQL.GetDataTable(sql).ToListByNewtonJson<tonkhohanghoa>();
            } catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Builds the condition that matches one stock row to a line on its four key fields;
        /// asDotTable is prefixed to each column name, such as "tk.". A null dongia becomes 0.
        /// handung is compared as YYYYMMDD text, so the time part is ignored. A missing handung
        /// becomes "00010101", which matches a null column through COALESCE to 0001-01-01.
        /// </summary>
        private static string createSQLConditionTonkhohanghoa(pshanghoa pshanghoa, string asDotTable = "") {
            string sql = "";
            sql += "   COALESCE(" + asDotTable + "mahh,'') = " + pshanghoa.mahh.toPgVAR() + " ";
            sql += "   AND COALESCE(" + asDotTable + "solo,'') = " + pshanghoa.solo.toPgVAR() + " ";
            sql += $"   AND COALESCE({asDotTable}dongia,0) = {pshanghoa.dongia.toDecimalForce0().toStringChuanNotEmpty()} ";
            string sHandung = "00010101";
            if (pshanghoa.handung.HasValue) { sHandung = pshanghoa.handung.toDateTime().toStringChuan("yyyyMMdd"); }
            sql += "   AND TO_CHAR(COALESCE(" + asDotTable + "handung, DATE '0001-01-01'),'YYYYMMDD') = " + sHandung.toPgVAR() + " ";
            return sql;
        }
        /// <summary>
        /// Null input gives null, and no match gives null. When several stock rows match, ORDER BY
        /// tonkho DESC with LIMIT 1 picks the one with the most stock.
        /// </summary>
        public static tonkhohanghoa LoadTonkhohanghoaByPshanghoa(pshanghoa pshanghoa) {
            try {
                if (pshanghoa.IsNull()) return null;
                string sql = " SELECT tk.oid, tk.* FROM xetnghiem.tonkhohanghoa AS tk "
                    + "   WHERE " + createSQLConditionTonkhohanghoa(pshanghoa, "tk.") + " "
                    + "   ORDER BY tk.tonkho DESC "
                    + "   LIMIT 1; ";
                var row = CmdPgSQL.getFirstRow(sql);
                if (row.IsNotNull()) return row.ToEntityByNewtonJson<tonkhohanghoa>();
                return null;
            } catch (Exception ex) { throw ex; }
        }
        //==============================================================================================
        public static bcpshanghoa LoadBCPshanghoas(DateTime tuNgay, DateTime denNgay, v_HanghoaLoaiXN v_HanghoaLoaiXN) {
            try {
                // The table and script check runs on every report call, before the query.
                CheckPshanghoa();
                // The header is joined on both soct and ngayxn only to bring in ghichu; a line
                // with no matching header keeps a null ghichu.
                string sql = " SELECT ps.oid,ps.*,ct.ghichu FROM xetnghiem.pshanghoa AS ps "
                    + "   LEFT JOIN xetnghiem.cthanghoa AS ct ON ct.soct = ps.soct AND ct.ngayxn = ps.ngayxn "
                    + " WHERE " + GenerateCommon.CreateSQLCompareOnFieldDate(tuNgay, "ps.ngayxn", v_Compare.LonHonVaBang) + " "
                    + "   AND " + GenerateCommon.CreateSQLCompareOnFieldDate(denNgay, "ps.ngayxn", v_Compare.NhoHonVaBang) + " "
                    + "   AND UPPER(ps.loaixn)=UPPER(" + v_HanghoaLoaiXN.toVString().toPgVAR() + ") ";
                return new bcpshanghoa(CmdPgSQL.GetDataTable(sql).ToListByNewtonJson<pshanghoa>());
            } catch (Exception ex) { throw ex; }
        }
        public static List<bctonkhohanghoa> LoadBCTonkhohanghoa(DateTime tuNgay, DateTime denNgay) {
            try {
                CheckPshanghoa();
                // Only the upper bound is applied and the kind is not filtered, so every line up
                // to denNgay is read. tuNgay is used only by CreateBCTonkhohanghoa, along with
                // that full history.
                string sql = " SELECT ps.oid,ps.*,ct.ghichu FROM xetnghiem.pshanghoa AS ps "
                    + "   LEFT JOIN xetnghiem.cthanghoa AS ct ON ct.soct = ps.soct AND ct.ngayxn = ps.ngayxn "
                    + " WHERE 1=1 "
                    + "   AND " + GenerateCommon.CreateSQLCompareOnFieldDate(denNgay, "ps.ngayxn", v_Compare.NhoHonVaBang) + " ";
                return bctonkhohanghoa.CreateBCTonkhohanghoa(CmdPgSQL.GetDataTable(sql).ToListByNewtonJson<pshanghoa>(), tuNgay, denNgay);
            } catch (Exception ex) { throw ex; }
        }
        //==============================================================================================
        //==============================================================================================
        public static string GerateSoctxetnghiem(DateTime? ngayxn, bool onSaveDB = false) {
            // All test-count vouchers share the single key "psxetnghiem" and the prefix "XN.",
            // padded to 5 digits.
            return PGCapso.GenerateNextSttString(loaixn: "psxetnghiem", onSaveDB: onSaveDB, ngay: ngayxn.toDateTime(), prefix: "XN.", leftZeroNumber: 5);
        }
        //==============================================================================================
        public static ctxetnghiem SavePsxetnghiem(ctxetnghiem chungtu) {
            try {
                if (chungtu.IsNull()) return chungtu;
                // Unlike supplies vouchers there is no list of lines to delete; a voucher without
                // lines is returned unchanged and nothing is written.
                if (Lamdba.IsNullOrNotAny<psxetnghiem>(chungtu.Psxetnghiems)) return chungtu;
                string sql = "";
                if (chungtu.Oid <= 0) {
                    chungtu.soct = GerateSoctxetnghiem(chungtu.ngayxn, true);
                    // Every line takes the header's new soct and ngayxn, including lines that are
                    // not inserted below.
                    chungtu.Psxetnghiems.All(x => {
                        x.soct = chungtu.soct;
                        x.ngayxn = chungtu.ngayxn;
                        return true;
                    });
                    // On a new voucher, lines with soluong 0 or less are skipped and never stored.
                    chungtu.Psxetnghiems.ForEach(x => {
                        if (x.soluong > 0) { x.ngayxn = chungtu.ngayxn; sql += x.CreateSQLInsertAllFields(); }
                    });
                    // As in SavePshanghoa, the header insert goes last with RETURNING oid, and its
                    // scalar result becomes the voucher's Oid.
                    sql += chungtu.CreateSQLInsertAllFields().TrimEnd().TrimEnd(';') + " RETURNING oid; ";
                    chungtu.Oid = CmdPgSQL.ExecuteScalarSQL(sql).toInt64();
                } else {
                    sql += chungtu.CreateSQLUpdateAllFieldsByOid(v_Datetime.Now_Datetime);
                    // On update only ngayxn (with its time, as the header's) and soluong of a stored
                    // line are written; a line added after the first save is inserted like the lines of a new voucher.
                    chungtu.Psxetnghiems.ForEach(x => {
                        x.soct = chungtu.soct; x.ngayxn = chungtu.ngayxn;
                        // A stored line whose soluong drops to 0 is still updated and stays in the
                        // table with 0. A new line is inserted only when soluong is above 0.
                        if (x.Oid > 0) sql += x.CreateSQLUpdateOfFieldsByOid(v_Datetime.Now_Datetime, "ngayxn", "soluong");
                        else if (x.soluong > 0) sql += x.CreateSQLInsertAllFields();
                    });
                    CmdPgSQL.ExecuteScalarSQL(sql);
                }
                return chungtu;
            } catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Same shape as DeletePshanghoa, but failures are rethrown without the stock-constraint
        /// check.
        /// </summary>
        public static void DeletePsxetnghiem(ctxetnghiem chungtu) {
            try {
                if (chungtu.IsNull()) return;
                string sql = "";
                if (chungtu.Oid > 0) sql += chungtu.CreateSQLDeleteByOid();
                if (Lamdba.IsNotNullAndAny<psxetnghiem>(chungtu.Psxetnghiems)) {
                    chungtu.Psxetnghiems.ForEach(x => { sql += x.CreateSQLDeleteByOid(); });
                }
                CmdPgSQL.ExecuteSQL(sql);
            } catch (Exception ex) { throw ex; }
        }
        //==============================================================================================
        public static List<ctxetnghiem> LoadCtxetnghiems(DateTime tuNgay, DateTime denNgay) {
            try {
                // Both date bounds on ngayxn include their end day; there is no kind filter.
                string sql = " SELECT oid,* FROM xetnghiem.ctxetnghiem "
                    + " WHERE " + GenerateCommon.CreateSQLCompareOnFieldDate(tuNgay, "ngayxn", v_Compare.LonHonVaBang) + " "
                    + "   AND " + GenerateCommon.CreateSQLCompareOnFieldDate(denNgay, "ngayxn", v_Compare.NhoHonVaBang) + " ";
                return CmdPgSQL.GetDataTable(sql).ToListByNewtonJson<ctxetnghiem>();
            } catch (Exception ex) { throw ex; }
        }
        public static List<psxetnghiem> LoadPsxetnghiemsBySoct(string soct) {
            try {
                if (soct.IsEmpty()) { return new List<psxetnghiem>(); }
                // An empty soct returns an empty list without querying.
                string sql = " SELECT oid,* FROM xetnghiem.psxetnghiem WHERE soct=" + soct.toPgVAR();
                return CmdPgSQL.GetDataTable(sql).ToListByNewtonJson<psxetnghiem>();
            } catch (Exception ex) { throw ex; }
        }
        public static ctxetnghiem LoadCtxetnghiemByOid(long oid) {
            try {
                // oid is a long, so the formatted text is a plain number.
                string sql = string.Format(" SELECT oid,* FROM xetnghiem.ctxetnghiem WHERE oid={0};", oid);
                return CmdPgSQL.getFirstRow(sql).ToEntityByNewtonJson<ctxetnghiem>();
            } catch (Exception ex) { throw ex; }
        }
        public static List<psxetnghiem> LoadBCPsxetnghiems(DateTime tuNgay, DateTime denNgay) {
            try {
                CheckPsxetnghiem();
                // As in the supplies report, the header is joined on soct and ngayxn only to bring
                // in ghichu.
                string sql = " SELECT ps.oid,ps.*,ct.ghichu FROM xetnghiem.psxetnghiem AS ps "
                    + "   LEFT JOIN xetnghiem.ctxetnghiem AS ct ON ct.soct = ps.soct AND ct.ngayxn = ps.ngayxn "
                    + " WHERE " + GenerateCommon.CreateSQLCompareOnFieldDate(tuNgay, "ps.ngayxn", v_Compare.LonHonVaBang) + " "
                    + "   AND " + GenerateCommon.CreateSQLCompareOnFieldDate(denNgay, "ps.ngayxn", v_Compare.NhoHonVaBang) + " ";
                return CmdPgSQL.GetDataTable(sql).ToListByNewtonJson<psxetnghiem>();
            } catch (Exception ex) { throw ex; }
        }
        //==============================================================================================
        public static AdDanhmuc<dmdonvitinh> Dmdonvitinh {
            // Each catalog is built on first read with the two field names passed in, then reused
            // by every later caller.
            get { if (fDmdonvitinh.IsNull()) fDmdonvitinh = new AdDanhmuc<dmdonvitinh>("maso", "diengiai"); return fDmdonvitinh; }
        }
        public static AdDanhmuc<dmxetnghiem> TestCatalog {
            get { if (fDmxetnghiem.IsNull()) fDmxetnghiem = new AdDanhmuc<dmxetnghiem>("maxn", "tenxn"); return fDmxetnghiem; }
        }
        public static AdDanhmuc<dmhanghoa> Dmhanghoa {
            get { if (fDmhanghoa.IsNull()) fDmhanghoa = new AdDanhmuc<dmhanghoa>("mahh", "tenhh"); return fDmhanghoa; }
        }
    }

    public static class Call {
        public static string GetDiengiai_donvitinh(string mahh) {
            // Two lookups are chained: the item code gives its unit code through the item catalog,
            // and that code gives the unit description.
            string masodonvitinh = LabDataAccess.Dmhanghoa.GetDanhmuc(mahh).maso_donvitinh;
            return LabDataAccess.Dmdonvitinh.GetDiengiai(masodonvitinh);
        }
        /// <summary>
        /// Fills unbound grid columns. Set requests are ignored, and mahh is read from the row's
        /// list source. Only the tenhh and diengiai_donvitinh columns get a value; any other column
        /// is left as it is.
        /// </summary>
        public static void MahhCustomColumnDataEventHandler(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e) {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender.As<DevExpress.XtraGrid.Views.Grid.GridView>();
            if (!e.IsGetData) return;
            string mahh = ClsGridView.GetListSourceRowCellValue(gridView, e, "mahh").toVString();
            switch (e.Column.FieldName) {
                case "tenhh": e.Value = LabDataAccess.Dmhanghoa.GetDiengiai(mahh); break;
                case "diengiai_donvitinh": e.Value = Call.GetDiengiai_donvitinh(mahh); break;
            }
        }
        /// <summary>
        /// A start date becomes 00:00:01 of the same day and an end date becomes 23:59:59. A time
        /// of exactly 00:00:00 falls before the start value.
        /// </summary>
        public static DateTime CreateDateByDatetime(DateTime ngay, bool isStartDate) {
            if (isStartDate) return new DateTime(ngay.Year, ngay.Month, ngay.Day, 0, 0, 1);
            return new DateTime(ngay.Year, ngay.Month, ngay.Day, 23, 59, 59);
        }
    }
}
