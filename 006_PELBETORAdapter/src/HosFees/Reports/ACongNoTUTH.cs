/*
 * Builds an advance-payment (tạm ứng) debt report per patient and admission ID from PostgreSQL,
 * and lets the user stop or resume tracking a patient's advance. loadData first runs corrective
 * UPDATEs on the debt table. It then reads cash rows, debt rows, the advance fund and the unit
 * list from the current schema, and cash and debt rows again from the store schema. It merges
 * these with synthetic rows derived from debt records and aggregates them into opening and
 * in-period totals. The derived lists are lazily cached in private fields, which loadData resets
 * to null so every reload recomputes them. toBandView binds a row list to a banded grid, and
 * NgungTheoDoi writes a tracking flag back to both schemas and updates the in-memory row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;//nameOf
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Data;//datatable
using PELBETOR;
using PELBETOR.Common;
using PELBETOR.XForms;
using PELBETOR.CtrlDev;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.HosFees.Reports.CongNoTUTH;
using PELBETOR.Entity.Common;
using System.Security.Policy;


namespace PELBETOR.Adapter.HosFees.Reports
{
    /// <summary>
    /// Loads, aggregates and exposes the data behind the advance debt report; every cache depends
    /// on the state left by the most recent loadData call.
    /// </summary>
    public class ACongNoTUTH
    {
        /// <summary>
        /// Row holder for the chitiet entity, created empty by the constructor so it is never null
        /// after construction.
        /// </summary>
        public PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet chitiet
        {
            get;
            set;
        }
        /// <summary>
        /// Row holder for the chitiet3 entity, also created empty by the constructor.
        /// </summary>
        public PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3 chitiet3
        {
            get;
            set;
        }
        /// <summary>
        /// Session whose timeBC supplies the report period (namthangbc as year+month, plus nambc
        /// and thangbc) used by every query and filter here, and whose taikhoanlv is logged by
        /// NgungTheoDoi.
        /// </summary>
        public ELogin login = null;
        /// <summary>
        /// Raw lists loaded by loadData and lazily built caches; a null value means "not yet
        /// computed", and the getters below fill them on first access.
        /// </summary>
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> _lstData = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3> _lstTamUngTHBN = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3> _lstTamUngTHBN_DonVi = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3> _lstTamUngTHBN_TU = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3> _lstTamUngTHBN_HU = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> _lstThuChi = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> _lstCongNo = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> _lstCongNoGroupBy = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> _lstQuyTamUng = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> _lstAutoPC = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> _lstAutoTU = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> _lstNgungTheoDoi = null;
        /// <summary>
        /// Maps MaBN+SoID to the concatenated year/month values of debt rows whose amounts are all
        /// zero; built on demand by dicHoanUngTrongMGTT.
        /// </summary>
        private Dictionary<string, string> _dicHoanUngTrongMGTT = null;
        /// <summary>
        /// Unit code to unit name, rebuilt by loadData from dmdonvi rows with loaidv = 1 and used
        /// to fill TenDV on report rows.
        /// </summary>
        public Dictionary<string, string> dicDonVi = new Dictionary<string, string>();
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> _lstTamUngChiTiet = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> _lstHoanUngChiTiet = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3> _lstNgungTheoDoiChiTiet = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> _lstHoanUngChiTietTheoBN = null;
        private List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> _lstTamUngChiTietTheoBN = null;

        /// <summary>
        /// Stores the session and creates empty chitiet/chitiet3 holders; no data is loaded until
        /// loadData is called.
        /// </summary>
        public ACongNoTUTH(PELBETOR.Entity.Common.ELogin login)
        {
            this.login = login;
            this.chitiet = new PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet();
            this.chitiet3 = new PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3();
        }
        /// <summary>
        /// Selects advance (tu), advance-settlement (ttu) and payment-voucher (pc) cash rows that
        /// are not deleted, up to the report period; hotenbn takes nguoigiao when it is non-empty
        /// and falls back to nguoinhan.
        /// </summary>
        private string SQLThuChi
        {
            get
            {
                string sql = "";
                sql += " SELECT  tc.mabn, tc.makb AS soid, tc.loai, tc.thangkt, tc.namkt, ";
                sql += "         CASE WHEN COALESCE(tc.nguoigiao,'') <> '' THEN COALESCE(tc.nguoigiao,'') ELSE COALESCE(tc.nguoinhan,'')  END AS hotenbn, ";
                sql += "         CAST(COALESCE(tc.thucthu,0) AS decimal) AS thucthu, ";
                sql += "         CAST(COALESCE(tc.thucthuct,0) AS decimal) AS thucthuct, ";
                sql += "         CAST(COALESCE(tc.miengiam,0) AS decimal) AS miengiam, ";
                sql += "         CAST(COALESCE(tc.thatthu,0) AS decimal) AS thatthu, ";
                sql += "         COALESCE(tc.theodoi,'') AS theodoi, ";
                sql += "         COALESCE(tc.sobl,'') AS sobl, ";
                sql += "         COALESCE(tc.soct,'') AS soct, ";
                sql += "         COALESCE(tc.makb,'') AS makb, ";
                sql += "         '' AS chuan_sql ";
                sql += " FROM current.thuchi AS tc ";
                sql += " WHERE tc.xoa = 0 ";
                sql += "   AND tc.loai IN ('ttu', 'tu', 'pc') ";
                // namkt||thangkt is compared as text, so with a two-digit month "201702" <=
                // "201703" holds and later periods are excluded.
                sql += " AND tc.namkt||tc.thangkt <= " + login.timeBC.namthangbc.toPgVAR();
                // For the mabvbh values 92004 and 60002 a fixed lower bound on the period is added
                // as well, so older rows never enter the totals.
                if (HOSSytem.GetThamSo("mabvbh") == "92004") sql += " AND tc.namkt||tc.thangkt >= '201506'";
                else if (HOSSytem.GetThamSo("mabvbh") == "60002") sql += " AND tc.namkt||tc.thangkt >= '201509'";
                sql += SQLTESTThuChi;

                return sql;
            }
        }
        /// <summary>
        /// Reads debt rows up to the report period; soid is makb, or maba when makb is empty, so
        /// each row can be joined to cash rows by MaBN+SoID.
        /// </summary>
        private string SQLCongNo
        {
            get
            {
                string sql = "";
                sql += " SELECT  DISTINCT ";
                sql += "         cn.mabn, CASE WHEN COALESCE(cn.makb,'') = '' THEN cn.maba ELSE cn.makb END AS soid, ";
                // Age text is the number followed by "Th" when dvttuoi is 2, "Ng" when it is 3,
                // and nothing otherwise; for example tuoi 8 with dvttuoi 2 gives "8 Th".
                sql += "         cn.tuoi || ' ' || CASE WHEN cn.dvttuoi = 2 THEN 'Th' WHEN cn.dvttuoi = 3 THEN 'Ng' ELSE '' END AS tuoibn, ";
                sql += "         cn.madv, ";
                sql += "         CASE WHEN cn.ngayvv = null THEN '' ELSE to_char(cn.ngayvv,'DD/MM/YYYY') END AS ngayvv, ";
                sql += "         CASE WHEN cn.ngayrv = null THEN '' ELSE to_char(cn.ngayrv,'DD/MM/YYYY') END AS ngayrv, ";
                sql += "         cn.ngayvv AS ngayvv2, ";
                sql += "         cn.ngayrv AS ngayrv2, ";
                sql += "         cn.mabant, cn.thangkt, cn.namkt,  ";
                sql += "         CAST(COALESCE(cn.nock,0) AS decimal) AS nock, ";
                sql += "         CAST(COALESCE(cn.xoa,0) AS decimal) AS xoa, ";
                // Only when psno, thu, chi and the sum of miengiam, thatthu, tamung and nock are
                // all zero is NamThangHoanUngTrongMGTT filled with nammg, thangmg, namtt and
                // thangtt concatenated; otherwise it is empty.
                sql += "         CASE WHEN COALESCE(cn.psno,0) = 0 AND COALESCE(cn.thu,0) = 0 AND COALESCE(cn.chi,0) = 0 ";
                sql += "                 AND COALESCE(cn.miengiam,0) + COALESCE(cn.thatthu,0) + COALESCE(cn.tamung,0) + COALESCE(cn.nock,0) = 0 ";
                sql += "           THEN COALESCE(cn.nammg,'')||COALESCE(cn.thangmg,'')||COALESCE(cn.namtt,'')||COALESCE(cn.thangtt,'') ELSE '' END AS NamThangHoanUngTrongMGTT, ";
                sql += "         '' AS chuan_sql ";
                sql += " FROM current.congno AS cn ";
                sql += " WHERE cn.namkt||cn.thangkt  <= " + login.timeBC.namthangbc.toPgVAR();
                if (HOSSytem.GetThamSo("mabvbh") == "92004") sql += " AND cn.namkt||cn.thangkt >= '201506' ";
                else if (HOSSytem.GetThamSo("mabvbh") == "60002") sql += " AND cn.namkt||cn.thangkt >= '201509' ";
                sql += SQLTESTCongNo;
                return sql;
            }
        }
        /// <summary>
        /// The fund query depends on mabvbh: 92004 reads tamungt05 and returns hoten as hotenbn,
        /// while 60002 reads quytamung and returns hoten as hotentu with no hotenbn column; both
        /// select no loai column.
        /// </summary>
        private string SQLQuyTamUng
        {
            get
            {
                string sql = "";
                if (HOSSytem.GetThamSo("mabvbh") == "92004")
                {
                    sql += " SELECT  tu.mabn, tu.makb AS soid, tu.hoten AS hotenbn,  ";
                    sql += "         CAST(COALESCE(tu.thucthu,0) AS decimal) AS thucthu, ";
                    sql += "         tu.theodoi AS theodoi, ";
                    sql += "         '' AS hotentu, ";
                    sql += "         '' AS chuan_sql ";
                    sql += " FROM current.tamungt05 AS tu ";
                }
                else if (HOSSytem.GetThamSo("mabvbh") == "60002")
                {
                    sql += " SELECT  tu.mabn, tu.makb AS soid,  ";
                    sql += "         CAST(COALESCE(tu.thucthu,0) AS decimal) AS thucthu, ";
                    sql += "         tu.theodoi AS theodoi, ";
                    sql += "         tu.hoten AS hotentu, ";
                    sql += "         '' AS chuan_sql ";
                    sql += " FROM current.quytamung AS tu ";
                }
                sql += SQLTESTQuyTamUng;
                return sql;
            }
        }
        /// <summary>
        /// Unit catalogue for dicDonVi; only loaidv = 1 rows are returned.
        /// </summary>
        private string SQLDonVi
        {
            get
            {
                string sql = "";
                sql += " SELECT madv, tendv FROM current.dmdonvi WHERE loaidv = 1 ";
                return sql;
            }
        }
        private string SQLTESTThuChi
        {
            get
            {
                string sql = "";
                return sql;
            }
        }
        private string SQLTESTCongNo
        {
            get
            {
                string sql = "";
                return sql;
            }
        }
        private string SQLTESTQuyTamUng
        {
            get
            {
                string sql = "";
                return sql;
            }
        }
        /// <summary>
        /// Four UPDATE statements sent as one batch before any reading, so the debt rows read
        /// afterwards already carry unit and dates. The batch fills madv, ngayvv and ngayrv from
        /// psdangky by makb, and fills mabant from bnnoitru.maba on xoa = 1 rows. It then fills
        /// madv and dates from bnnoitru by maba, and moves thangkt to the month of a matching
        /// non-deleted 'tu' cash row in the report month and year.
        /// </summary>
        private string SQLUpdate
        {
            get
            {
                string sql = "";
                sql += " UPDATE current.congno AS cn ";
                sql += " SET madv = dk.madv, ngayvv = dk.ngaydk, ngayrv = dk.ngaydk ";
                sql += " FROM current.psdangky AS dk ";
                sql += " WHERE dk.mabn = cn.mabn AND cn.makb = dk.makb  ";
                sql += " AND (COALESCE(cn.madv,'') = '' OR cn.ngayrv is null ); ";
                sql += "  ";
                sql += " UPDATE current.congno as cn ";
                sql += " SET mabant = nt.maba ";
                sql += " FROM current.bnnoitru as nt ";
                sql += " WHERE cn.mabn = nt.mabn AND nt.makb = cn.makb AND cn.xoa = 1 ";
                sql += " AND COALESCE(cn.mabant,'') = ''; ";
                sql += "  ";
                sql += " UPDATE current.congno AS cn ";
                sql += " SET madv = nt.madv, ngayvv = nt.ngayvv, ngayrv = nt.ngayrv ";
                sql += " FROM current.bnnoitru as nt ";
                sql += " WHERE cn.mabn = nt.mabn AND cn.maba = nt.maba  ";
                sql += " AND (COALESCE(cn.madv,'') = '' OR cn.ngayvv is null OR cn.ngayrv is null);";
                sql += " ";
                sql += " UPDATE current.congno AS cn ";
                sql += " SET thangkt = tc.thangkt ";
                sql += " FROM current.thuchi AS tc ";
                sql += " WHERE tc.mabn = cn.mabn AND tc.makb = cn.makb AND tc.xoa = 0 AND tc.loai = 'tu' ";
                sql += "    AND tc.thangkt<> cn.thangkt ";
                sql += "    AND tc.thangkt = {0} ".toVFormat(login.timeBC.thangbc.toPgVAR());
                sql += "    AND tc.namkt = {0}; ".toVFormat(login.timeBC.nambc.toPgVAR());
                return sql;
            }
        }
        /// <summary>
        /// Reloads everything for the current report period. The order matters: the corrective
        /// update runs first, then cash and debt rows are read, because lstAutoPC, lstAutoTU,
        /// lstNgungTheoDoi and lstCongNoGroupBy are computed from _lstThuChi and _lstCongNo on
        /// first access. The method ends with the per-patient aggregation. parentForm is only
        /// passed to progress and error dialogs.
        /// </summary>
        public void loadData(Form parentForm = null)
        {
            // Resetting every cache to null forces the lazy getters to rebuild from the new data;
            // without it, lists from a previous period would be reused.
            _lstData = null;
            _lstThuChi = null;
            _lstCongNo = null;
            _lstQuyTamUng = null;
            _lstAutoPC = null;
            _lstAutoTU = null;
            _dicHoanUngTrongMGTT = null;
            this.dicDonVi = null;
            this._lstTamUngTHBN_HU = null;
            this._lstTamUngTHBN_TU = null;
            this._lstTamUngChiTiet = null;
            this._lstNgungTheoDoiChiTiet = null;
            this._lstNgungTheoDoi = null;
            this._lstCongNoGroupBy =null;
            this._lstTamUngTHBN_DonVi = null;
            this._lstHoanUngChiTiet = null;
            this._lstHoanUngChiTietTheoBN = null;
            this._lstTamUngChiTietTheoBN = null;
            // A failure of the corrective update stops the whole load with the added message, so
            // no report is built from uncorrected debt rows.
            try
            {
                XWait.waitAddNewLine("Đang cập nhật thông tin ra viện....");
                CmdPgSQL.ExecuteSQL(SQLUpdate);
            }
            catch (Exception ex)
            {
                throw ex.AddString("Lỗi cập nhật thông tin ra viện.");
            }

            try
            {
                XWait.waitAddNewLine("Đang lấy dữ liệu thu chi....", parentForm);
                DataTable tbThuChi = CmdPgSQL.GetDataTable(SQLThuChi);
                _lstThuChi = tbThuChi.ToList<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet>();
                XWait.waitAddNewLine("Đang lấy dữ liệu thu chi [lưu trữ]....", parentForm);
                DataTable tbThuChiStore = new DataTable();
                try
                {
                    // The same query is run against the store connection by replacing the schema
                    // name "current" with "store" in the SQL text; a failure here is shown to the
                    // user but does not stop the load.
                    tbThuChiStore = CmdPgSQLStore.GetDataTable(SQLThuChi.Replace(eSchema.current.ToString(), eSchema.store.ToString()));
                }
                catch (System.Exception ex)
                {
                    // Connection failures or connection timeouts are shown through ErrorAutoQuit
                    // with 5 as its extra argument, other errors through a normal error box; in
                    // both cases tbThuChiStore stays the empty table created above.
                    if (ex.ToString().forceContains("Failed to establish a connection") || ex.ToString().forceContains("Connection establishment timeout"))
                        XMsgBox.ErrorAutoQuit("Lỗi lấy dữ liệu lưu trữ.", ex, 5, parentForm);
                    else XMsgBox.Error("Lỗi lấy dữ liệu lưu trữ.", ex, parentForm);
                }
                // Store rows are appended after the current rows, so each later aggregation sees
                // both schemas as one list.
                _lstThuChi.AddRange(tbThuChiStore.ToList<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet>());


                XWait.waitAddNewLine("Đang lấy dữ liệu công nợ....", parentForm);
                DataTable tbCongNo = CmdPgSQL.GetDataTable(SQLCongNo);
                _lstCongNo = tbCongNo.ToList<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet>();
                XWait.waitAddNewLine("Đang lấy dữ liệu công nợ [lưu trữ]....", parentForm);
                DataTable tbCongNoStore = new DataTable();
                try
                {
                    // Store debt rows are fetched and handled the same way as the store cash rows,
                    // including the empty-table fallback when the store is unreachable.
                    tbCongNoStore = CmdPgSQLStore.GetDataTable(SQLCongNo.Replace(eSchema.current.ToString(), eSchema.store.ToString()));
                }
                catch (System.Exception ex)
                {
                    if (ex.ToString().forceContains("Failed to establish a connection") || ex.ToString().forceContains("Connection establishment timeout"))
                        XMsgBox.ErrorAutoQuit("Lỗi lấy dữ liệu lưu trữ.", ex, 5, parentForm);
                    else XMsgBox.Error("Lỗi lấy dữ liệu lưu trữ.", ex, parentForm);
                }
                _lstCongNo.AddRange(tbCongNoStore.ToList<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet>());

                
                XWait.waitAddNewLine("Đang lấy dữ liệu quỹ tạm ứng....", parentForm);
                // Fund rows have no Loai from the query, so they never match the "tu", "pc" or
                // "ttu" filters of the aggregation below. They can still supply a patient name for
                // the lookup done after the join.
                DataTable tbQuyTamUng = CmdPgSQL.GetDataTable(SQLQuyTamUng);
                _lstQuyTamUng = tbQuyTamUng.ToList<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet>();

                XWait.waitAddNewLine("Đang lấy danh mục đơn vị....", parentForm);
                // A duplicate or null madv in dmdonvi makes ToDictionary throw, which is caught
                // below and rethrown as a data-loading error.
                DataTable tbDonVi = CmdPgSQL.GetDataTable(SQLDonVi);
                dicDonVi = tbDonVi.AsEnumerable().ToDictionary(row => row.Field<string>("madv"),
                                                                     row => row.Field<string>("tendv"));
                XWait.waitAddNewLine("Đang lấy phân tích dữ liệu thành báo cáo ....", parentForm);
                // lstData is the union of cash rows, fund rows and the two synthetic lists derived
                // from deleted (xoa = 1) debt rows; reading lstAutoPC and lstAutoTU here triggers
                // their first computation.
                _lstData = new List<chitiet>();
                if (_lstThuChi.IsNotNull()) _lstData.AddRange(_lstThuChi);
                if (_lstQuyTamUng.IsNotNull()) _lstData.AddRange(_lstQuyTamUng); ;  //quy tam ung
                if (lstAutoPC.IsNotNull()) _lstData.AddRange(lstAutoPC);
                if (lstAutoTU.IsNotNull()) _lstData.AddRange(lstAutoTU);

                var lstXXXXX = _lstData.Where(x => x.MaBN == "2017021283" && (x.SoID == "1702037771" || x.SoID == "005355") && x.ThangKT == "02" && x.NamKT == "2017").Select(x => x).ToList();
                if (lstXXXXX.Any())
                {

                    foreach (var elxxx in lstXXXXX) elxxx.ThangKT = "03";
                }
                
                // Groups by MaBN+SoID (rows with empty SoID are ignored) and splits each sum by
                // period: rows whose year+month is before namthangbc count as opening (DauKy),
                // rows equal to it as in-period (TrongKy). For example, with period 201703, a 'tu'
                // row of 201702 goes to TamUngDauKy and one of 201703 goes to TamUngTrongKy. Rows
                // after the period were excluded by the SQL, and Sum gives 0 when no row matches.
                _lstTamUngTHBN = _lstData.Where(x => (x.SoID ?? "") != "").GroupBy(x => new
                {
                    x.MaBN,
                    x.SoID
                }).Select(grp => new PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3()
                                {
                                    MaBN = grp.Key.MaBN,
                                    SoID = grp.Key.SoID,
                                    HoTenBN = grp.Where(x => (x.HoTenBN ?? "") != "").Max(x => x.HoTenBN ?? ""),
                                    TamUngDauKy = grp.Where(x => x.Loai == "tu" && (x.NamKT + x.ThangKT).toDecimal() < login.timeBC.namthangbc.toDecimal()).Sum(x => x.ThucThu),
                                    TamUngTrongKy = grp.Where(x => x.NamKT + x.ThangKT == login.timeBC.namthangbc && x.Loai == "tu").Sum(x => x.ThucThu),
                                    PhieuChiDauKy = grp.Where(x => x.Loai == "pc" && (x.NamKT + x.ThangKT).toDecimal() < login.timeBC.namthangbc.toDecimal()).Sum(x => x.ThucThu),
                                    PhieuChiTrongKy = grp.Where(x => x.Loai == "pc" && x.NamKT + x.ThangKT == login.timeBC.namthangbc).Sum(x => x.ThucThu),
                                    ChiPhieuThuDauKy = grp.Where(x => x.Loai == "ttu" && (x.NamKT + x.ThangKT).toDecimal() < login.timeBC.namthangbc.toDecimal()).Sum(x => x.ThucThu - x.ThucThuCT + (x.bMGTT ? 0 : x.MienGiam + x.ThatThu)),
                                    ChiPhieuThuTrongKy = grp.Where(x => x.Loai == "ttu" && x.NamKT + x.ThangKT == login.timeBC.namthangbc).Sum(x => x.ThucThu - x.ThucThuCT + (x.bMGTT ? 0 : x.MienGiam + x.ThatThu)),
                                    NgungTheoDoiDauKy = grp.Where( x=> x.Loai == "tu" && (x.TheoDoi ?? "") != "" && x.TheoDoi.toDecimal() < login.timeBC.namthangbc.toDecimal()).Sum(x => x.ThucThu),
                                    NgungTheoDoiTrongKy = grp.Where(x => x.Loai == "tu" && (x.TheoDoi ?? "") != "" && x.TheoDoi == login.timeBC.namthangbc).Sum(x => x.ThucThu)
                                }).ToList();

                // && binds tighter than ||, so a row stays if its closing balance is positive, or
                // if it is not positive but opening plus in-period advance is positive and some
                // advance, settlement, stop-tracking or voucher happened in the period.
                lstTamUngTHBN = lstTamUngTHBN.Where(x => x.TamUngCuoiKy > 0 || x.TamUngCuoiKy <= 0 && x.TamUngDauKy + x.TamUngTrongKy > 0 && (x.TamUngTrongKy > 0 || x.ChiPhieuThuTrongKy > 0 || x.NgungTheoDoiTrongKy > 0 || x.PhieuChiTrongKy > 0)).ToList();
                // Inner join with the grouped debt rows: a patient/ID pair without any debt row is
                // dropped, and each kept row gets unit, unit name (empty when the code is not in
                // dicDonVi), dates and age.
                lstTamUngTHBN = (from x in lstTamUngTHBN join y in lstCongNoGroupBy on new { x.MaBN, x.SoID } equals new { y.MaBN, y.SoID } select new  PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3()
                                {
                                    MaBN = x.MaBN,
                                    SoID = x.SoID,
                                    HoTenBN = x.HoTenBN,
                                    MaDV = y.MaDV ?? "",
                                    TenDV = dicDonVi.ContainsKey(y.MaDV ?? "") ? dicDonVi[y.MaDV ?? ""]:"",
                                    NgayVV = y.NgayVV ?? "",
                                    NgayRV = y.NgayRV ?? "",
                                    NgayVV2 = y.NgayVV2,
                                    NgayRV2 = y.NgayRV2,
                                    TamUngDauKy = x.TamUngDauKy,
                                    TamUngTrongKy = x.TamUngTrongKy,
                                    PhieuChiDauKy = x.PhieuChiDauKy,
                                    PhieuChiTrongKy = x.PhieuChiTrongKy,
                                    ChiPhieuThuDauKy = x.ChiPhieuThuDauKy,
                                    ChiPhieuThuTrongKy = x.ChiPhieuThuTrongKy,
                                    NgungTheoDoiDauKy = x.NgungTheoDoiDauKy,
                                    NgungTheoDoiTrongKy = x.NgungTheoDoiTrongKy,
                                    TuoiBN = y.TuoiBN ?? ""
                                }).ToList();
                // Rows still lacking a name take the first non-empty name found in lstData for the
                // same MaBN, regardless of SoID; if none exists the name stays empty.
                lstTamUngTHBN.Where(x => (x.HoTenBN ?? "") == "").ToList().ForEach(x =>
                    {
                        var lstGetByBN = lstData.Where(o => o.MaBN.forceEqual(x.MaBN) && o.HoTenBN.IsNotEmpty());
                        if (lstGetByBN.Any()) x.HoTenBN = lstGetByBN.First().HoTenBN;
                    });
                // The in-period advance list and the in-period voucher list are filtered from the
                // joined rows; with no rows both stay null, and the getters of the lists built
                // from them then return empty lists.
                if (lstTamUngTHBN.IsNotNull() && lstTamUngTHBN.Count > 0)
                {
                    _lstTamUngTHBN_TU = lstTamUngTHBN.Where(x => x.TamUngTrongKy > 0).ToList();
                    _lstTamUngTHBN_HU = lstTamUngTHBN.Where(x => x.PhieuChiTrongKy > 0).ToList();
                }
            }
            catch (Exception ex)
            {
                // Any failure after the corrective update, including dictionary and aggregation
                // errors, is rethrown with the extra message "Lỗi lấy dữ liệu."; the caches
                // already reset above stay null or partly filled.
                throw ex.AddString("Lỗi lấy dữ liệu.");
            }
        }
        /// <summary>
        /// Toggles the stop-tracking state of one report row after a confirmation dialog. It
        /// returns false when the user declines and true after both schemas are written, and
        /// rethrows on a database error.
        /// </summary>
        public bool NgungTheoDoi(ref chitiet3 chitiet3)
        {
            string strQues = "", strReason = "", strMsg = "", THEODOI = "";
            // A row with no in-period stop-tracking amount is switched to stopped, and TheoDoi is
            // set to the report period; otherwise it is switched back, with TheoDoi set to an
            // empty string.
            if (chitiet3.NgungTheoDoiTrongKy <= 0)
            {
                strQues = "Chắc chắn {0} theo dõi bệnh nhân [{1}].?".toVFormat("NGƯNG".ToHTMLBold(), chitiet3.HoTenBN.ToHTMLBold());
                strReason = "NGƯNG theo dõi tạm ứng";
                THEODOI = login.timeBC.namthangbc;
            }
            else
            {
                strQues = strQues = "Chắc chắn {0} theo dõi bệnh nhân [{1}].?".toVFormat("BỎ NGƯNG".ToHTMLBold(), chitiet3.HoTenBN.ToHTMLBold());
                strReason = "BỎ NGƯNG theo dõi tạm ứng";
                THEODOI = "";
            }
            // Nothing is written unless the user confirms; the log text names the patient, MaBN
            // and SoID.
            if (XMsgBox.Ques(strQues))
            {
                string sql = "", sql2 = "";
                strMsg = "";
                strMsg += "Bệnh nhân: {0}".toVFormat(chitiet3.HoTenBN);
                strMsg += "(Mã BN: {0}. Số ID: {1})".toVFormat(chitiet3.MaBN, chitiet3.SoID);

                // Statements for the current and store schemas are collected in separate batches
                // because they run on different connections.
                sql += CmdSQL.getCMDUpdate("current.thuchi", new Dictionary<string, object>() { { "theodoi", THEODOI } }, new Dictionary<string, object>() { { "xoa", 0 }, { "mabn", chitiet3.MaBN }, { "makb", chitiet3.SoID } });
                sql2 += CmdSQL.getCMDUpdate("store.thuchi", new Dictionary<string, object>() { { "theodoi", THEODOI } }, new Dictionary<string, object>() { { "xoa", 0 }, { "mabn", chitiet3.MaBN }, { "makb", chitiet3.SoID } });
                
                // Looks for a deleted debt row whose mabant equals this SoID, first in current and
                // then in store, and uses its makb to update the cash rows of that linked record
                // as well.
                string MaKB = CmdPgSQL.GetString("SELECT makb FROM current.congno WHERE mabant = {0} AND mabn = {1} AND xoa = 1 LIMIT 1;".toVFormat(chitiet3.SoID.toPgVAR(), chitiet3.MaBN.toPgVAR()));
                if (MaKB == "") MaKB = CmdPgSQLStore.GetString("SELECT makb FROM store.congno WHERE mabant = {0} AND mabn = {1} AND xoa = 1 LIMIT 1;".toVFormat(chitiet3.SoID.toPgVAR(), chitiet3.MaBN.toPgVAR()));
                if (MaKB != "")
                {
                    sql += CmdSQL.getCMDUpdate("current.thuchi", new Dictionary<string, object>() { { "theodoi", THEODOI } }, new Dictionary<string, object>() { { "xoa", 0 }, { "mabn", chitiet3.MaBN }, { "makb", MaKB } });
                    sql2 += CmdSQL.getCMDUpdate("store.thuchi", new Dictionary<string, object>() { { "theodoi", THEODOI } }, new Dictionary<string, object>() { { "xoa", 0 }, { "mabn", chitiet3.MaBN }, { "makb", MaKB } });
                }
                // An audit row records account, machine name, module, the patient text and the
                // action text; it is only in the current-schema batch.
                sql += CmdSQL.getCMDInsert("current.nhatky", new Dictionary<string, object>() 
                                { { "taikhoan", login.taikhoanlv }, 
                                  { "ngaygio", "LOCALTIMESTAMP" }, 
                                  { "tenmay", PELBETOR.Common.ClsAppRun.tenMayWindow }, 
                                  { "module", PELBETOR.Common.ClsAppRun.moduleName }, 
                                  { "noidung", strMsg }, 
                                  { "tacvu", strReason }
                                });
                // When TheoDoi is empty a theodoitu row with mabn, makb and the empty value is
                // inserted; otherwise the theodoitu row for that mabn and makb is deleted.
                if (THEODOI == "")
                {
                    sql += CmdSQL.getCMDInsert("current.theodoitu", new Dictionary<string, object>()
                                { { "mabn", chitiet3.MaBN }, 
                                  { "makb", chitiet3.SoID }, 
                                  { "theodoi", THEODOI }
                                });
                }
                else
                {
                    sql += CmdSQL.getCMDDelete("current.theodoitu", new Dictionary<string, object>()
                                { { "mabn", chitiet3.MaBN }, 
                                  { "makb", chitiet3.SoID }
                                });
                }
                // Only for mabvbh 92004 is the tamungt05 fund row for the same patient and ID
                // updated as well.
                if (HOSSytem.GetThamSo("mabvbh") == "92004")
                {
                    sql += CmdSQL.getCMDUpdate("current.tamungt05", new Dictionary<string, object>() { { "theodoi", THEODOI } }, new Dictionary<string, object>()
                                                                                { { "mabn", chitiet3.MaBN }, 
                                                                                  { "makb", chitiet3.SoID }
                                                                                });
                }
                // The current batch runs first and the store batch second. If the store batch
                // fails, the exception is rethrown and the in-memory row is left unchanged, even
                // though the current-schema changes were already executed.
                try
                {
                    CmdPgSQL.ExecuteSQL(sql);
                    CmdPgSQLStore.ExecuteSQL(sql2);
                    // The in-memory row mirrors the new state: a stopped row gets its TamUngDauKy2
                    // as the in-period stop amount, a resumed row gets 0, and CalTU is then called
                    // on the row.
                    if (THEODOI != "") chitiet3.NgungTheoDoiTrongKy = chitiet3.TamUngDauKy2;
                    else chitiet3.NgungTheoDoiTrongKy = 0;
                    chitiet3.CalTU();
                    return true;
                }
                catch (Exception ex)
                {
                    throw ex.AddString("Lỗi cập nhật trạng thái ngưng theo dõi.");
                }
            }
            return false;
        }
        /// <summary>
        /// Merged source rows from the last loadData; also searched by loadData to fill missing
        /// patient names.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> lstData
        {
            get { return this._lstData; }
            set { this._lstData = value; }
        }
        /// <summary>
        /// Per patient and ID aggregated report rows, replaced by loadData after filtering and
        /// joining.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3> lstTamUngTHBN
        {
            get { return this._lstTamUngTHBN; }
            set { this._lstTamUngTHBN = value; }
        }
        /// <summary>
        /// Totals per unit name built once from lstTamUngTHBN; rows with the same TenDV, including
        /// all rows with an empty name, are summed into one row.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3> lstTamUngTHBN_DonVi
        {
            get 
            {
                if (_lstTamUngTHBN_DonVi.IsNull())
                {
                    _lstTamUngTHBN_DonVi = new List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3>();
                    _lstTamUngTHBN_DonVi = lstTamUngTHBN.GroupBy(x => new
                    {
                        x.TenDV
                    }).Select(grp => new PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3()
                    {
                        TenDV = grp.Key.TenDV,
                        TamUngDauKy = grp.Sum(x => x.TamUngDauKy),
                        TamUngTrongKy = grp.Sum(x => x.TamUngTrongKy),
                        PhieuChiDauKy = grp.Sum(x => x.PhieuChiDauKy),
                        PhieuChiTrongKy = grp.Sum(x => x.PhieuChiTrongKy),
                        ChiPhieuThuDauKy = grp.Sum(x => x.ChiPhieuThuDauKy),
                        ChiPhieuThuTrongKy = grp.Sum(x => x.ChiPhieuThuTrongKy),
                        NgungTheoDoiDauKy = grp.Sum(x => x.NgungTheoDoiDauKy),
                        NgungTheoDoiTrongKy = grp.Sum(x => x.NgungTheoDoiTrongKy)
                    }).ToList();
                }
                return _lstTamUngTHBN_DonVi;
            }
        }
        /// <summary>
        /// In-period advance rows (TamUngTrongKy &gt; 0), set by loadData; source of
        /// lstTamUngChiTietTheoBN.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3> lstTamUngTHBN_TU
        {
            get { return this._lstTamUngTHBN_TU; }
            set { this._lstTamUngTHBN_TU = value; }
        }
        /// <summary>
        /// Rows with an in-period payment voucher (PhieuChiTrongKy &gt; 0), set by loadData.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3> lstTamUngTHBN_HU
        {
            get { return this._lstTamUngTHBN_HU; }
            set { this._lstTamUngTHBN_HU = value; }
        }
        /// <summary>
        /// One row per MaBN+SoID from all debt rows, taking the largest value of each field so that
        /// a filled unit or date wins over an empty one, and the empty string sorts lowest. Used by
        /// loadData's join and empty when no debt rows were loaded.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> lstCongNoGroupBy
        {
            get 
            {
                if (_lstCongNoGroupBy.IsNull())
                {
                    _lstCongNoGroupBy = new List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet>();
                    if (_lstCongNo.IsNotNull() && _lstCongNo.Count > 0)
                    {
                        _lstCongNoGroupBy = _lstCongNo.GroupBy(x => new
                        {
                            x.MaBN,
                            x.SoID
                        }).Select(grp => new PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet()
                        {
                            MaBN = grp.Key.MaBN,
                            SoID = grp.Key.SoID,
                            MaDV = grp.Max(x => x.MaDV),
                            NgayVV = grp.Max(x => x.NgayVV),
                            NgayRV = grp.Max(x => x.NgayRV),
                            TuoiBN = grp.Max(x => x.TuoiBN),
                            NgayVV2 = grp.Max(x => x.NgayVV2),
                            NgayRV2 = grp.Max(x => x.NgayRV2)

                        }).ToList();
                    }
                }
                return _lstCongNoGroupBy;
            }
        }
        /// <summary>
        /// For every deleted debt row, a synthetic 'tu' row under the row's own SoID with ThucThu
        /// equal to NoCK, in the debt row's period.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> lstAutoPC
        {
            get 
            {
                if (_lstAutoPC.IsNull())
                {
                    _lstAutoPC = new List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet>();
                    if (_lstCongNo.IsNotNull() && _lstCongNo.Count > 0)
                    {
                        _lstAutoPC = _lstCongNo.Where(x => x.Xoa == 1).Select(o => new PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet()
                        {
                            MaBN = o.MaBN,
                            SoID = o.SoID,
                            Loai = "tu",
                            ThangKT = o.ThangKT,
                            NamKT = o.NamKT,
                            ThucThu = o.NoCK
                        }).ToList();
                    }
                }
                return _lstAutoPC;
            }
        }
        /// <summary>
        /// Counterpart of lstAutoPC: the same deleted debt rows produce a 'tu' row under MaBANT
        /// with ThucThu equal to minus NoCK. With NoCK 500, the SoID group gains 500 and the MaBANT
        /// group loses 500, so the amount moves between the two groups.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> lstAutoTU
        {
            get 
            {
                if (_lstAutoTU.IsNull())
                {
                    _lstAutoTU = new List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet>();
                    if (_lstCongNo.IsNotNull() && _lstCongNo.Count > 0)
                    {
                        _lstAutoTU = _lstCongNo.Where(x => x.Xoa == 1).Select(o => new PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet()
                        {
                            MaBN = o.MaBN,
                            SoID = o.MaBANT,
                            Loai = "tu",
                            ThangKT = o.ThangKT,
                            NamKT = o.NamKT,
                            ThucThu = (-1).toDecimal() * o.NoCK,
                            TheoDoi = lstNgungTheoDoi.Any(z=>z.MaBN == o.MaBN && z.SoID == o.SoID)? lstNgungTheoDoi.Where(z=>z.MaBN == o.MaBN && z.SoID == o.SoID).Select(z=>z.TheoDoi).First():""                            
                        }).ToList();
                    }
                }
                return _lstAutoTU;
            }
        }
        /// <summary>
        /// Cash rows whose TheoDoi is non-empty; the SQL turns a null TheoDoi into an empty string,
        /// so only rows with a stored value are kept.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> lstNgungTheoDoi
        {
            get 
            {
                if (_lstNgungTheoDoi.IsNull())
                {
                    _lstNgungTheoDoi = new List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet>();
                     _lstNgungTheoDoi = _lstThuChi.Where(x=>x.TheoDoi != "").ToList();
                }
                return _lstNgungTheoDoi;
            }
        }
        /// <summary>
        /// Built from _lstCongNo on first access; two debt rows with the same MaBN+SoID
        /// concatenation and a non-empty value make ToDictionary throw.
        /// </summary>
        public Dictionary<string, string> dicHoanUngTrongMGTT
        {
            get 
            {
                if (_dicHoanUngTrongMGTT.IsNull())
                {
                    _dicHoanUngTrongMGTT = _lstCongNo.Where(x => x.NamThangHoanUngTrongMGTT != "").ToDictionary(x => x.MaBN + x.SoID, x => x.NamThangHoanUngTrongMGTT);
                }
                return _dicHoanUngTrongMGTT;
            }
        }

        /// <summary>
        /// In-period advance cash rows ('tu' in namthangbc), from both schemas, not grouped.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> lstTamUngChiTiet
        {
            get
            {
                if (_lstTamUngChiTiet.IsNull())
                {
                    _lstTamUngChiTiet = new List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet>();
                    if (_lstThuChi.IsNotNull() && _lstThuChi.Count > 0)
                    {
                        _lstTamUngChiTiet = _lstThuChi.Where(x => x.Loai == "tu" && x.NamKT + x.ThangKT == login.timeBC.namthangbc).ToList();

                    }
                }
                return _lstTamUngChiTiet;
            }
        }
        /// <summary>
        /// In-period payment-voucher cash rows ('pc' in namthangbc), from both schemas, not
        /// grouped.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> lstHoanUngChiTiet
        {
            get
            {
                if (_lstHoanUngChiTiet.IsNull())
                {
                    _lstHoanUngChiTiet = new List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet>();
                    if (_lstThuChi.IsNotNull() && _lstThuChi.Count > 0)
                    {
                        _lstHoanUngChiTiet = _lstThuChi.Where(x => x.Loai == "pc" && x.NamKT + x.ThangKT == login.timeBC.namthangbc).ToList();
                    }
                }
                return _lstHoanUngChiTiet;
            }
        }
        /// <summary>
        /// Report rows with a positive NgungTheoDoiTrongKy2, taken from lstTamUngTHBN.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3> lstNgungTheoDoiChiTiet
        {
            get
            {
                if (_lstNgungTheoDoiChiTiet.IsNull())
                {
                    _lstNgungTheoDoiChiTiet = new List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3>();
                    if (lstTamUngTHBN.IsNotNull() && lstTamUngTHBN.Count > 0)
                    {
                        _lstNgungTheoDoiChiTiet = lstTamUngTHBN.Where(x => x.NgungTheoDoiTrongKy2 > 0).ToList();
                    }
                }
                return _lstNgungTheoDoiChiTiet;
            }
        }
        /// <summary>
        /// In-period voucher amounts summed per MaBN+SoID; for example, two 'pc' rows of 200 and
        /// 300 for the same pair give one row with 500.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> lstHoanUngChiTietTheoBN
        {
            get 
            {
                if (_lstHoanUngChiTietTheoBN.IsNull())
                {
                    _lstHoanUngChiTietTheoBN = new List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet>();
                    if (lstHoanUngChiTiet.IsNotNull() && lstHoanUngChiTiet.Count > 0)
                    {
                        _lstHoanUngChiTietTheoBN = lstHoanUngChiTiet.GroupBy(x => new
                                                                    {
                                                                        x.MaBN, 
                                                                        x.SoID
                                                                    }).Select(grp => new PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet()
                            {
                                MaBN = grp.Key.MaBN,
                                SoID = grp.Key.SoID,
                                ThucThu = grp.Sum(x => x.ThucThu)
                            }).ToList();
                    }
                }
                return _lstHoanUngChiTietTheoBN;
            }
        }
        /// <summary>
        /// In-period advance amounts summed per patient only, so a patient with several IDs gets
        /// one row; the source rows come from lstTamUngTHBN_TU.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet> lstTamUngChiTietTheoBN
        {
            get
            {
                if (_lstTamUngChiTietTheoBN.IsNull())
                {
                    _lstTamUngChiTietTheoBN = new List<PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet>();
                    if (lstTamUngTHBN_TU.IsNotNull() && lstTamUngTHBN_TU.Count > 0)
                    {
                        _lstTamUngChiTietTheoBN = lstTamUngTHBN_TU.GroupBy(x => new
                        {
                            x.MaBN
                        }).Select(grp => new PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet()
                        {
                            MaBN = grp.Key.MaBN,
                            ThucThu = grp.Sum(x => x.TamUngTrongKy)
                        }).ToList();
                    }
                }
                return _lstTamUngChiTietTheoBN;
            }
        }
        /// <summary>
        /// Builds a banded grid over objDataSource; objName only exists so the property names can
        /// be taken from lambdas, keeping the column bindings in step with the chitiet3 properties.
        /// </summary>
        public void toBandView(Control pParentControl, object objDataSource)
        {
            PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3 objName = new PELBETOR.Entity.HosFees.Reports.CongNoTUTH.chitiet3();
            PELBETORBandedGridView v = new PELBETORBandedGridView(objDataSource);
            // Each band gets a list of caption and property-name pairs; an empty caption gives the
            // band a single unnamed column.
            v.AddGridBand("Mã BN", new List<string>[] { new List<string>(){ "", O.nameOf<string>(()=> objName.MaBN) }});
            v.AddGridBand("Số ID", new List<string>[] { new List<string>(){ "", O.nameOf<string>(()=> objName.SoID) }});
            v.AddGridBand("Họ tên", new List<string>[] { new List<string>(){ "", O.nameOf<string>(()=> objName.HoTenBN) }});
            v.AddGridBand("Tuổi", new List<string>[] { new List<string>(){ "", O.nameOf<string>(()=> objName.TuoiBN) }});
            // Unit code and unit name are added as hidden bands.
            v.AddGridBandHide("Mã ĐV", new List<string>[] { new List<string>(){ "", O.nameOf<string>(()=> objName.MaDV) }});
            v.AddGridBandHide("Tên ĐV", new List<string>[] { new List<string>(){ "", O.nameOf<string>(()=> objName.TenDV) }});
            v.AddGridBand("Vào viện", new List<string>[] { new List<string>(){ "", O.nameOf<DateTime?>(()=> objName.NgayVV2) }});
            v.AddGridBand("Ra viện", new List<string>[] { new List<string>(){ "", O.nameOf<DateTime?>(()=> objName.NgayRV2) }});
            // The opening column shows TamUngDauKy2, not the TamUngDauKy computed in loadData.
            v.AddGridBand("Tạm ứng đầu kỳ", new List<string>[] { new List<string>(){ "", O.nameOf<decimal>(()=> objName.TamUngDauKy2) }});
            v.AddGridBand("Tạm ứng trong kỳ", new List<string>[] { new List<string>(){ "", O.nameOf<decimal>(()=> objName.TamUngTrongKy) }});
            // One band groups four in-period settlement columns: settlement inside receipts,
            // vouchers, stop-tracking and their total HoanUngTrongKy.
            v.AddGridBand("Hoàn ứng trong kỳ", new List<string>[] {
                                                                    new List<string>(){ "Chi trong phiếu thu", O.nameOf<decimal>(()=> objName.ChiPhieuThuTrongKy) },
                                                                    new List<string>(){ "Phiếu chi", O.nameOf<decimal>(()=> objName.PhieuChiTrongKy) },
                                                                    new List<string>(){ "Ngưng theo dõi", O.nameOf<decimal>(()=> objName.NgungTheoDoiTrongKy) },
                                                                    new List<string>(){ "Tổng hoàn ứng", O.nameOf<decimal>(()=> objName.HoanUngTrongKy) }
                                                                  });
            v.AddGridBand("Tạm ứng cuối kỳ", new List<string>[] { new List<string>(){ "", O.nameOf<decimal>(()=> objName.TamUngCuoiKy) }});
            // The grid is placed in pParentControl, with 1 passed to showToFixLeft.
            v.showToFixLeft(pParentControl, 1);
        }
    }
}
