/*
 * Builds a stock in/out/balance report from two PostgreSQL tables and shows it in banded grids.
 * current.pstonkho holds per-month balances and current.pshdxn holds movement lines. loadNXTV2
 * drives the flow: LoadFromDB runs SQLTonKho and SQLPSHDXN for each report store and pools the
 * rows, drops movements whose two sides are both selected stores, and groups the rest into
 * dicPSHDXN by rewritten movement code. loadNXTV2 then groups balances by item and VAT price and
 * attaches per-type movement lists through getLIST. The toBandView methods only define columns for
 * whatever data source they are given.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Adapter.Common;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.HosMed;
using PELBETOR.Entity.HosMed.Reports.xuatnhapton;
using System;
using System.Collections.Generic;
using PELBETOR.CtrlDev;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;


namespace PELBETOR.Adapter.HosMed.Reports
{
    /// <summary>
    /// One instance holds the login context plus every list of the last load, and each load
    /// overwrites them, so two reports run on the same instance share and replace each other's
    /// data.
    /// </summary>
    public class AXuatNhapTon
    {
        #region "ENUM"

        /// <summary>
        /// Selects the column layout in toBandViewNXTBTE. THUOC adds ingredient, strength and
        /// registration columns; VTYT and HOACHAT add manufacturer columns; VTYT and THUOC share
        /// one outflow split and HOACHAT has its own.
        /// </summary>
        public enum v_ViewXNTBTE
        {
            THUOC,
            VTYT,
            HOACHAT
        }
        #endregion "ENUM"

        #region "OBJECT | GLOBAL VARIABLE POSTGRES"
        /// <summary>
        /// Supplies the report period (timeBC.tuthang, timeBC.denthang and the period condition) to
        /// both SQL builders, and parentForm to the wait display, so it must be set before any
        /// load.
        /// </summary>
        public ELogin login = null;         // field :login
        /// <summary>
        /// Chooses which branch of loadNXTV2 builds _lstXNTV2; a value other than Goc or TrungBinh
        /// leaves the list unbuilt.
        /// </summary>
        public v_BCXNTGiaNhap vBCXNTGiaNhap = v_BCXNTGiaNhap.Goc;      // field : vBCXNTGiaNhap
        public XuatNhapTon_IEV2 FieldIEV2 = new XuatNhapTon_IEV2();  // field : fieldIEV2
        /// <summary>
        /// Filled only by ConvertData from a DataTable and read through lstXNT; the V2 pipeline
        /// does not touch it.
        /// </summary>
        private List<XuatNhapTon_IEV2> _lstXNT = null;      // field : _lstXNT
        /// <summary>
        /// Result of loadNXTV2: one row per item and VAT price, with its movement lists attached;
        /// the three category caches below are derived from it.
        /// </summary>
        private List<XuatNhapTon_IEV2> _lstXNTV2 = null;    // field : _lstXNTV2
        /// <summary>
        /// Cache for lstXNTV2_Thuoc; LoadFromDB nulls it so the next read re-filters the new
        /// result.
        /// </summary>
        private List<XuatNhapTon_IEV2> _lstXNTV2_Thuoc = null;    // field : _lstXNTV2_Thuoc
        private List<XuatNhapTon_IEV2> _lstXNTV2_VTYT = null;    // field : _lstXNTV2_VTYT
        private List<XuatNhapTon_IEV2> _lstXNTV2_HoaChat = null;    // field : _lstXNTV2_HoaChat
        /// <summary>
        /// Balance rows from SQLTonKho, appended across all report stores before loadNXTV2 groups
        /// them.
        /// </summary>
        private List<TonKho_IEV2> _lstTonKho = null;      // field : _lstTonKho
        /// <summary>
        /// Movement rows from SQLPSHDXN, appended across all report stores and then pruned of
        /// movements between two selected stores.
        /// </summary>
        private List<PSHDXN_IEV2> _lstPSHDXN = null;      // field : _lstPSHDXN
        /// <summary>
        /// Movement rows keyed by the rewritten loaixn column, so one raw code can land under
        /// several keys; built at the end of LoadFromDB and read only by getLIST.
        /// </summary>
        private Dictionary<string, List<PSHDXN_IEV2>> dicPSHDXN = null;      // field : dicPSHDXN
        #endregion "OBJECT | GLOBAL VARIABLE POSTGRES"

        #region "INITIAL"
        /// <summary>
        /// Stores the login only; no data is loaded until loadNXTV2 or ConvertData is called.
        /// </summary>
        public AXuatNhapTon(ELogin login)
        {
            this.login = login;
        }

        #endregion "INITIAL"

        #region "PROPERTY"

        /// <summary>
        /// Never returns null: a null backing field, including one set through the setter, is
        /// replaced by a new empty list on the next read.
        /// </summary>
        public List<XuatNhapTon_IEV2> lstXNT
        {
            get { if (this._lstXNT.IsNull()) this._lstXNT = new List<XuatNhapTon_IEV2>(); return this._lstXNT; }
            set { this._lstXNT = value; }
        }

        public List<XuatNhapTon_IEV2> lstXNTV2
        {
            get { if (this._lstXNTV2.IsNull()) this._lstXNTV2 = new List<XuatNhapTon_IEV2>(); return this._lstXNTV2; }
            set { this._lstXNTV2 = value; }
        }

        public List<XuatNhapTon_IEV2> lstXNTV2_Thuoc
        {
            // Filters lstXNTV2 once and caches the result: an item is kept when its THUOC_Kho
            // occurs as a substring of ".01.02.05.06.07.", so a value of "05" matches. Reading
            // this before loadNXTV2 caches a subset of an empty list until the next LoadFromDB
            // resets it.
            get { if (this._lstXNTV2_Thuoc.IsNull()) this._lstXNTV2_Thuoc = this.lstXNTV2.Where(x => ".01.02.05.06.07.".Contains(x.THUOC_Kho)).ToList(); return this._lstXNTV2_Thuoc; }
            set { this._lstXNTV2_Thuoc = value; }
        }

        public List<XuatNhapTon_IEV2> lstXNTV2_VTYT
        {
            // Same cached substring test as lstXNTV2_Thuoc, against ".03."; it is only recomputed
            // after LoadFromDB clears the cache.
            get { if (this._lstXNTV2_VTYT.IsNull()) this._lstXNTV2_VTYT = this.lstXNTV2.Where(x => ".03.".Contains(x.THUOC_Kho)).ToList(); return this._lstXNTV2_VTYT; }
            set { this._lstXNTV2_VTYT = value; }
        }

        public List<XuatNhapTon_IEV2> lstXNTV2_HoaChat
        {
            // Same cached substring test as lstXNTV2_Thuoc, against ".04."; it is only recomputed
            // after LoadFromDB clears the cache.
            get { if (this._lstXNTV2_HoaChat.IsNull()) this._lstXNTV2_HoaChat = this.lstXNTV2.Where(x => ".04.".Contains(x.THUOC_Kho)).ToList(); return this._lstXNTV2_HoaChat; }
            set { this._lstXNTV2_HoaChat = value; }
        }

        /// <summary>
        /// Lazily created like lstXNT; LoadFromDB appends directly to the backing field, so this
        /// getter only matters before the first load.
        /// </summary>
        public List<TonKho_IEV2> lstTonKho
        {
            get { if (this._lstTonKho.IsNull()) this._lstTonKho = new List<TonKho_IEV2>(); return this._lstTonKho; }
            set { this._lstTonKho = value; }
        }

        /// <summary>
        /// Reads the pruned movement list; when no load has run yet, this returns a new empty list
        /// rather than null.
        /// </summary>
        public List<PSHDXN_IEV2> lstPSHDXN
        {
            get { if (this._lstPSHDXN.IsNull()) this._lstPSHDXN = new List<PSHDXN_IEV2>(); return this._lstPSHDXN; }
            set { this._lstPSHDXN = value; }
        }

        #endregion "PROPERTY"

        #region "FUNCTION | POSTGRES"
        /// <summary>
        /// Replaces lstXNT with the rows of dtXNT mapped to XuatNhapTon_IEV2; a null table leaves
        /// the list empty rather than keeping the previous contents.
        /// </summary>
        public void ConvertData(DataTable dtXNT)
        {
            try
            {
                // Cleared before the null check so a failed or null conversion never leaves stale
                // rows behind; lstXNT then reads back as an empty list.
                _lstXNT = null;
                if (dtXNT.IsNull()) return;
                _lstXNT = dtXNT.ToList<XuatNhapTon_IEV2>();
            }
            catch (Exception ex)
            {
                // Rethrows through AddString with a message that embeds dtXNT.toSerializeXml(), so
                // the offending table content travels with the error.
                throw ex.AddString("Lỗi chuyển đổi dữ liệu Xuất nhập tồn.{0}".toVFormat(dtXNT.toSerializeXml()));
            }
        }

        /// <summary>
        /// Lays out the older XuatNhapTon_IE column set over objDataSource. Single-column bands
        /// pass one list with a blank first entry; split bands pass an array of lists, each giving
        /// a sub-caption and a property.
        /// </summary>
        public void DataToBandView(Control pParentControl, object objDataSource)
        {
            // The instance exists only to name properties of XuatNhapTon_IE in the band
            // definitions, so a renamed property breaks at compile time rather than silently
            // showing an empty column.
            XuatNhapTon_IE objName = new XuatNhapTon_IE();
            var objShow = new PELBETORBandedGridView(objDataSource);
            objShow.AddGridBand("Mã thuốc theo QĐ 1399",
                new List<string>() { "", O.nameOf(() => objName.STT_BYT) });
            objShow.AddGridBand("Tên hoạt chất",
                new List<string>() { "", O.nameOf(() => objName.TenHC) });
            objShow.AddGridBand("Tên thành phẩm",
                new List<string>() { "", O.nameOf(() => objName.TenHH) });
            objShow.AddGridBand("Hàm lượng/Nồng độ",
                new List<string>() { "", O.nameOf(() => objName.HamLuong) });
            objShow.AddGridBand("Số ĐK/GPNK",
                new List<string>() { "", O.nameOf(() => objName.Visa) });
            objShow.AddGridBand("Đơn vị tính nhỏ nhất",
                new List<string>() { "", O.nameOf(() => objName.DVT) });
            objShow.AddGridBand("Đơn giá theo đv đóng gói nhỏ nhất (Đồng)",
                new List<string>() { "", O.nameOf(() => objName.GiaVat) });
            objShow.AddGridBand("Số lượng tồn mang sang",
                new List<string>() { "", O.nameOf(() => objName.TonDauSL) });
            objShow.AddGridBand("Số lượng nhập",
                new List<string>() { "", O.nameOf(() => objName.TongNhapSL) });
            // Split band: each inner list is a sub-caption followed by the bound property, giving
            // a quantity column and an amount column under one header.
            objShow.AddGridBand("Số được sử dụng trong kỳ",
                new List<string>[]
                {
                   new List<string>() { "Số lượng", O.nameOf(() => objName.NhapVaTonDauSL) },
                   new List<string>() { "Thành tiền", O.nameOf(() => objName.NhapVaTonDauTT) }
                });
            objShow.AddGridBand("Xuất tại bệnh viện",
                new List<string>[]
                {
                   new List<string>() { "Số lượng", O.nameOf(() => objName.TongXuatSL) },
                   new List<string>() { "Thành tiền", O.nameOf(() => objName.TongXuatTT) }
                });
            objShow.AddGridBand("Xuất Trạm y tế Xã",
                new List<string>[]
                {
                   new List<string>() { "Số lượng", O.nameOf(() => objName.XuatTX) },
                   new List<string>() { "Thành tiền", O.nameOf(() => objName.XuatTXTT) }
                });
            objShow.AddGridBand("Tồn cuối kỳ",
                new List<string>[]
                {
                   new List<string>() { "Số lượng", O.nameOf(() => objName.TonCuoiSL) },
                   new List<string>() { "Thành tiền", O.nameOf(() => objName.TonCuoiTT) }
                });
            objShow.AddGridBand("Mã CSKCB",
                new List<string>() { "", O.nameOf(() => objName.MaCSKCB) });

            // Builds the grid inside pParentControl with the argument 3; nothing is shown until
            // this call, so every AddGridBand must come before it.
            objShow.showToFixLeft(pParentControl, 3);
        }

        /// <summary>
        /// Returns the SELECT against current.pstonkho for one store and report type. Rows are
        /// limited to the report period and non-deleted records, and optionally to the items in
        /// lstDMThuoc. Opening and closing quantities are kept only on the first-month and
        /// last-month rows respectively.
        /// </summary>
        private string SQLTonKho(string pMaKhoCP, v_BCXNT vBCXNT, List<dmthuoc> lstDMThuoc)
        {
            string str = "";
            str += " SELECT  tk.mahh, ";
            str += "         CAST(COALESCE(tk.giavat,0) AS DECIMAL) AS giavat, ";
            str += "         CAST(COALESCE(tk.giaxuat,0) AS DECIMAL) AS giaxuat, ";
            // Opening stock counts only on the row whose namkt||thangkt equals the start month.
            // For a three-month range, each item has three rows: nhap and xuat add up across all
            // three, but tondau comes only from the first month.
            str += "         CASE WHEN COALESCE(tk.namkt,'')||COALESCE(tk.thangkt,'') = {0} ".toVFormat(login.timeBC.tuthang.toPgVAR());
            str += "              THEN CAST(COALESCE(tk.tondau,0) AS DECIMAL) ";
            str += "              ELSE 0 END AS tondau, ";
            str += "         CAST(COALESCE(tk.nhap,0) AS DECIMAL) AS nhap, ";
            str += "         CAST(COALESCE(tk.xuat,0) AS DECIMAL) AS xuat, ";
            // Closing stock mirrors the opening rule: only the row for the end month contributes,
            // so the grouped sum in loadNXTV2 yields the last month's closing quantity.
            str += "         CASE WHEN COALESCE(tk.namkt,'')||COALESCE(tk.thangkt,'') = {0} ".toVFormat(login.timeBC.denthang.toPgVAR());
            str += "              THEN CAST(COALESCE(tk.toncuoi,0) AS DECIMAL) ";
            str += "              ELSE 0 END AS toncuoi, ";
            str += "         CAST(COALESCE(tk.tontt,0) AS DECIMAL) AS tontt, ";
            str += "         COALESCE(tk.khocp,'') AS khocp, ";
            str += "         COALESCE(tk.madv,'') AS madv, ";
            // Echoes the requested store code on every row so later code can tell which report
            // store a pooled row came from.
            str += "         {0} AS BC_MaKhoCP, ".toVFormat(pMaKhoCP.toPgVAR());
            // vBCXNT is wrapped in quotes here by hand, unlike the other values, which go through
            // toPgVAR.
            str += "         '{0}' AS vBCXNT, ".toVFormat(vBCXNT.toVString());
            str += "         COALESCE(tk.handung,'') AS handung, ";
            str += "         COALESCE(tk.thangkt,'') AS thangkt, ";
            str += "         COALESCE(tk.namkt,'') AS namkt, ";
            // khocpc is resolved in C# before the query runs: for Thuoc and VTYT the store code is
            // looked up directly in commonStatic.dicDMKhoCP. loadNXTV2 later passes this value to
            // getDMKho for the insurance flag.
            if (vBCXNT == v_BCXNT.Thuoc || vBCXNT == v_BCXNT.VTYT)
            {
                str += "         {0} AS khocpc, ".toVFormat(commonStatic.dicDMKhoCP[pMaKhoCP].khocp.toPgVAR());
            }
            else if (vBCXNT == v_BCXNT.HoaChat)
            {
                // For HoaChat, pMaKhoCP is a dmdonvi.madv code, so its khocp is found through
                // findEntity first and that value is then looked up in dicDMKhoCP.
                str += "         {0} AS khocpc, ".toVFormat(commonStatic.dicDMKhoCP[findEntity.findBy<dmdonvi>(nameof(dmdonvi.madv), pMaKhoCP).khocp].khocp.toPgVAR());
            }
            // A constant final column lets every preceding select line end with a comma whatever
            // branch added it.
            str += "         'CHUAN_SQL' AS CHUAN_SQL ";
            str += " FROM current.pstonkho AS tk ";
            // The always-true start lets every filter below be appended uniformly as "AND ...".
            str += " WHERE 1 = 1 ";
            // The period filter comes from timeBC.xCreateConditionLoaiBC, built over this table's
            // thangkt and namkt columns.
            str += "     AND {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("", "tk.thangkt", "tk.namkt"));
            str += "     AND tk.xoa = 0 ";
            if (vBCXNT == v_BCXNT.Thuoc || vBCXNT == v_BCXNT.VTYT)
            {
                // Thuoc and VTYT balances are matched on the store code column khocp.
                str += "     AND tk.khocp = {0}".toVFormat(pMaKhoCP.toPgVAR());
            }
            else if (vBCXNT == v_BCXNT.HoaChat)
            {
                // HoaChat balances are matched on the department code, and only rows with no khocp
                // are taken, so store-level balances of the same department are excluded.
                str += "     AND tk.madv = {0}".toVFormat(pMaKhoCP.toPgVAR());
                str += "     AND COALESCE(tk.khocp,'') = '' ";
            }
            else
            {
                // Any other report type yields a query that returns no rows instead of the whole
                // table.
                str += "     AND 1 = 0 ";
            }
            // The item filter applies only when a non-empty list is given; with a null or empty
            // lstDMThuoc every item in the period is returned.
            if (lstDMThuoc.IsNotNull() && lstDMThuoc.Count > 0)
            {
                str += " AND tk.mahh IN ({0}) ".toVFormat(lstDMThuoc.Select(x => x.mahh.toPgVAR()).toJoin(","));
            }

            return str;
        }

        /// <summary>
        /// Returns the SELECT against current.pshdxn for one store and report type. It rewrites
        /// loaixn so that outgoing and incoming sides of one movement code get different keys, then
        /// keeps only the movement codes and store roles that belong to that report type.
        /// </summary>
        private string SQLPSHDXN(string pMaKhoCP, v_BCXNT vBCXNT, List<dmthuoc> lstDMThuoc)
        {
            string str = "";
            str += " SELECT  hd.mahh, ";
            str += "         CAST(COALESCE(hd.soluong, 0) AS DECIMAL) AS soluong, ";
            // Amount rule: when tienvat is zero or missing, or the code is 'ndt', the amount is
            // giavat × soluong; otherwise tienvat is used as is. For example, giavat 1000, soluong
            // 5 and tienvat 0 give 5000; tienvat 4800 gives 4800.
            str += "         CASE WHEN CAST(COALESCE(hd.tienvat,0) AS DECIMAL)= 0 OR hd.loaixn IN ('ndt') ";
            str += "              THEN CAST(COALESCE(hd.giavat,0) * COALESCE(hd.soluong,0) AS DECIMAL) ";
            str += "              ELSE CAST(COALESCE(hd.tienvat,0) AS DECIMAL) END AS thanhtien, ";
            str += "         CAST(COALESCE(hd.giavat,0) AS DECIMAL) AS giavat, ";
            str += "         CAST(COALESCE(hd.gianhap,0) AS DECIMAL) AS gianhap, ";
            // The giaxuat column is read from hd.giaban, not from a column named giaxuat.
            str += "         CAST(COALESCE(hd.giaban,0) AS DECIMAL) AS giaxuat, ";
            // 'xbb' rows get the noitru flag appended, so noitru 0 gives key 'xbb0' and 1 gives
            // 'xbb1'. These keys are what dicPSHDXN and getLIST see.
            str += "         CASE WHEN hd.loaixn = 'xbb' THEN COALESCE(hd.loaixn,'')||COALESCE(hd.noitru,0) ";

            if (vBCXNT == v_BCXNT.Thuoc)
            {
                // For Thuoc, an 'xnb' line issued by this store (khole equal to it) becomes
                // 'xnbxnb', while an 'xnb' line received by it (matched on makh in the filter
                // below) keeps 'xnb'.
                str += "              WHEN hd.loaixn = 'xnb' AND hd.khole = {0} THEN 'xnbxnb' ".toVFormat(pMaKhoCP.toPgVAR());
            }
            else if (vBCXNT == v_BCXNT.VTYT)
            {
                // For VTYT, the codes 'xql', 'xnb' and 'nkl' are doubled only when this store is
                // on the named side (makh for 'xql', khole for the others), which separates the
                // two directions of the same code.
                str += "              WHEN hd.loaixn = 'xql' AND hd.makh = {0} THEN 'xqlxql' ".toVFormat(pMaKhoCP.toPgVAR());
                str += "              WHEN hd.loaixn = 'xnb' AND hd.khole = {0} THEN 'xnbxnb' ".toVFormat(pMaKhoCP.toPgVAR());
                str += "              WHEN hd.loaixn = 'nkl' AND hd.khole = {0} THEN 'nklnkl' ".toVFormat(pMaKhoCP.toPgVAR());
            }
            else if (vBCXNT == v_BCXNT.HoaChat)
            {
                // For HoaChat, 'xtt' is doubled when this department is makh and 'ntt' when it is
                // tutruc.
                str += "              WHEN hd.loaixn = 'xtt' AND hd.makh = {0} THEN 'xttxtt' ".toVFormat(pMaKhoCP.toPgVAR());
                str += "              WHEN hd.loaixn = 'ntt' AND hd.tutruc = {0} THEN 'nttntt' ".toVFormat(pMaKhoCP.toPgVAR());
            }

            str += "              ELSE COALESCE(hd.loaixn,'') END AS loaixn, ";
            // The unrewritten code is kept so LoadFromDB can prune by the raw movement type after
            // loaixn has been rewritten.
            str += "         hd.loaixn AS loaixn_init, ";
            str += "         COALESCE(hd.tutruc,'') AS tutruc, ";
            str += "         CAST(COALESCE(hd.toatutruc,0) AS DECIMAL) AS toatutruc, ";
            str += "         CAST(COALESCE(hd.noitru,0) AS DECIMAL) AS noitru, ";
            str += "         COALESCE(hd.khochan,'') AS khochan, ";
            str += "         COALESCE(hd.khole,'') AS khole, ";
            str += "         COALESCE(hd.makh,'') AS makh, ";
            str += "         COALESCE(hd.mabn,'') AS mabn, ";
            str += "         COALESCE(hd.sohd,'') AS sohd, ";
            str += "         hd.ngayhd AS ngayhd, ";
            str += "         COALESCE(hd.kyhieu,'') AS kyhieu, ";
            str += "         CAST(COALESCE(hd.loaitoa,0) AS DECIMAL) AS loaitoa, ";
            str += "         CAST(COALESCE(hd.nhanct,0) AS DECIMAL) AS nhanct, ";
            str += "         CAST(COALESCE(hd.dain,0) AS DECIMAL) AS dain, ";
            // The requested store code, used by getLIST to test which side of a movement (makh or
            // khole) is the report store.
            str += "         {0} AS BC_MaKhoCP, ".toVFormat(pMaKhoCP.toPgVAR());
            str += "         '{0}' AS vBCXNT, ".toVFormat(vBCXNT.toVString());
            str += "         COALESCE(hd.thangkt,'') AS thangkt, ";
            str += "         COALESCE(hd.namkt,'') AS namkt, ";
            if (vBCXNT == v_BCXNT.Thuoc || vBCXNT == v_BCXNT.VTYT)
            {
                str += "         {0} AS khocpc, ".toVFormat(commonStatic.dicDMKhoCP[pMaKhoCP].khocp.toPgVAR());
            }
            else if (vBCXNT == v_BCXNT.HoaChat)
            {
                str += "         {0} AS khocpc, ".toVFormat(commonStatic.dicDMKhoCP[findEntity.findBy<dmdonvi>(nameof(dmdonvi.madv), pMaKhoCP).khocp].khocp.toPgVAR());
            }
            str += "         'CHUAN_SQL' AS CHUAN_SQL ";
            str += " FROM current.pshdxn AS hd ";
            str += " WHERE 1 = 1 ";
            str += "     AND {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("", "hd.thangkt", "hd.namkt"));
            str += "     AND hd.xoa = 0 ";
            // Quoted code lists spliced into IN clauses below; only the ones set in the matching
            // branch are used.
            string lXuatKhoLe_KhoLe = "";
            string lXuatTuTruc_KhoLe = "";
            string lXuatKCB_TuTruc = "";
            string lXuatKCBNT_Nhan_X = "";
            string lXuatKCBNT_Dain_XDAIN = "";
            string lXuatKCBNT_Dain_XBB = "";
            // The Thuoc filter excludes rows with toatutruc set and then ORs four terms. The terms
            // cover general codes issued from this store, codes needing nhanct = 1, codes needing
            // dain = 1, and codes received by this store (makh) needing nhanct = 1.
            if (vBCXNT == v_BCXNT.Thuoc)
            {
                lXuatKhoLe_KhoLe = "";
                lXuatKhoLe_KhoLe += "'ndt','nkp','ntx','ntt','xql',";
                lXuatKhoLe_KhoLe += "'xkp','xtx','xth','xhb','xkh',";
                lXuatKhoLe_KhoLe += "'xbl','xbl','xbl','xnb'";

                lXuatKCBNT_Nhan_X = "'xtt','nls'";

                lXuatTuTruc_KhoLe = "'nkl','xnb'";

                lXuatKCBNT_Dain_XDAIN = "'nkt','tto','xbb'";

                // Applies to all four OR terms because it sits outside the parenthesised group.
                str += "     AND COALESCE(hd.toatutruc,0) = 0 ";
                str += "     AND (";
                str += "             (hd.khole = {0} AND hd.loaixn IN ({1})) ".toVFormat(pMaKhoCP.toPgVAR(), lXuatKhoLe_KhoLe);
                str += "         OR  ";
                // The closing parenthesis comes before nhanct here, but AND binds tighter than OR,
                // so the nhanct test still belongs to this term alone.
                str += "             (hd.khole = {0} AND hd.loaixn IN ({1})) AND COALESCE(hd.nhanct,0) = 1 ".toVFormat(pMaKhoCP.toPgVAR(), lXuatKCBNT_Nhan_X);
                str += "         OR ";
                str += "             (hd.khole = {0} AND hd.loaixn IN ({1}) AND COALESCE(hd.dain,0) = 1) ".toVFormat(pMaKhoCP.toPgVAR(), lXuatKCBNT_Dain_XDAIN);
                str += "         OR ";
                // This is the only term matched on makh, so 'nkl' and 'xnb' lines reach the result
                // when this store is the receiving side.
                str += "             (hd.makh = {0} AND hd.loaixn IN ({1}) AND COALESCE(hd.nhanct,0) = 1) ".toVFormat(pMaKhoCP.toPgVAR(), lXuatTuTruc_KhoLe);
                str += "         ) ";
            }
            else if (vBCXNT == v_BCXNT.VTYT)
            {
                // The VTYT filter has the same four-term shape as Thuoc, with different code
                // lists; 'xql' and 'xnb' appear on the receiving (makh) side and 'nkl' on the
                // issuing side.
                lXuatKhoLe_KhoLe = "";
                lXuatKhoLe_KhoLe += "'nkp', 'ntx', ";
                lXuatKhoLe_KhoLe += "'nkl','xkp','xhb','xkh','xbl','xbl','xbl'";

                lXuatKCBNT_Nhan_X = "'nls','xtt','xnb'";

                lXuatTuTruc_KhoLe = "'ntt','xql','xnb'";

                lXuatKCBNT_Dain_XDAIN = "'nkt','tto','xbb'";

                str += "     AND COALESCE(hd.toatutruc,0) = 0 ";
                str += "     AND (";
                str += "             (hd.khole = {0} AND hd.loaixn IN ({1})) ".toVFormat(pMaKhoCP.toPgVAR(), lXuatKhoLe_KhoLe);
                str += "         OR  ";
                str += "             (hd.khole = {0} AND hd.loaixn IN ({1})) AND COALESCE(hd.nhanct,0) = 1 ".toVFormat(pMaKhoCP.toPgVAR(), lXuatKCBNT_Nhan_X);
                str += "         OR ";
                str += "             (hd.khole = {0} AND hd.loaixn IN ({1}) AND COALESCE(hd.dain,0) = 1) ".toVFormat(pMaKhoCP.toPgVAR(), lXuatKCBNT_Dain_XDAIN);
                str += "         OR ";
                str += "             (hd.makh = {0} AND hd.loaixn IN ({1}) AND COALESCE(hd.nhanct,0) = 1) ".toVFormat(pMaKhoCP.toPgVAR(), lXuatTuTruc_KhoLe);
                str += "         ) ";
            }
            else if (vBCXNT == v_BCXNT.HoaChat)
            {
                // The HoaChat filter matches on makh or tutruc instead of khole and does not
                // exclude toatutruc rows. The third term instead requires both toatutruc = 1 and
                // dain = 1.
                lXuatKCB_TuTruc = "'xtt'";
                lXuatTuTruc_KhoLe = "'ntt'";
                lXuatKCBNT_Dain_XBB = "'ttt','xbb'";

                str += "     AND (";
                str += "             (hd.makh = {0} AND hd.loaixn IN ({1}) AND COALESCE(hd.nhanct,0) = 1) ".toVFormat(pMaKhoCP.toPgVAR(), lXuatKCB_TuTruc);
                str += "         OR  ";
                str += "             (hd.tutruc = {0} AND hd.loaixn IN ({1})) ".toVFormat(pMaKhoCP.toPgVAR(), lXuatTuTruc_KhoLe);
                str += "         OR ";
                str += "             (hd.tutruc = {0} AND hd.loaixn IN ({1}) AND COALESCE(hd.toatutruc,0) = 1 AND COALESCE(hd.dain,0) = 1) ".toVFormat(pMaKhoCP.toPgVAR(), lXuatKCBNT_Dain_XBB);
                str += "         ) ";
            }
            else
            {
                // An unknown report type returns no movement rows, matching SQLTonKho.
                str += "     AND 1 = 0 ";
            }

            // Uses the same optional item restriction as SQLTonKho, so balances and movements
            // cover the same items.
            if (lstDMThuoc.IsNotNull() && lstDMThuoc.Count > 0)
            {
                str += " AND hd.mahh IN ({0}) ".toVFormat(lstDMThuoc.Select(x => x.mahh.toPgVAR()).toJoin(","));
            }

            return str;
        }
        /// <summary>
        /// Loads balances and movements for every report store into the shared lists and builds
        /// dicPSHDXN. With a null or empty store list it returns at once and leaves the previous
        /// state untouched.
        /// </summary>
        private void LoadFromDB(List<BCKhoCP> pListBCKhoCP, List<dmthuoc> lstDMThuoc)
        {
            if (pListBCKhoCP.IsNull() || pListBCKhoCP.Count == 0) return;

            try
            {
                // All cached results are cleared first, so the category properties and getLIST
                // cannot mix data from an earlier load with this one.
                _lstXNTV2 = null;
                _lstXNTV2_Thuoc = null;
                _lstXNTV2_VTYT = null;
                _lstXNTV2_HoaChat = null;
                _lstTonKho = null;
                _lstPSHDXN = null;
                dicPSHDXN = null;

                string strWait = "Đang lấy dữ liệu ({0})...".toVFormat(pListBCKhoCP.Select(x => x.MaKhoCP).toJoin(";"));
                DataTable dtTonKho = new DataTable();
                DataTable dtPSHDXN = new DataTable();

                // Restarts the counter read by InCreaseNumber so the progress text counts from the
                // start for this load.
                ClsExtensionMethods.resetIncreaseNumber();
                foreach (BCKhoCP bc in pListBCKhoCP)
                {
                    // The progress text shows the store position out of pListBCKhoCP.Count, then
                    // the store code.
                    string strMaKhoCP = "==>[{0}/{1}] {2}...".toVFormat(ClsExtensionMethods.InCreaseNumber, pListBCKhoCP.Count, bc.MaKhoCP);
                    XWait.waitSet(strWait.AddEndNewLine() + strMaKhoCP, login.parentForm);

                    dtTonKho = new DataTable();
                    // One query per store; the rows of all stores are appended into one list, so
                    // the same item from two stores appears as separate rows until loadNXTV2
                    // groups them.
                    dtTonKho = CmdPgSQL.GetDataTable(SQLTonKho(bc.MaKhoCP, bc.vBCXNT, lstDMThuoc));
                    if (_lstTonKho.IsNull()) _lstTonKho = new List<TonKho_IEV2>();
                    _lstTonKho.AddRange(dtTonKho.ToList<TonKho_IEV2>());

                    dtPSHDXN = new DataTable();
                    dtPSHDXN = CmdPgSQL.GetDataTable(SQLPSHDXN(bc.MaKhoCP, bc.vBCXNT, lstDMThuoc));
                    if (_lstPSHDXN.IsNull()) _lstPSHDXN = new List<PSHDXN_IEV2>();
                    _lstPSHDXN.AddRange(dtPSHDXN.ToList<PSHDXN_IEV2>());
                }

                // Removes movements whose makh and khole (and tutruc for 'ntt') are all selected
                // report stores. A transfer between two stores reported together is thus dropped
                // instead of appearing as an outflow of one and an inflow of the other.
                if (_lstPSHDXN.IsNotNull() && _lstPSHDXN.Count > 0)
                {
                    // Each code is passed through addBothfixString("|"), and the same is done to
                    // the row fields below, so both sides of each Contains test go through the
                    // same transform.
                    List<string> lstMaKhoBC = pListBCKhoCP.Select(x => x.MaKhoCP.addBothfixString("|")).Distinct().ToList();
                    // Uses the raw LoaiXN_init, not the rewritten loaixn; a raw code found in
                    // "xql|nkl|xnb" (xql, nkl or xnb) is removed when both makh and khole are
                    // selected stores.
                    _lstPSHDXN.RemoveAll(x =>
                        "xql|nkl|xnb".Contains(x.LoaiXN_init)
                        && (
                            lstMaKhoBC.Contains(x.MaKH.addBothfixString("|"))
                            && lstMaKhoBC.Contains(x.KhoLe.addBothfixString("|"))
                        )
                    );
                    // The 'xtt' lines are removed on the same makh-and-khole test.
                    _lstPSHDXN.RemoveAll(x =>
                        "xtt".Contains(x.LoaiXN_init)
                        && (
                            lstMaKhoBC.Contains(x.MaKH.addBothfixString("|"))
                            && lstMaKhoBC.Contains(x.KhoLe.addBothfixString("|"))
                        )
                    );
                    // 'ntt' lines additionally require tutruc to be a selected store before they
                    // are removed.
                    _lstPSHDXN.RemoveAll(x =>
                        "ntt".Contains(x.LoaiXN_init)
                        && (
                            lstMaKhoBC.Contains(x.MaKH.addBothfixString("|"))
                            && lstMaKhoBC.Contains(x.KhoLe.addBothfixString("|"))
                            && lstMaKhoBC.Contains(x.TuTruc.addBothfixString("|"))
                        )
                    );
                }
                // Grouping happens after pruning, so getLIST never returns a removed line. The key
                // is the rewritten loaixn, so 'xnb' and 'xnbxnb' form separate groups.
                dicPSHDXN = _lstPSHDXN.GroupBy(x => x.LoaiXN).ToDictionary(grp => grp.Key, grp => grp.ToList());
            }
            catch (Exception ex)
            {
                // Any failure is logged with this method's frame and rethrown, leaving the fields
                // in whatever partial state they reached.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Must run before the lstXNTV2 properties are read. It loads through LoadFromDB, builds
        /// one row per item and VAT price, then drops rows with no stock and no movement.
        /// </summary>
        public void loadNXTV2(List<BCKhoCP> pListBCKhoCP, List<dmthuoc> lstDMThuoc)
        {
            try
            {
                #region LoadFromDB                

                LoadFromDB(pListBCKhoCP, lstDMThuoc);

                #endregion LoadFromDB

                // Adds a line to the wait display, which LoadFromDB has filled with the fetch
                // progress.
                XWait.waitAddNewLine("Đang phân tích dữ liệu xuất nhập...", login.parentForm);

                #region ListXuatNhapTon

                // Goc and TrungBinh build _lstXNTV2 with the same grouping, sums and lookups; only
                // the branch selection depends on vBCXNTGiaNhap.
                if (vBCXNTGiaNhap == v_BCXNTGiaNhap.Goc)
                {
                    // Groups the pooled balance rows by item and VAT price, so one price from
                    // several stores becomes one row, while a price change splits an item into
                    // several rows. Each row then gets 28 getLIST calls, which filter the shared
                    // dictionary on the same key, plus catalog fields from
                    // commonStatic.dicDMThuoc. The insurance flag uses the khocpc of the group's
                    // first row. THUOC_MaCSKCB is the same HOSSytem.mabvbh value on every row.
                    _lstXNTV2 = _lstTonKho.GroupBy(x => new { x.MaHH, x.GiaVat })
                                .Select(grp => new XuatNhapTon_IEV2
                                {
                                    MaHH = grp.Key.MaHH,
                                    TK_GiaVat = grp.Key.GiaVat,
                                    TK_TonDau_SL = grp.Sum(x => x.TonDau),
                                    TK_Nhap = grp.Sum(x => x.Nhap),
                                    TK_Xuat = grp.Sum(x => x.Xuat),
                                    TK_TonCuoi_SL = grp.Sum(x => x.TonCuoi),
                                    TK_TonTT = grp.Sum(x => x.TonTT),
                                    TK_HanDung = grp.Max(x => x.HanDung),

                                    lstHD_N_HoaDon = getLIST(v_LoaiXN.NhapTuNhaCungCap, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_KhoaPhongTra = getLIST(v_LoaiXN.NhapTraKhoaPhong, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_TramXaTra = getLIST(v_LoaiXN.NhapTraTramXa, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_KhoLeDieuVe = getLIST(v_LoaiXN.NhapTuKhoLe, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_TuTruDieuVe = getLIST(v_LoaiXN.NhapTuTruc, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_KhoaCLSDieuVe = getLIST(v_LoaiXN.NhapLamSang, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_NoiBo = getLIST(v_LoaiXN.NhapNoiBo, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_BenhNhanTraKho = getLIST(v_LoaiXN.NhapTraLaiTuBenhNhan, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_BenhNhanTraTuTruc = getLIST(v_LoaiXN.NhapDuocPhamNgoaiTruTraLai, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_BenhNhanTraToaMo = getLIST(v_LoaiXN.NhapDuocPhamNoiTruTraLai, grp.Key.MaHH, grp.Key.GiaVat),

                                    lstHD_X_KhoLe = getLIST(v_LoaiXN.XuatChoKhoaPhong, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_TuTruc = getLIST(v_LoaiXN.XuatChoTuTruc, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_KhoaPhong = getLIST(v_LoaiXN.XuatBuBuBangToaMo, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_TramXa = getLIST(v_LoaiXN.XuatChoTramXa, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_TraNhaCungCap = getLIST(v_LoaiXN.XuatTraNhaCungCap, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_HuHong = getLIST(v_LoaiXN.XuatThanhLy, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_Khac = getLIST(v_LoaiXN.XuatKhac, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_BanLe = getLIST(v_LoaiXN.XuatTuTruc, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_NoiBo = getLIST(v_LoaiXN.XuatNoiBo, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_BenhNhanNoiTru = getLIST(v_LoaiXN.XuatDuocPhamNoiTru, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_BenhNhanNgoaiTru = getLIST(v_LoaiXN.XuatDuocPhamNgoaiTru, grp.Key.MaHH, grp.Key.GiaVat),

                                    lstHD_N_HoaDonKhoLe = getLIST(v_LoaiXN.NhapDuocPham, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_KhoLeVeKhoChan = getLIST(v_LoaiXN.XuatDuocPhamNoiTruVeTuTruc, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_HoaDonTuTru = getLIST(v_LoaiXN.NhapDuocPhamNoiTru, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_TuTrucVeKho = getLIST(v_LoaiXN.TraDuocPhamTuToaMo, grp.Key.MaHH, grp.Key.GiaVat),

                                    THUOC_TenHH = commonStatic.dicDMThuoc[grp.Key.MaHH].tenhh,
                                    THUOC_TenHC = commonStatic.dicDMThuoc[grp.Key.MaHH].tenhc,
                                    THUOC_HamLuong = commonStatic.dicDMThuoc[grp.Key.MaHH].hamluong,
                                    THUOC_DVT = commonStatic.dicDMThuoc[grp.Key.MaHH].dvt,
                                    THUOC_GhiChu = commonStatic.dicDMThuoc[grp.Key.MaHH].ghichu,
                                    THUOC_SoDK = commonStatic.dicDMThuoc[grp.Key.MaHH].sodk,
                                    THUOC_STT_BYT = commonStatic.dicDMThuoc[grp.Key.MaHH].stt_byt,
                                    THUOC_Kho = commonStatic.dicDMThuoc[grp.Key.MaHH].kho,
                                    THUOC_KhoQL = commonStatic.dicDMThuoc[grp.Key.MaHH].khoql,
                                    THUOC_NhaSX = commonStatic.dicDMThuoc[grp.Key.MaHH].nhasx,
                                    THUOC_NuocSX = commonStatic.dicDMThuoc[grp.Key.MaHH].nuocsx,
                                    THUOC_TenNoiNgoai = commonStatic.dg_noingoai(commonStatic.dicDMThuoc[grp.Key.MaHH].noingoai),
                                    THUOC_NoiNgoai = commonStatic.dicDMThuoc[grp.Key.MaHH].noingoai,
                                    THUOC_TenKho = commonStatic.dg_tenkho(commonStatic.dicDMThuoc[grp.Key.MaHH].kho),
                                    THUOC_TenKhoQL = commonStatic.dg_tenkhoql(commonStatic.dicDMThuoc[grp.Key.MaHH].khoql),
                                    THUOC_TenNhom = commonStatic.dg_tennhomsp(commonStatic.dicDMThuoc[grp.Key.MaHH].manhom),
                                    THUOC_MaNhom = commonStatic.dicDMThuoc[grp.Key.MaHH].manhom,
                                    THUOC_TenNhaPP = commonStatic.dicDMThuoc[grp.Key.MaHH].manpp,
                                    THUOC_Ten_BYT = commonStatic.dicDMThuoc[grp.Key.MaHH].tenhh_byt,
                                    THUOC_MaHH_BYT = commonStatic.dicDMThuoc[grp.Key.MaHH].mahh_byt,
                                    THUOC_MaHHThau = commonStatic.dicDMThuoc[grp.Key.MaHH].mahhthau,
                                    THUOC_Ma_Hoat_Chat = commonStatic.dicDMThuoc[grp.Key.MaHH].ma_hoat_chat,
                                    THUOC_MaLoai = commonStatic.dicDMThuoc[grp.Key.MaHH].maloai,
                                    THUOC_NghienHT = commonStatic.dg_nghienHT(commonStatic.dicDMThuoc[grp.Key.MaHH].maloai),
                                    THUOC_BHYT = commonStatic.getDMKho(grp.Key.MaHH, grp.FirstOrNew().KhoCPC).bhyt,
                                    THUOC_MaCSKCB = HOSSytem.mabvbh
                                }).ToList();
                }
                else if (vBCXNTGiaNhap == v_BCXNTGiaNhap.TrungBinh)
                {
                    // Builds rows exactly as the Goc branch does: same key, same sums, same
                    // getLIST calls and catalog lookups.
                    _lstXNTV2 = _lstTonKho.GroupBy(x => new { x.MaHH, x.GiaVat })
                                .Select(grp => new XuatNhapTon_IEV2
                                {
                                    MaHH = grp.Key.MaHH,
                                    TK_GiaVat = grp.Key.GiaVat,
                                    TK_TonDau_SL = grp.Sum(x => x.TonDau),
                                    TK_Nhap = grp.Sum(x => x.Nhap),
                                    TK_Xuat = grp.Sum(x => x.Xuat),
                                    TK_TonCuoi_SL = grp.Sum(x => x.TonCuoi),
                                    TK_TonTT = grp.Sum(x => x.TonTT),
                                    TK_HanDung = grp.Max(x => x.HanDung),

                                    lstHD_N_HoaDon = getLIST(v_LoaiXN.NhapTuNhaCungCap, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_KhoaPhongTra = getLIST(v_LoaiXN.NhapTraKhoaPhong, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_TramXaTra = getLIST(v_LoaiXN.NhapTraTramXa, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_KhoLeDieuVe = getLIST(v_LoaiXN.NhapTuKhoLe, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_TuTruDieuVe = getLIST(v_LoaiXN.NhapTuTruc, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_KhoaCLSDieuVe = getLIST(v_LoaiXN.NhapLamSang, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_NoiBo = getLIST(v_LoaiXN.NhapNoiBo, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_BenhNhanTraKho = getLIST(v_LoaiXN.NhapTraLaiTuBenhNhan, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_BenhNhanTraTuTruc = getLIST(v_LoaiXN.NhapDuocPhamNgoaiTruTraLai, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_BenhNhanTraToaMo = getLIST(v_LoaiXN.NhapDuocPhamNoiTruTraLai, grp.Key.MaHH, grp.Key.GiaVat),

                                    lstHD_X_KhoLe = getLIST(v_LoaiXN.XuatChoKhoaPhong, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_TuTruc = getLIST(v_LoaiXN.XuatChoTuTruc, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_KhoaPhong = getLIST(v_LoaiXN.XuatBuBuBangToaMo, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_TramXa = getLIST(v_LoaiXN.XuatChoTramXa, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_TraNhaCungCap = getLIST(v_LoaiXN.XuatTraNhaCungCap, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_HuHong = getLIST(v_LoaiXN.XuatThanhLy, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_Khac = getLIST(v_LoaiXN.XuatKhac, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_BanLe = getLIST(v_LoaiXN.XuatTuTruc, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_NoiBo = getLIST(v_LoaiXN.XuatNoiBo, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_BenhNhanNoiTru = getLIST(v_LoaiXN.XuatDuocPhamNoiTru, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_BenhNhanNgoaiTru = getLIST(v_LoaiXN.XuatDuocPhamNgoaiTru, grp.Key.MaHH, grp.Key.GiaVat),

                                    lstHD_N_HoaDonKhoLe = getLIST(v_LoaiXN.NhapDuocPham, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_KhoLeVeKhoChan = getLIST(v_LoaiXN.XuatDuocPhamNoiTruVeTuTruc, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_N_HoaDonTuTru = getLIST(v_LoaiXN.NhapDuocPhamNoiTru, grp.Key.MaHH, grp.Key.GiaVat),
                                    lstHD_X_TuTrucVeKho = getLIST(v_LoaiXN.TraDuocPhamTuToaMo, grp.Key.MaHH, grp.Key.GiaVat),

                                    THUOC_TenHH = commonStatic.dicDMThuoc[grp.Key.MaHH].tenhh,
                                    THUOC_TenHC = commonStatic.dicDMThuoc[grp.Key.MaHH].tenhc,
                                    THUOC_HamLuong = commonStatic.dicDMThuoc[grp.Key.MaHH].hamluong,
                                    THUOC_DVT = commonStatic.dicDMThuoc[grp.Key.MaHH].dvt,
                                    THUOC_GhiChu = commonStatic.dicDMThuoc[grp.Key.MaHH].ghichu,
                                    THUOC_SoDK = commonStatic.dicDMThuoc[grp.Key.MaHH].sodk,
                                    THUOC_STT_BYT = commonStatic.dicDMThuoc[grp.Key.MaHH].stt_byt,
                                    THUOC_Kho = commonStatic.dicDMThuoc[grp.Key.MaHH].kho,
                                    THUOC_KhoQL = commonStatic.dicDMThuoc[grp.Key.MaHH].khoql,
                                    THUOC_NhaSX = commonStatic.dicDMThuoc[grp.Key.MaHH].nhasx,
                                    THUOC_NuocSX = commonStatic.dicDMThuoc[grp.Key.MaHH].nuocsx,
                                    THUOC_TenNoiNgoai = commonStatic.dg_noingoai(commonStatic.dicDMThuoc[grp.Key.MaHH].noingoai),
                                    THUOC_NoiNgoai = commonStatic.dicDMThuoc[grp.Key.MaHH].noingoai,
                                    THUOC_TenKho = commonStatic.dg_tenkho(commonStatic.dicDMThuoc[grp.Key.MaHH].kho),
                                    THUOC_TenKhoQL = commonStatic.dg_tenkhoql(commonStatic.dicDMThuoc[grp.Key.MaHH].khoql),
                                    THUOC_TenNhom = commonStatic.dg_tennhomsp(commonStatic.dicDMThuoc[grp.Key.MaHH].manhom),
                                    THUOC_MaNhom = commonStatic.dicDMThuoc[grp.Key.MaHH].manhom,
                                    THUOC_TenNhaPP = commonStatic.dicDMThuoc[grp.Key.MaHH].manpp,
                                    THUOC_Ten_BYT = commonStatic.dicDMThuoc[grp.Key.MaHH].tenhh_byt,
                                    THUOC_MaHH_BYT = commonStatic.dicDMThuoc[grp.Key.MaHH].mahh_byt,
                                    THUOC_MaHHThau = commonStatic.dicDMThuoc[grp.Key.MaHH].mahhthau,
                                    THUOC_Ma_Hoat_Chat = commonStatic.dicDMThuoc[grp.Key.MaHH].ma_hoat_chat,
                                    THUOC_MaLoai = commonStatic.dicDMThuoc[grp.Key.MaHH].maloai,
                                    THUOC_NghienHT = commonStatic.dg_nghienHT(commonStatic.dicDMThuoc[grp.Key.MaHH].maloai),
                                    THUOC_BHYT = commonStatic.getDMKho(grp.Key.MaHH, grp.FirstOrNew().KhoCPC).bhyt,
                                    THUOC_MaCSKCB = HOSSytem.mabvbh
                                }).ToList();
                }


                // A row is dropped only when opening quantity, total in, total out and closing
                // quantity are all zero; one nonzero value keeps it.
                _lstXNTV2.RemoveAll(x =>
                    x.TK_TonDau_SL == 0
                    && x.XNT_Nhap_TongCong_SL == 0
                    && x.XNT_Xuat_TongCong_SL == 0
                    && x.XNT_TonCuoi_SL == 0
                );

                #endregion ListXuatNhapTon
            }
            catch (Exception ex)
            {
                // Failures from LoadFromDB arrive here already logged and are logged again with
                // this frame before rethrowing.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Returns the movement lines of one movement type for one item and price, taken from
        /// dicPSHDXN. Because matching needs the exact VAT price of a balance group, a movement at
        /// a price with no balance row is attached to no row.
        /// </summary>
        private List<PSHDXN_IEV2> getLIST(v_LoaiXN pLoaiXN, string pMaHH, decimal pGiaVat)
        {
            // The enum is mapped to the dictionary key by commonStatic.toLoaiXN, which must
            // produce the rewritten codes (for example 'xbb0' or 'xnbxnb') for the lookup to find
            // anything.
            string strLoaiXN = commonStatic.toLoaiXN(pLoaiXN);
            // A missing dictionary, a missing key or an empty group all give a new empty list, so
            // callers never receive null.
            if (dicPSHDXN.IsNull() || dicPSHDXN.Count == 0) return new List<PSHDXN_IEV2>();
            else if (!dicPSHDXN.ContainsKey(strLoaiXN)) return new List<PSHDXN_IEV2>();
            else if (dicPSHDXN[strLoaiXN].IsNull() || dicPSHDXN[strLoaiXN].Count == 0) return new List<PSHDXN_IEV2>();

            // Every case filters on item and price; some also require the report store to be on a
            // specific side of the movement.
            switch (pLoaiXN)
            {
                case v_LoaiXN.NhapTuNhaCungCap:
                case v_LoaiXN.NhapTraKhoaPhong:
                case v_LoaiXN.NhapTraTramXa:
                case v_LoaiXN.NhapTuKhoLe:
                case v_LoaiXN.NhapLamSang:
                case v_LoaiXN.XuatChoKhoaPhong:
                case v_LoaiXN.XuatBuBuBangToaMo:
                case v_LoaiXN.XuatChoTramXa:
                case v_LoaiXN.XuatTraNhaCungCap:
                case v_LoaiXN.XuatThanhLy:
                case v_LoaiXN.XuatKhac:
                case v_LoaiXN.XuatTuTruc:
                case v_LoaiXN.NhapDuocPham:
                case v_LoaiXN.XuatDuocPhamNoiTruVeTuTruc:
                case v_LoaiXN.NhapDuocPhamNoiTru:
                case v_LoaiXN.TraDuocPhamTuToaMo:
                    // These types match on item and price alone; the SQL filter has already tied
                    // each row to the report store.
                    return dicPSHDXN[strLoaiXN]
                        .Where(x => x.MaHH.toVString() == pMaHH && x.GiaVat == pGiaVat)
                        .ToList();
                // Internal inflow is kept only where the receiving code makh equals the store the
                // row was queried for.
                case v_LoaiXN.NhapNoiBo:
                    return dicPSHDXN[strLoaiXN]
                        .Where(x => x.MaHH.toVString() == pMaHH && x.GiaVat == pGiaVat && x.MaKH == x.BC_MaKhoCP)
                        .ToList();
                // Internal outflow is kept only where the issuing code khole equals the queried
                // store.
                case v_LoaiXN.XuatNoiBo:
                    return dicPSHDXN[strLoaiXN]
                        .Where(x => x.MaHH.toVString() == pMaHH && x.GiaVat == pGiaVat && x.KhoLe == x.BC_MaKhoCP)
                        .ToList();
                // Patient-related types use the plain item-and-price match.
                case v_LoaiXN.NhapTraLaiTuBenhNhan:
                case v_LoaiXN.NhapDuocPhamNgoaiTruTraLai:
                case v_LoaiXN.NhapDuocPhamNoiTruTraLai:
                case v_LoaiXN.XuatDuocPhamNoiTru:
                case v_LoaiXN.XuatDuocPhamNgoaiTru:

                    return dicPSHDXN[strLoaiXN]
                        .Where(x => x.MaHH.toVString() == pMaHH && x.GiaVat == pGiaVat)
                        .ToList();

                // Transfers to and from the ward cabinet are kept only where khole equals the
                // queried store.
                case v_LoaiXN.NhapTuTruc:
                case v_LoaiXN.XuatChoTuTruc:
                    return dicPSHDXN[strLoaiXN]
                        .Where(x => x.MaHH.toVString() == pMaHH && x.GiaVat == pGiaVat && x.KhoLe == x.BC_MaKhoCP)
                        .ToList();
                // An unhandled type shows a warning box and falls through to an empty list; the
                // warning appears for every group that requests that type.
                default:
                    XMsgBox.Warn("Lỗi tìm loại xuất nhập. Vui lòng liên hệ đơn vị phần mềm.");
                    break;
            }
            return new List<PSHDXN_IEV2>();
        }

        /// <summary>
        /// Defines a fixed-layout report grid over the V2 rows. The name, outflow split and
        /// identity columns vary with pviewXNTBTE, while quantity and amount columns use the
        /// XNTBTE_ properties.
        /// </summary>
        public void toBandViewNXTBTE(Control pParentControl, object objDataSource, v_ViewXNTBTE pviewXNTBTE)
        {
            XuatNhapTon_IEV2 objName = new XuatNhapTon_IEV2();
            var objShow = new PELBETORBandedGridView(objDataSource);
            // Both entries are single spaces, so this band has no bound property.
            objShow.AddGridBand("STT",
                new List<string>() { " ", " " });
            objShow.AddGridBand("Mã thuốc theo QĐ 1399",
                new List<string>() { "", O.nameOf(() => objName.THUOC_STT_BYT) });
            // Only THUOC shows active ingredient, strength and registration number. VTYT and
            // HOACHAT show the name as the tender name plus manufacturer and country instead.
            if (pviewXNTBTE == v_ViewXNTBTE.THUOC)
            {
                objShow.AddGridBand("Tên hoạt chất",
                    new List<string>() { "", O.nameOf(() => objName.THUOC_TenHC) });
                objShow.AddGridBand("Tên thành phẩm",
                    new List<string>() { "", O.nameOf(() => objName.THUOC_TenHH) });
                objShow.AddGridBand("Hàm lượng/Nồng độ",
                    new List<string>() { "", O.nameOf(() => objName.THUOC_HamLuong) });
                objShow.AddGridBand("Số ĐK/GPNK",
                   new List<string>() { "", O.nameOf(() => objName.THUOC_SoDK) });
            }
            else if (pviewXNTBTE == v_ViewXNTBTE.VTYT || pviewXNTBTE == v_ViewXNTBTE.HOACHAT)
            {
                objShow.AddGridBand("Tên VTYT theo kết quả thầu",
                    new List<string>() { "", O.nameOf(() => objName.THUOC_TenHH) });
                objShow.AddGridBand("Hãng sản xuất",
                    new List<string>() { "", O.nameOf(() => objName.THUOC_NhaSX) });
                objShow.AddGridBand("Nước sản xuất",
                    new List<string>() { "", O.nameOf(() => objName.THUOC_NuocSX) });
            }
            objShow.AddGridBand("Đơn vị tính nhỏ nhất",
                new List<string>() { "", O.nameOf(() => objName.THUOC_DVT) });
            objShow.AddGridBand("Đơn giá theo đv đóng gói nhỏ nhất (Đồng)",
                   new List<string>() { "", O.nameOf(() => objName.XNT_GiaVat) });
            objShow.AddGridBand("Số lượng tồn mang sang", 
                new List<string>() { "", O.nameOf(() => objName.XNTBTE_TonDau_SL) });
            objShow.AddGridBand("Số lượng nhập",
                   new List<string>() { "", O.nameOf(() => objName.XNTBTE_Nhap_TongCong_SL) });
            // The usable-in-period band pairs the combined opening-plus-inflow quantity with its
            // calculated amount.
            objShow.AddGridBand("Số được sử dụng trong kỳ",
                new List<string>[]
                {
                   new List<string>() { "Số lượng", O.nameOf(() => objName.XNTBTE_NhapVaTonDau_TongCong_SL) },
                   new List<string>() { "Thành tiền", O.nameOf(() => objName.XNTBTE_NhapVaTonDau_TongCong_CalTT) }
                });

            // THUOC and VTYT split hospital outflow into outpatient, inpatient, destroyed and
            // returned/transferred, followed by its total quantity and amount.
            if (pviewXNTBTE == v_ViewXNTBTE.THUOC || pviewXNTBTE == v_ViewXNTBTE.VTYT)
            {
                objShow.AddGridBand("Xuất tại bệnh viện",
                    new List<string>[]
                    {
                       new List<string>() { "Ngoại trú", O.nameOf(() => objName.XNTBTE_Xuat_NoiNgoai_NgoaiTru_SL) },
                       new List<string>() { "Nội trú", O.nameOf(() => objName.XNTBTE_Xuat_NoiNgoai_NoiTru_SL) },
                       new List<string>() { "Hủy", O.nameOf(() => objName.XNTBTE_Xuat_NoiNgoai_HuHong_SL) },
                       new List<string>() { "Số lượng trả/Điều chuyển", O.nameOf(() => objName.XNTBTE_Xuat_NoiNgoai_TraNhaCungCap_SL) },
                       new List<string>() { "Số lượng", O.nameOf(() => objName.XNTBTE_Xuat_TaiBenhVien_SL) },
                       new List<string>() { "Thành tiền", O.nameOf(() => objName.XNTBTE_Xuat_TaiBenhVien_CalTT) }
                    });
            }
            else if (pviewXNTBTE == v_ViewXNTBTE.HOACHAT)
            {
                // HOACHAT uses different sub-columns, but the same total quantity and amount
                // properties as the other layouts.
                objShow.AddGridBand("Xuất tại bệnh viện",
                    new List<string>[]
                    {
                       new List<string>() { "Lâm sàng", O.nameOf(() => objName.XNTBTE_Xuat_CLS_LamSang_SL) },
                       new List<string>() { "Cận lâm sàng", O.nameOf(() => objName.XNTBTE_Xuat_CLS_CanLamSang_SL) },
                       new List<string>() { "Hủy", O.nameOf(() => objName.XNTBTE_Xuat_CLS_HuHong_SL) },
                       new List<string>() { "Khác", O.nameOf(() => objName.XNTBTE_Xuat_CLS_Khac_SL) },
                       new List<string>() { "Số lượng", O.nameOf(() => objName.XNTBTE_Xuat_TaiBenhVien_SL) },
                       new List<string>() { "Thành tiền", O.nameOf(() => objName.XNTBTE_Xuat_TaiBenhVien_CalTT) }
                    });
            }

            objShow.AddGridBand("Xuất Trạm y tế Xã",
                new List<string>[]
                {
                       new List<string>() { "Số lượng", O.nameOf(() => objName.XNTBTE_Xuat_TramXa_SL) },
                       new List<string>() { "Thành tiền", O.nameOf(() => objName.XNTBTE_Xuat_TramXa_CalTT) }
                });
            objShow.AddGridBand("Tồn cuối kỳ",
                    new List<string>[]
                    {
                       new List<string>() { "Số lượng", O.nameOf(() => objName.XNTBTE_TonCuoi_SL) },
                       new List<string>() { "Thành tiền", O.nameOf(() => objName.XNTBTE_TonCuoi_CalTT) }
                    });

            // The Mã CSKCB band is bound to THUOC_MaCSKCB, which loadNXTV2 fills with the same
            // facility code on every row.
            objShow.AddGridBand("Mã CSKCB", new List<string>()
            {
                    "", O.nameOf(() => objName.THUOC_MaCSKCB)
            });
            // The hidden catalog bands are appended after all visible bands and before the grid is
            // shown.
            addHideBands(ref objShow);
           
            // Builds the grid in pParentControl with arguments 1 and 2, the same call the other V2
            // layouts use.
            objShow.showToFixLeftRight(pParentControl, 1, 2);

        }

        /// <summary>
        /// The general layout shows amounts from the _TT properties for inflows, other outflow,
        /// returns and write-offs. Opening stock and total outflow show the CalTT amount, and total
        /// outflow shows the _TT amount as well.
        /// </summary>
        public void toBandViewNXT(Control pParentControl, object objDataSource)
        {
            XuatNhapTon_IEV2 objName = new XuatNhapTon_IEV2();
            var objShow = new PELBETORBandedGridView(objDataSource);
            objShow.AddGridBand("Mã HH", new List<string>() { "", O.nameOf(() => objName.MaHH) });
            objShow.AddGridBand("Tên thuốc, VTTH",
                new List<string>() { "", O.nameOf(() => objName.THUOC_TenHH) });
            objShow.AddGridBand("Ghi chú",
                new List<string>() { "", O.nameOf(() => objName.THUOC_GhiChu) });
            objShow.AddGridBand("ĐVT", new List<string>() { "", O.nameOf(() => objName.THUOC_DVT) });
            objShow.AddGridBand("Giá VAT", new List<string>() { "", O.nameOf(() => objName.XNT_GiaVat) });
            // Opening amount is bound to TK_TonDau_CalTT while the quantity comes from
            // XNT_TonDau_SL.
            objShow.AddGridBand("Tồn đầu",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_TonDau_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.TK_TonDau_CalTT) }
                });
            objShow.AddGridBand("Nhập HĐ",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Nhap_HoaDon_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Nhap_HoaDon_TT) }
                });
            objShow.AddGridBand("Nhập KT",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Nhap_KhachTra_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Nhap_KhachTra_TT) }
                });
            objShow.AddGridBand("Nhập NB",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Nhap_NoiBo_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Nhap_NoiBo_TT) }
                });

            // When the med.xuatnhapton.tachtutruc setting equals "0", ward-cabinet outflow gets no
            // column of its own.
            if (HOSSytem.GetThamSo("med.xuatnhapton.tachtutruc").forceEqual("0"))
            {
                objShow.AddGridBand("Chi tiết Xuất",
                    new List<string>[]
                    {
                       new List<string>() { "SL.KCB", O.nameOf(() => objName.XNT_Xuat_KCB_SL) },
                       new List<string>() { "SL.Kho lẻ", O.nameOf(() => objName.XNT_Xuat_KhoLe_SL)},
                       new List<string>() { "SL.Khoa phòng", O.nameOf(() => objName.XNT_Xuat_KhoaPhong_SL)},
                       new List<string>() { "SL.Nội bộ", O.nameOf(() => objName.XNT_Xuat_NoiBo_SL)},
                       new List<string>() { "SL.Khác", O.nameOf(() => objName.XNT_Xuat_XuatKhac_SL)},
                       new List<string>() { "TT.Khác", O.nameOf(() => objName.XNT_Xuat_XuatKhac_TT) }
                    });
            }
            else
            {
                // Otherwise an SL.Tủ trực column is added, and the other-outflow columns switch to
                // the XuatKhacLoaiBoXuatTuTruc properties.
                objShow.AddGridBand("Chi tiết Xuất",
                    new List<string>[]
                    {
                       new List<string>() { "SL.KCB", O.nameOf(() => objName.XNT_Xuat_KCB_SL) },
                       new List<string>() { "SL.Kho lẻ", O.nameOf(() => objName.XNT_Xuat_KhoLe_SL)},
                       new List<string>() { "SL.Khoa phòng", O.nameOf(() => objName.XNT_Xuat_KhoaPhong_SL)},
                       new List<string>() { "SL.Nội bộ", O.nameOf(() => objName.XNT_Xuat_NoiBo_SL)},
                       new List<string>() { "SL.Tủ trực", O.nameOf(() => objName.XNT_Xuat_TuTruc_SL)},
                       new List<string>() { "SL.Khác", O.nameOf(() => objName.XNT_Xuat_XuatKhacLoaiBoXuatTuTruc_SL)},
                       new List<string>() { "TT.Khác", O.nameOf(() => objName.XNT_Xuat_XuatKhacLoaiBoXuatTuTruc_TT) }
                    });
            }
            objShow.AddGridBand("Trả hàng",
                   new List<string>[]
                   {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Xuat_TraNhaCungCap_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Xuat_TraNhaCungCap_TT) }
                   });
            objShow.AddGridBand("Thanh lý",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Xuat_HuHong_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Xuat_HuHong_TT) }
                });
            // Shows calculated and invoice amounts side by side for total outflow; this is the
            // only band with three sub-columns in this layout.
            objShow.AddGridBand("Tổng Xuất",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Xuat_TongCong_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Xuat_TongCong_CalTT) },
                    new List<string>() { "T.Tiền HĐ", O.nameOf(() => objName.XNT_Xuat_TongCong_TT) }
                });
            objShow.AddGridBand("Tồn cuối",
                    new List<string>[]
                    {
                       new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_TonCuoi_SL) },
                       new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_TonCuoi_TT) }
                    });

            // Single-column band bound to THUOC_bAo, with a blank-space caption above it.
            objShow.AddGridBand("Hàng ảo", new List<string>()
            {
                    " ", O.nameOf(() => objName.THUOC_bAo)
            });
            // Adds the shared hidden catalog columns, so all three XNT layouts offer the same
            // optional fields.
            addHideBands(ref objShow);

            objShow.showToFixLeftRight(pParentControl, 1,2);
        }

        /// <summary>
        /// Same column layout as toBandViewNXT with the tachtutruc setting at "0", but every amount
        /// comes from a CalTT property, and total outflow has one amount column instead of two.
        /// </summary>
        public void toBandViewNXTCalTT(Control pParentControl, object objDataSource)
        {
            XuatNhapTon_IEV2 objName = new XuatNhapTon_IEV2();
            var objShow = new PELBETORBandedGridView(objDataSource);
            objShow.AddGridBand("Mã HH", new List<string>() { "", O.nameOf(() => objName.MaHH) });
            objShow.AddGridBand("Tên thuốc, VTTH",
                new List<string>() { "", O.nameOf(() => objName.THUOC_TenHH) });
            objShow.AddGridBand("Ghi chú",
                new List<string>() { "", O.nameOf(() => objName.THUOC_GhiChu) });
            objShow.AddGridBand("ĐVT", new List<string>() { "", O.nameOf(() => objName.THUOC_DVT) });
            objShow.AddGridBand("Giá VAT", new List<string>() { "", O.nameOf(() => objName.XNT_GiaVat) });
            objShow.AddGridBand("Tồn đầu",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_TonDau_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.TK_TonDau_CalTT) }
                });
            // Inflow amounts here are calculated (CalTT) rather than taken from the movement
            // lines' stored amounts.
            objShow.AddGridBand("Nhập HĐ",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Nhap_HoaDon_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Nhap_HoaDon_CalTT) }
                });
            objShow.AddGridBand("Nhập KT",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Nhap_KhachTra_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Nhap_KhachTra_CalTT) }
                });
            objShow.AddGridBand("Nhập NB",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Nhap_NoiBo_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Nhap_NoiBo_CalTT) }
                });
            // Outflow detail shows quantities only, except the last column, which is the
            // calculated amount of other outflows.
            objShow.AddGridBand("Chi tiết Xuất",
                new List<string>[]
                {
                   new List<string>() { "SL.KCB", O.nameOf(() => objName.XNT_Xuat_KCB_SL) },
                   new List<string>() { "SL.Kho lẻ", O.nameOf(() => objName.XNT_Xuat_KhoLe_SL)},
                   new List<string>() { "SL.Khoa phòng", O.nameOf(() => objName.XNT_Xuat_KhoaPhong_SL)},
                   new List<string>() { "SL.Nội bộ", O.nameOf(() => objName.XNT_Xuat_NoiBo_SL)},
                   new List<string>() { "SL.Khác", O.nameOf(() => objName.XNT_Xuat_XuatKhac_SL)},
                   new List<string>() { "TT.Khác", O.nameOf(() => objName.XNT_Xuat_XuatKhac_CalTT) }
                });
            objShow.AddGridBand("Trả hàng",
                   new List<string>[]
                   {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Xuat_TraNhaCungCap_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Xuat_TraNhaCungCap_CalTT) }
                   });
            objShow.AddGridBand("Thanh lý",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Xuat_HuHong_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Xuat_HuHong_CalTT) }
                });
            objShow.AddGridBand("Tổng Xuất",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Xuat_TongCong_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Xuat_TongCong_CalTT) }
                });
            objShow.AddGridBand("Tồn cuối",
                    new List<string>[]
                    {
                       new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_TonCuoi_SL) },
                       new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_TonCuoi_CalTT) }
                    });

            objShow.AddGridBand("Hàng ảo", new List<string>()
            {
                    " ", O.nameOf(() => objName.THUOC_bAo)
            });
            addHideBands(ref objShow);

            objShow.showToFixLeftRight(pParentControl, 1, 2);
        }

        /// <summary>
        /// Extends the CalTT layout by giving every outflow detail (KCB, retail store, department,
        /// internal, other) its own calculated amount column.
        /// </summary>
        public void toBandViewNXTCalTTFull(Control pParentControl, object objDataSource)
        {
            XuatNhapTon_IEV2 objName = new XuatNhapTon_IEV2();
            var objShow = new PELBETORBandedGridView(objDataSource);
            objShow.AddGridBand("Mã HH", new List<string>() { "", O.nameOf(() => objName.MaHH) });
            objShow.AddGridBand("Tên thuốc, VTTH",
                new List<string>() { "", O.nameOf(() => objName.THUOC_TenHH) });
            objShow.AddGridBand("Ghi chú",
                new List<string>() { "", O.nameOf(() => objName.THUOC_GhiChu) });
            objShow.AddGridBand("ĐVT", new List<string>() { "", O.nameOf(() => objName.THUOC_DVT) });
            objShow.AddGridBand("Giá VAT", new List<string>() { "", O.nameOf(() => objName.XNT_GiaVat) });
            objShow.AddGridBand("Tồn đầu",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_TonDau_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.TK_TonDau_CalTT) }
                });
            objShow.AddGridBand("Nhập HĐ",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Nhap_HoaDon_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Nhap_HoaDon_CalTT) }
                });
            objShow.AddGridBand("Nhập KT",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Nhap_KhachTra_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Nhap_KhachTra_CalTT) }
                });
            objShow.AddGridBand("Nhập NB",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Nhap_NoiBo_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Nhap_NoiBo_CalTT) }
                });
            // Quantity and amount columns alternate per outflow kind, ten sub-columns under one
            // band.
            objShow.AddGridBand("Chi tiết Xuất",
                new List<string>[]
                {
                   new List<string>() { "SL.KCB", O.nameOf(() => objName.XNT_Xuat_KCB_SL) },
                   new List<string>() { "TT.KCB", O.nameOf(() => objName.XNT_Xuat_KCB_CalTT) },
                   new List<string>() { "SL.Kho lẻ", O.nameOf(() => objName.XNT_Xuat_KhoLe_SL)},
                   new List<string>() { "TT.Kho lẻ", O.nameOf(() => objName.XNT_Xuat_KhoLe_CalTT)},
                   new List<string>() { "SL.Khoa phòng", O.nameOf(() => objName.XNT_Xuat_KhoaPhong_SL)},
                   new List<string>() { "TT.Khoa phòng", O.nameOf(() => objName.XNT_Xuat_KhoaPhong_CalTT)},
                   new List<string>() { "SL.Nội bộ", O.nameOf(() => objName.XNT_Xuat_NoiBo_SL)},
                   new List<string>() { "TT.Nội bộ", O.nameOf(() => objName.XNT_Xuat_NoiBo_CalTT)},
                   new List<string>() { "SL.Khác", O.nameOf(() => objName.XNT_Xuat_XuatKhac_SL)},
                   new List<string>() { "TT.Khác", O.nameOf(() => objName.XNT_Xuat_XuatKhac_CalTT) }
                });
            objShow.AddGridBand("Trả hàng",
                   new List<string>[]
                   {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Xuat_TraNhaCungCap_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Xuat_TraNhaCungCap_CalTT) }
                   });
            objShow.AddGridBand("Thanh lý",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Xuat_HuHong_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Xuat_HuHong_CalTT) }
                });
            objShow.AddGridBand("Tổng Xuất",
                new List<string>[]
                {
                    new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_Xuat_TongCong_SL) },
                    new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_Xuat_TongCong_CalTT) }
                });
            objShow.AddGridBand("Tồn cuối",
                    new List<string>[]
                    {
                       new List<string>() { "S.Lượng", O.nameOf(() => objName.XNT_TonCuoi_SL) },
                       new List<string>() { "T.Tiền", O.nameOf(() => objName.XNT_TonCuoi_CalTT) }
                    });

            objShow.AddGridBand("Hàng ảo", new List<string>()
            {
                    " ", O.nameOf(() => objName.THUOC_bAo)
            });
            addHideBands(ref objShow);

            objShow.showToFixLeftRight(pParentControl, 1, 2);
        }

        /// <summary>
        /// Appends the same 24 hidden bands of catalog, insurance and internal-return fields to a
        /// grid that is being built. Callers invoke it after their visible bands and before show.
        /// </summary>
        private void addHideBands(ref PELBETORBandedGridView objShow)
        {
            // A separate naming instance; only its property names are used, so it need not be the
            // caller's objName.
            XuatNhapTon_IEV2 objName = new XuatNhapTon_IEV2();
            objShow.AddGridBandHide("Tên hoạt chất", new List<string>() { "", O.nameOf(() => objName.THUOC_TenHC) });
            objShow.AddGridBandHide("Hàm lượng", new List<string>() { "", O.nameOf(() => objName.THUOC_HamLuong) });
            objShow.AddGridBandHide("STT_BYT", new List<string>() { "", O.nameOf(() => objName.THUOC_STT_BYT) });
            objShow.AddGridBandHide("Số ĐK", new List<string>() { "", O.nameOf(() => objName.THUOC_SoDK) });
            objShow.AddGridBandHide("Kho", new List<string>() { "", O.nameOf(() => objName.THUOC_Kho) });
            objShow.AddGridBandHide("Kho QL", new List<string>() { "", O.nameOf(() => objName.THUOC_KhoQL) });
            objShow.AddGridBandHide("Nhà sản xuất", new List<string>() { "", O.nameOf(() => objName.THUOC_NhaSX) });
            objShow.AddGridBandHide("Nước sản xuất", new List<string>() { "", O.nameOf(() => objName.THUOC_NuocSX) });
            objShow.AddGridBandHide("Ngoại nhập", new List<string>() { "", O.nameOf(() => objName.THUOC_TenNoiNgoai) });
            objShow.AddGridBandHide("Ngoại nhập (Ký hiệu)", new List<string>() { "", O.nameOf(() => objName.THUOC_NoiNgoai) });
            objShow.AddGridBandHide("Tên kho", new List<string>() { "", O.nameOf(() => objName.THUOC_TenKho) });
            objShow.AddGridBandHide("Tên kho QL", new List<string>() { "", O.nameOf(() => objName.THUOC_TenKhoQL) });
            objShow.AddGridBandHide("Tên nhóm", new List<string>() { "", O.nameOf(() => objName.THUOC_TenNhom) });
            objShow.AddGridBandHide("Mã nhóm", new List<string>() { "", O.nameOf(() => objName.THUOC_MaNhom) });
            objShow.AddGridBandHide("Nhà PP", new List<string>() { "", O.nameOf(() => objName.THUOC_TenNhaPP) });
            objShow.AddGridBandHide("Tên BYT", new List<string>() { "", O.nameOf(() => objName.THUOC_Ten_BYT) });
            objShow.AddGridBandHide("Mã BYT", new List<string>() { "", O.nameOf(() => objName.THUOC_MaHH_BYT) });
            objShow.AddGridBandHide("Mã số thầu", new List<string>() { "", O.nameOf(() => objName.THUOC_MaHHThau) });
            objShow.AddGridBandHide("Mã hoạt chất", new List<string>() { "", O.nameOf(() => objName.THUOC_Ma_Hoat_Chat) });
            objShow.AddGridBandHide("Loại quản lý", new List<string>() { "", O.nameOf(() => objName.THUOC_MaLoai) });
            objShow.AddGridBandHide("Nghiện, hướng thần", new List<string>() { "", O.nameOf(() => objName.THUOC_NghienHT) });
            // Bound to THUOC_BHYTDienGiai, a property that loadNXTV2 does not assign; loadNXTV2
            // sets THUOC_BHYT.
            objShow.AddGridBandHide("BHYT Thanh toán", new List<string>() { "", O.nameOf(() => objName.THUOC_BHYTDienGiai) });
            // The internal-return quantity and amount are hidden columns only; no visible layout
            // shows them.
            objShow.AddGridBandHide("Nhập trả nội bộ (Số lượng)", new List<string>() { "", O.nameOf(() => objName.XNTBTE_NhapTraNoiBo) });
            objShow.AddGridBandHide("Nhập trả nội bộ (Thành tiền)", new List<string>() { "", O.nameOf(() => objName.XNTBTE_NhapTraNoiBo_CalTT) });
        }
        #endregion "FUNCTION | POSTGRES"
    }
}
