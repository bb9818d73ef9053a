/*
 * Builds and runs PostgreSQL queries for one store's stock card over a reporting period: the store
 * code comes from login.hosmedbc.makhocp and the month filter from login.timeBC, so login must be
 * set before any query is built. getDMHangHoa lists the items that have stock rows for that store
 * and period. For one item, getXuatNhap writes the period's opening, receipt, issue and closing
 * totals from xSQLTonKho onto the item. It then loads the item's movements from xSQLXuatNhap and
 * computes a running balance row by row. DMNhaPP lazily loads and caches a unit list.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosMed.ETheKho;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace PELBETOR.Adapter.HosMed
{
    public class ATheKho
    {
        #region Variable
        /// <summary>
        /// Every SQL builder dereferences login.hosmedbc and login.timeBC, so a null login makes
        /// each query property or method throw.
        /// </summary>
        public ELogin login = null;
        public DMHangHoa dmhanghoa = null;
        public NhapXuat xuatnhap = null;
        /// <summary>
        /// Holds the cached list for DMNhaPP; null means it has not been loaded yet.
        /// </summary>
        List<dmdonvi> m_DMNhaPP = null;
        #endregion
        #region function
        public ATheKho(ELogin login)
        {
            dmhanghoa = new DMHangHoa();
            xuatnhap = new NhapXuat();
            this.login = login;
        }
        /// <summary>
        /// Item-list query. DISTINCT is used because pstonkho can hold several rows per item for
        /// the store and period, and each mahh should appear once. Warehouse and group labels are
        /// built as "[code]description"; LEFT JOIN keeps items that have no matching description,
        /// but then the whole label is NULL because || with NULL yields NULL in PostgreSQL.
        /// </summary>
        public string xSQLDMHangHoa
        {
            get
            {
                string sSQL = "";
                sSQL += " SELECT DISTINCT tk.mahh, dmthuoc.tenhh, dmthuoc.dvt, dmthuoc.manpp, dmthuoc.nuocsx, ";
                sSQL += "                 '['||dmthuoc.kho||']'||loaikhoql.diengiai AS thuoc_kho, ";
                sSQL += "                 '['||dmthuoc.manhom||']'||nhomsp.tennhom AS thuoc_manhom, ";
                sSQL += "                 dmthuoc.hamluong AS thuoc_hamluong, dmthuoc.quicachdg AS thuoc_quicachdg, ";
                sSQL += "                 dmthuoc.maloai AS thuoc_maloai, ";
                sSQL += "                 '' AS chuan_sql ";
                sSQL += $" FROM {currentObj.pstonkho.OfTable()} AS tk ";
                sSQL += $" INNER JOIN {currentObj.dmthuoc.OfTable()} AS dmthuoc ON dmthuoc.mahh = tk.mahh ";
                sSQL += " LEFT JOIN current.dmloaikhoql AS loaikhoql ON loaikhoql.kho = dmthuoc.kho ";
                sSQL += " LEFT JOIN current.dmnhomsp AS nhomsp ON nhomsp.manhom = dmthuoc.manhom ";
                sSQL += " WHERE tk.xoa = 0 ";
                sSQL += $"     AND tk.khocp = {login.hosmedbc.makhocp.toPgVAR()} ";
                // The same period filter on thangkt/namkt is applied in xSQLTonKho and
                // xSQLXuatNhap, so the item list, the totals and the movements cover the same
                // months.
                sSQL += $"     AND {login.timeBC.xCreateConditionLoaiBC("", "tk.thangkt", "tk.namkt")} ";
                sSQL += " ORDER BY tk.mahh ";
                return sSQL;
            }
        }
        /// <summary>
        /// Movement query for one item, covering rows where this store is either the sender (khole)
        /// or the receiver (makh). The noidung CASE tries its WHEN branches in order: fixed labels
        /// for some types, the patient name for patient documents, the store description for
        /// internal transfers, and otherwise the counterpart unit's name.
        /// </summary>
        public string xSQLXuatNhap(string mahh)
        {
            string sSQL = "";
            sSQL += " SELECT  hd.oid, hd.ngayhd, hd.sohd, ";
            // For 'xhb' the makh column shows the type code instead of a counterpart code.
            sSQL += "         CASE WHEN hd.loaixn = 'xhb' THEN hd.loaixn ELSE hd.makh END AS makh, ";
            sSQL += "         CASE WHEN hd.loaixn = 'xhb' THEN 'Xuất hư bể'  ";
            sSQL += "              WHEN hd.loaixn = 'nkl' THEN 'Nhập kho lẻ điều về'  ";
            sSQL += "              WHEN hd.loaixn = 'xkh' THEN 'Xuất khác' ";
            sSQL += "              WHEN hd.loaixn = 'xbl' THEN 'BÁN LẺ THEO ĐƠN BÁC SĨ' ";
            sSQL += "              WHEN hd.loaixn IN ('xbb','xbl','nkt','tto') THEN bn.holot||' '||bn.ten ";
            sSQL += "              WHEN hd.loaixn IN ('xql','nkl','xnb') THEN khocp.diengiai ";
            sSQL += "              ELSE dv.tendv END ";
            sSQL += "         AS noidung, ";
            sSQL += "         hd.giavat, hd.loaixn, hd.solo, hd.handung, ";
            sSQL += "         hd.soluong AS soluong, ";
            // 'xnb', 'nkl' and 'xql' count as a receipt only when this store is the receiver (makh) and as an
            // issue only when it is the sender (khole), so one transfer lands on the correct side.
            sSQL += $"         CASE WHEN (hd.loaixn IN ('tto','nkp','nkt','ntt','ndt') OR (hd.loaixn IN ('xnb','nkl','xql') AND makh = {login.hosmedbc.makhocp.toPgVAR()})) ";
            sSQL += "              THEN hd.soluong ELSE CAST(0 AS decimal) END AS slnhap, ";
            // Any type outside the receipt and transfer lists counts as an issue. For example, a
            // 'nkp' row of 10 gives slnhap 10 and slxuat 0, while a 'xbb' row of 10 gives slnhap 0
            // and slxuat 10.
            sSQL += $"         CASE WHEN (hd.loaixn NOT IN ('tto','nkp','nkt','xql','ntt','ndt','xnb','nkl') OR (hd.loaixn IN ('xnb','nkl','xql') AND khole = {login.hosmedbc.makhocp.toPgVAR()})) ";
            sSQL += "              THEN hd.soluong ELSE CAST(0 AS decimal) END AS slxuat, ";
            sSQL += "         '' AS chuan_sql ";
            sSQL += " FROM current.pshdxn AS hd ";
            sSQL += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn = hd.mabn ";
            sSQL += " LEFT JOIN current.dmdonvi AS dv ON dv.madv = hd.makh ";
            sSQL += " LEFT JOIN current.dmkhocp AS khocp ON khocp.khocp = hd.makh ";
            sSQL += " WHERE   hd.xoa = 0 ";
            sSQL += $"     AND hd.mahh = {mahh.toPgVAR()} ";
            sSQL += $"     AND (hd.khole = {login.hosmedbc.makhocp.toPgVAR()} OR hd.makh = {login.hosmedbc.makhocp.toPgVAR()}) ";
            // For 'nkl' and 'xql', the sending store always sees the row, but the receiving store
            // sees it only after nhanct = 1. Types 'xbb', 'nkt' and 'tto' appear only once dain =
            // 1, which is the flag ClsDuTruTT.SetDain sets on pshdxn. COALESCE treats NULL flags
            // as 0.
            sSQL += $"     AND CASE WHEN hd.loaixn IN ('nkl') AND hd.khole = {login.hosmedbc.makhocp.toPgVAR()} THEN 1 = 1 ";
            sSQL += $"              WHEN hd.loaixn IN ('nkl') AND hd.makh = {login.hosmedbc.makhocp.toPgVAR()} THEN COALESCE(hd.nhanct,0) = 1 ";
            sSQL += $"              WHEN hd.loaixn IN ('xbb','nkt','tto') THEN COALESCE(hd.dain,0) = 1 ";
            sSQL += $"              WHEN hd.loaixn IN ('xql') AND hd.khole = {login.hosmedbc.makhocp.toPgVAR()} THEN 1 = 1 ";
            sSQL += $"              WHEN hd.loaixn IN ('xql') AND hd.makh = {login.hosmedbc.makhocp.toPgVAR()} THEN COALESCE(hd.nhanct,0) = 1 ";
            sSQL += "              ELSE 1 = 1 ";
            sSQL += "         END ";
            sSQL += $"     AND {login.timeBC.xCreateConditionLoaiBC("", "hd.thangkt", "hd.namkt")} ";
            // Ordering by date and then oid gives rows on the same day a fixed sequence, which the
            // running balance in getXuatNhap depends on.
            sSQL += " ORDER BY hd.ngayhd, hd.oid ";
            return sSQL;
        }
        /// <summary>
        /// Sums the item's pstonkho rows (all its batches) per month, then takes opening stock from
        /// the period's first month and closing stock from its last, and sums receipts and issues;
        /// with no matching rows the aggregates yield NULL, which getXuatNhap reads through toDecimal.
        /// </summary>
        public string xSQLTonKho(string mahh)
        {
            string sSQL = "";
            sSQL += " SELECT  (ARRAY_AGG(tk.tondau ORDER BY tk.namkt, tk.thangkt))[1] AS tk_tondau, ";
            sSQL += "         SUM(tk.nhap) AS tk_nhap, ";
            sSQL += "         SUM(tk.xuat) AS tk_xuat, ";
            sSQL += "         (ARRAY_AGG(tk.toncuoi ORDER BY tk.namkt DESC, tk.thangkt DESC))[1] AS tk_toncuoi ";
            sSQL += " FROM (SELECT tk.namkt, tk.thangkt, SUM(COALESCE(tk.tondau,0)) AS tondau, SUM(COALESCE(tk.nhap,0)) AS nhap, ";
            sSQL += "              SUM(COALESCE(tk.xuat,0)) AS xuat, SUM(COALESCE(tk.toncuoi,0)) AS toncuoi ";
            sSQL += " FROM current.pstonkho AS tk ";
            sSQL += " WHERE COALESCE(tk.xoa,0) = 0 ";
            sSQL += $"     AND tk.khocp = {login.hosmedbc.makhocp.toPgVAR()} ";
            sSQL += $"     AND tk.mahh = {mahh.toPgVAR()} ";
            sSQL += $"     AND {login.timeBC.xCreateConditionLoaiBC("", "tk.thangkt", "tk.namkt")} ";
            sSQL += " GROUP BY tk.namkt, tk.thangkt) AS tk ";
            return sSQL;
        }
        #endregion
        #region public
        /// <summary>
        /// Runs the query on first access only; later calls on the same instance return the same
        /// list.
        /// </summary>
        public List<dmdonvi> DMNhaPP
        {
            get
            {
                if (m_DMNhaPP.IsNull())
                {
                    m_DMNhaPP = $"SELECT * FROM {currentObj.dmdonvi.OfTable()} WHERE loaidv = 4;".toVFormat().GetDataTable().ToList<dmdonvi>();
                }
                return m_DMNhaPP;
            }
        }
        public List<DMHangHoa> getDMHangHoa()
        {
            try
            {
                string sSQL = xSQLDMHangHoa;
                return sSQL.GetDataTable().ToList<DMHangHoa>();
            }
            catch (Exception ex)
            {
                // Errors are rethrown through newException together with the current method taken
                // from a new StackFrame.
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Totals are written onto the caller's object in place. A null item or empty mahh returns
        /// an empty list and leaves the totals unchanged.
        /// </summary>
        public List<NhapXuat> getXuatNhap(ref DMHangHoa objDMHangHoa)
        {
            try
            {
                List<NhapXuat> listXN = new List<NhapXuat>();
                if (objDMHangHoa.IsNull()) return listXN;
                if (objDMHangHoa.mahh.IsEmpty()) return listXN;
                DataRow dw = xSQLTonKho(objDMHangHoa.mahh).getFirstRow();
                // The zero branch covers getFirstRow returning no row; otherwise NULL aggregates
                // pass through toDecimal.
                if (dw.IsNull())
                {
                    objDMHangHoa.tk_tondau = 0;
                    objDMHangHoa.tk_nhap = 0;
                    objDMHangHoa.tk_xuat = 0;
                    objDMHangHoa.tk_toncuoi = 0;
                }
                else
                {
                    objDMHangHoa.tk_tondau = dw["tk_tondau"].toDecimal();
                    objDMHangHoa.tk_nhap = dw["tk_nhap"].toDecimal();
                    objDMHangHoa.tk_xuat = dw["tk_xuat"].toDecimal();
                    objDMHangHoa.tk_toncuoi = dw["tk_toncuoi"].toDecimal();
                }
                string sSQL = xSQLXuatNhap(objDMHangHoa.mahh);
                listXN = sSQL.GetDataTable().ToList<NhapXuat>();
                if (listXN.Any())
                {
                    // The first row opens from tk_tondau, and each later row opens from the
                    // previous row's toncuoi. Example: tk_tondau 100, row 1 receives 20 so it
                    // closes at 120; row 2 issues 30 so it opens at 120 and closes at 90.
                    for (int i = 0; i < listXN.Count; i++)
                    {
                        if (i == 0) listXN[i].tondau = objDMHangHoa.tk_tondau;
                        else listXN[i].tondau = listXN[i - 1].toncuoi;
                        listXN[i].toncuoi = listXN[i].tondau + listXN[i].slnhap - listXN[i].slxuat;
                    }
                }
                return listXN;
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
        #endregion
    }
}
