/*
 * Caches hospital pharmacy catalogue data read from PostgreSQL and maps stock-movement and
 * report-form enums to codes and labels. Each list property runs its query through CmdPgSQL or
 * findEntity on first access while its backing field is null, then keeps the rows in a static
 * field shared by every caller. Dictionary properties are built from those lists on demand, so
 * their first read can trigger the database load. Lookup helpers such as getDMKho, getTenDV and
 * the dg_ methods go through these properties, and nothing in this class clears a cache once it is
 * filled.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum.HosMed;
using PELBETOR.Entity.HosMed.Reports.xuatnhapton;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELBETOR.Adapter.HosMed
{
    /// <summary>
    /// Every member is static, so each cached catalogue below is loaded at most once per process
    /// unless a field is reset to null.
    /// </summary>
    public static class commonStatic
    {
        #region Private members
        /// <summary>
        /// Drug catalogue rows with joined display labels; null means not loaded yet. The
        /// dictionary below indexes the same row objects by mahh.
        /// </summary>
        private static List<PELBETOR.Entity.current.dmthuoc> _lstDMThuoc;
        private static Dictionary<string, PELBETOR.Entity.current.dmthuoc> _dicDMThuoc;

        /// <summary>
        /// Warehouse–item rows; the dictionary key is makho followed directly by mahh.
        /// </summary>
        private static List<PELBETOR.Entity.current.dmkho> _lstDMKho;
        private static Dictionary<string, PELBETOR.Entity.current.dmkho> _dicDMKho;

        /// <summary>
        /// Dispensing warehouses (dmkhocp), indexed by khocp.
        /// </summary>
        private static List<PELBETOR.Entity.current.dmkhocp> _lstDMKhoCP;
        private static Dictionary<string, PELBETOR.Entity.current.dmkhocp> _dicDMKhoCP;

        /// <summary>
        /// Both unit lists come from current.dmdonvi: loaidv 3 rows for the first and loaidv 1 rows
        /// for the second. Only the second has a dictionary, keyed by madv.
        /// </summary>
        private static List<PELBETOR.Entity.current.dmdonvi> _lstDMTuTruc;
        private static List<PELBETOR.Entity.current.dmdonvi> _lstDMKhoaPhong;
        private static Dictionary<string, PELBETOR.Entity.current.dmdonvi> _dicDMKhoaPhong;
        /// <summary>
        /// Fixed labels whose numeric keys match the khoaduoc values filtered in the LoaiXN_MaKH
        /// properties.
        /// </summary>
        private static Dictionary<decimal, string> _dicDV_KhoaDuoc;

        /// <summary>
        /// Movement-type and customer-code rows, plus comma-joined strings derived from them, each
        /// cached after its first computation.
        /// </summary>
        private static List<PELBETOR.Entity.HosMed.Reports.xuatnhapton.LoaiMaKH> _lstLoaiMaKH;
        private static string _LoaiXN_MaKH_NgoaiTru;
        private static string _LoaiXN_MaKH_CanLamSang;
        private static string _LoaiXN_MaKH_KhacCanLamSangVaLamSang;
        #endregion

        #region dmthuoc
        public static List<PELBETOR.Entity.current.dmthuoc> lstDMThuoc
        {
            get
            {
                // Only null triggers the query; an empty result list is kept and the query is not
                // run again.
                if (_lstDMThuoc.IsNull())
                {
                    // The blank instance is used only as a template whose properties become the
                    // select columns, qualified with the thuoc alias.
                    var x = O.newOf<PELBETOR.Entity.current.dmthuoc>();

                    // Uses the longest group code in dmnhomsp as a pad width, so TenNhom shows
                    // codes at a fixed width. For example, a width of 3 turns manhom '7' into
                    // '[007] name'. When no value comes back, the raw column is used.
                    string strDoDai = CmdPgSQL.GetString("SELECT MAX(LENGTH(manhom)) FROM current.dmnhomsp");
                    if (strDoDai.IsNotEmpty())
                        strDoDai = "lpad(thuoc.manhom, {0}, '0')".toVFormat(strDoDai);
                    else
                        strDoDai = "thuoc.manhom";

                    var strCmd = "";
                    strCmd += " SELECT  {0}, ".toVFormat(x.ListPropertyHaveGroupName().toJoinSQLSelect("thuoc"));
                    strCmd += "         qgia.tenqg AS nuocsx, ";
                    // A null or '0' noingoai counts as domestic; these are the same labels that
                    // dg_noingoai produces.
                    strCmd += "         CASE WHEN COALESCE(thuoc.noingoai,'0') = '0' THEN '[01] Thuốc nội' ELSE '[02] Thuốc ngoại' END AS TenNoiNgoai, ";
                    // In PostgreSQL, || with NULL yields NULL, so a drug whose LEFT JOIN finds no
                    // match gets a NULL label here rather than '[code] '.
                    strCmd += "         '['||thuoc.kho||'] '||dmloaikhoql.diengiai AS TenKho, ";
                    strCmd += "         '['||thuoc.khoql||'] '||dmkhoql.diengiai AS TenKhoQL, ";
                    strCmd += "         '['||{0}||'] '||dmnhomsp.tennhom AS TenNhom, ".toVFormat(strDoDai);
                    strCmd += "         dmdonvi.tendv AS TenNhaPP, ";
                    // Same texts as dg_nghienHT. Any other code, or null, gives an empty string
                    // rather than NULL.
                    strCmd += "         CASE WHEN COALESCE(thuoc.maloai,'') = 'N' THEN 'Nghiện' ";
                    strCmd += "              WHEN COALESCE(thuoc.maloai,'') = 'HT' THEN 'Hướng thần' ";
                    strCmd += "              WHEN COALESCE(thuoc.maloai,'') = 'TC' THEN 'Thuốc thành phẩm có chứa chất gây nghiện, hướng thần, tiền chất' ";
                    strCmd += "              ELSE '' END AS NghienHT, ";
                    // The select list ends with a constant column, which lets every computed line
                    // above end in a comma.
                    strCmd += "         'CHUAN_SQL' AS CHUAN_SQL ";
                    // LEFT JOINs keep every drug row even when a lookup is missing. Each join must
                    // match at most one row, because dicDMThuoc needs each mahh exactly once.
                    strCmd += " FROM {0} AS thuoc ".toVFormat("current.dmthuoc");
                    strCmd += " LEFT JOIN {0} AS qgia ON qgia.maqg = thuoc.nuocsx ".toVFormat("current.dmquocgia");
                    strCmd += " LEFT JOIN {0} AS dmloaikhoql ON dmloaikhoql.kho = thuoc.kho ".toVFormat("current.dmloaikhoql");
                    strCmd += " LEFT JOIN {0} AS dmkhoql ON dmkhoql.khoql = thuoc.khoql ".toVFormat("current.dmkhoql");
                    strCmd += " LEFT JOIN {0} AS dmnhomsp ON dmnhomsp.manhom = thuoc.manhom ".toVFormat("current.dmnhomsp");
                    strCmd += " LEFT JOIN {0} AS dmdonvi ON dmdonvi.madv = thuoc.manpp ".toVFormat("current.dmdonvi");
                    // Rows are mapped onto dmthuoc by column name, which includes the extra label
                    // columns selected above.
                    _lstDMThuoc = CmdPgSQL.GetDataTable(strCmd).ToList<PELBETOR.Entity.current.dmthuoc>();
                }
                return (_lstDMThuoc);
            }
        }

        public static Dictionary<string, PELBETOR.Entity.current.dmthuoc> dicDMThuoc
        {
            get
            {
                // Rebuilt when null or empty, so an empty drug list is re-indexed on every read.
                // ToDictionary throws on a duplicate or null mahh.
                if (_dicDMThuoc.IsNull() || _dicDMThuoc.Count == 0)
                {
                    _dicDMThuoc = lstDMThuoc.ToDictionary(x => x.mahh, x => x);
                }
                return (_dicDMThuoc);
            }
        }
        #endregion dmthuoc

        #region dmkho
        public static List<PELBETOR.Entity.current.dmkho> lstDMKho
        {
            get
            {
                // Unlike lstDMKhoCP and the unit lists, this load has no try/catch, so a query
                // error reaches the caller unwrapped.
                if (_lstDMKho.IsNull())
                {
                    var x = O.newOf<PELBETOR.Entity.current.dmkho>();

                    var strCmd = "";
                    strCmd += " SELECT  {0}, ".toVFormat(x.ListPropertyHaveGroupName().toJoinSQLSelect("dmkho"));
                    strCmd += "         'CHUAN_SQL' AS CHUAN_SQL ";
                    strCmd += " FROM {0} AS dmkho ".toVFormat(x.OfTable());
                    _lstDMKho = CmdPgSQL.GetDataTable(strCmd).ToList<PELBETOR.Entity.current.dmkho>();
                }
                return (_lstDMKho);
            }
        }

        public static Dictionary<string, PELBETOR.Entity.current.dmkho> dicDMKho
        {
            get
            {
                if (_dicDMKho.IsNull() || _dicDMKho.Count == 0)
                {
                    // No separator sits between the two parts. For example, makho "K1" and mahh
                    // "001" give "K1001", so lookups must concatenate warehouse code first and
                    // item code second.
                    _dicDMKho = lstDMKho.ToDictionary(x => x.makho + x.mahh, x => x);
                }
                return (_dicDMKho);
            }
        }

        /// <summary>
        /// Parameters arrive as item code then warehouse code, but the key is built warehouse
        /// first, matching dicDMKho. A missing pair returns a new empty dmkho, never null.
        /// </summary>
        public static PELBETOR.Entity.current.dmkho getDMKho(string maHHString, string khoCPCString)
        {
            if (dicDMKho.IsNull() || dicDMKho.Count == 0)
                return new PELBETOR.Entity.current.dmkho();
            else if (dicDMKho.ContainsKey(khoCPCString + maHHString))
                return (dicDMKho[khoCPCString + maHHString]);

            return new PELBETOR.Entity.current.dmkho();
        }
        #endregion dmkho

        #region BaoCaoXNT
        /// <summary>
        /// Maps each movement type to its short code; enum values not listed return "". Four of
        /// these codes ('xkp', 'xtt', 'xql', 'nkl') are the loaixn values that lstLoaiMaKH
        /// produces.
        /// </summary>
        public static string getLoaiXN(v_LoaiXN vLoaiXN)
        {
            switch (vLoaiXN)
            {
                case v_LoaiXN.Nhap_Ngoai_Dieu_Tri:
                    return "ndt";
                case v_LoaiXN.Nhap_khoa_phong:
                    return "nkp";
                case v_LoaiXN.Nhap_xuat_tro:
                    return "ntx";
                case v_LoaiXN.Nhap_Kho_ngoai_bh:
                    return "nkl";
                case v_LoaiXN.Nhap_tra_tu_truc:
                    return "ntt";
                case v_LoaiXN.Nhap_luu_so:
                    return "nls";
                case v_LoaiXN.Xuat_Ngoai_Dieu_Tri:
                    return "xnb";
                case v_LoaiXN.Nhap_kiem_ke:
                    return "nkt";
                case v_LoaiXN.Xuat_tra_tu_truc:
                    return "ttt";
                case v_LoaiXN.Xuat_tra_ncc:
                    return "tto";
                case v_LoaiXN.Xuat_ql:
                    return "xql";
                case v_LoaiXN.Xuat_tra_noi_tru:
                    return "xtt";
                case v_LoaiXN.Xuat_khoa_phong:
                    return "xkp";
                case v_LoaiXN.Xuat_xuat_tro:
                    return "xtx";
                case v_LoaiXN.Xuat_thu_hoi:
                    return "xth";
                case v_LoaiXN.Xuat_huy:
                    return "xhb";
                case v_LoaiXN.Xuat_kho_ngoai:
                    return "xkh";
                case v_LoaiXN.Xuat_bu_le:
                    return "xbl";
                case v_LoaiXN.Xuat_benh_vien_ngoai:
                    return "xbb0";
                case v_LoaiXN.Xuat_benh_vien_noi:
                    return "xbb1";
                case v_LoaiXN.Nhap_xnt_nlnb:
                    return "xnbxnb";
                case v_LoaiXN.Xuat_xnt_ql_ql:
                    return "xqlxql";
                case v_LoaiXN.Nhap_xnt_kl_kl:
                    return "nklnkl";
                case v_LoaiXN.Xuat_xnt_tt_tt:
                    return "xttxtt";
                case v_LoaiXN.Nhap_xnt_tt_tt:
                    return "nttntt";
                default:
                    return "";
            }
        }

        /// <summary>  
        /// Lấy loại xuất nhập BaoCaoXNT
        /// </summary>  
        public static string toLoaiXN(this v_LoaiXN vLoaiXN)
        {
            // Extension form of getLoaiXN, so callers can write value.toLoaiXN().
            return (getLoaiXN(vLoaiXN));
        }
        public static string toPGLoaiXN(this v_LoaiXN vLoaiXN)
        {
            // Passes the short code through toPgVAR for use in SQL text; an unmapped value passes
            // an empty string.
            return (toLoaiXN(vLoaiXN).toPgVAR());
        }

        /// <summary>
        /// Labels prefixed "XNT"; toVBCXNTForm parses them back. For example, BC_THKho_TaiKho gives
        /// "XNT Tổng hợp tại kho", which maps back to the same value.
        /// </summary>
        public static string DienGiaivBCXNTForm(v_BCXNTForm pvBCXNTForm)
        {
            switch (pvBCXNTForm)
            {
                case v_BCXNTForm.BC_XNT_Kho_TaiKho:
                    return "XNT Tại kho";
                case v_BCXNTForm.BC_Tu_Quan_Ly:
                    return "XNT Tủ trực quản lý";
                case v_BCXNTForm.BC_THKho_TaiKho:
                    return "XNT Tổng hợp tại kho";
                case v_BCXNTForm.BC_THKho_ToanBoKhoaDuoc:
                    return "XNT Tổng hợp toàn bộ Khoa dược";
                case v_BCXNTForm.BC_THKho_ToanBoNhaThuoc:
                    return "XNT Tổng hợp toàn bộ Nhà thuốc";
                case v_BCXNTForm.BC_THKho_ToanBoBenhVien:
                    return "XNT Tổng hợp toàn bộ bệnh viện";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Same forms with a "BC" prefix; toVBCForm is the inverse. The two label sets are not
        /// interchangeable when parsing.
        /// </summary>
        public static string DienGiaivBCForm(v_BCXNTForm pvBCXNTForm)
        {
            switch (pvBCXNTForm)
            {
                case v_BCXNTForm.BC_XNT_Kho_TaiKho:
                    return "BC Tại kho";
                case v_BCXNTForm.BC_Tu_Quan_Ly:
                    return "BC Tủ trực quản lý";
                case v_BCXNTForm.BC_THKho_TaiKho:
                    return "BC Tổng hợp tại kho";
                case v_BCXNTForm.BC_THKho_ToanBoKhoaDuoc:
                    return "BC Tổng hợp toàn bộ Khoa dược";
                case v_BCXNTForm.BC_THKho_ToanBoNhaThuoc:
                    return "BC Tổng hợp toàn bộ Nhà thuốc";
                case v_BCXNTForm.BC_THKho_ToanBoBenhVien:
                    return "BC Tổng hợp toàn bộ bệnh viện";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive. Any unknown text, including the "" that
        /// DienGiaivBCXNTForm returns for unlisted values, falls back to BC_XNT_Kho_TaiKho instead
        /// of failing.
        /// </summary>
        public static v_BCXNTForm toVBCXNTForm(string pDienGiai)
        {
            switch (pDienGiai)
            {
                case "XNT Tại kho":
                    return v_BCXNTForm.BC_XNT_Kho_TaiKho;
                case "XNT Tủ trực quản lý":
                    return v_BCXNTForm.BC_Tu_Quan_Ly;
                case "XNT Tổng hợp tại kho":
                    return v_BCXNTForm.BC_THKho_TaiKho;
                case "XNT Tổng hợp toàn bộ Khoa dược":
                    return v_BCXNTForm.BC_THKho_ToanBoKhoaDuoc;
                case "XNT Tổng hợp toàn bộ Nhà thuốc":
                    return v_BCXNTForm.BC_THKho_ToanBoNhaThuoc;
                case "XNT Tổng hợp toàn bộ bệnh viện":
                    return v_BCXNTForm.BC_THKho_ToanBoBenhVien;
                default:
                    return v_BCXNTForm.BC_XNT_Kho_TaiKho;
            }
        }

        /// <summary>
        /// Same fallback rule as toVBCXNTForm, applied to the "BC" labels.
        /// </summary>
        public static v_BCXNTForm toVBCForm(string pDienGiai)
        {
            switch (pDienGiai)
            {
                case "BC Tại kho":
                    return v_BCXNTForm.BC_XNT_Kho_TaiKho;
                case "BC Tủ trực quản lý":
                    return v_BCXNTForm.BC_Tu_Quan_Ly;
                case "BC Tổng hợp tại kho":
                    return v_BCXNTForm.BC_THKho_TaiKho;
                case "BC Tổng hợp toàn bộ Khoa dược":
                    return v_BCXNTForm.BC_THKho_ToanBoKhoaDuoc;
                case "BC Tổng hợp toàn bộ Nhà thuốc":
                    return v_BCXNTForm.BC_THKho_ToanBoNhaThuoc;
                case "BC Tổng hợp toàn bộ bệnh viện":
                    return v_BCXNTForm.BC_THKho_ToanBoBenhVien;
                default:
                    return v_BCXNTForm.BC_XNT_Kho_TaiKho;
            }
        }
        #endregion BaoCaoXNT

        #region dmkhocp
        public static List<PELBETOR.Entity.current.dmkhocp> lstDMKhoCP
        {
            get
            {
                try
                {
                    if (_lstDMKhoCP.IsNull())
                    {
                        var x = O.newOf<PELBETOR.Entity.current.dmkhocp>();
                        var strCmd = "";
                        // An empty alias leaves the column names unqualified, since only one table
                        // is read.
                        strCmd += "SELECT {0} FROM {1};".toVFormat(x.ListPropertyHaveGroupName().toJoinSQLSelect(""), x.OfTable());

                        _lstDMKhoCP = CmdPgSQL.GetDataTable(strCmd).ToList<PELBETOR.Entity.current.dmkhocp>();
                    }
                    return (_lstDMKhoCP);
                }
                catch (Exception ex)
                {
                    // Any failure in the query or mapping is rethrown with the
                    // dispensing-warehouse message added through AddString. _lstDMKhoCP stays
                    // null, so the next read retries.
                    throw ex.AddString("Lỗi lấy danh sách kho cấp phát.");
                }
            }
        }

        public static Dictionary<string, PELBETOR.Entity.current.dmkhocp> dicDMKhoCP
        {
            get
            {
                if (_dicDMKhoCP.IsNull() || _dicDMKhoCP.Count == 0)
                {
                    // ToDictionary throws if two dispensing warehouses share a khocp.
                    _dicDMKhoCP = lstDMKhoCP.ToDictionary(x => x.khocp, x => x);
                }
                return (_dicDMKhoCP);
            }
        }

        #endregion dmkhocp

        #region dmdonvi
        public static List<PELBETOR.Entity.current.dmdonvi> lstDMTuTruc
        {
            get
            {
                try
                {
                    if (_lstDMTuTruc.IsNull())
                    {
                        var x = O.newOf<PELBETOR.Entity.current.dmdonvi>();

                        var strCmd = "";
                        strCmd += " SELECT {0} ".toVFormat(x.ListPropertyHaveGroupName().toJoinSQLSelect(""));
                        strCmd += " FROM {0} ".toVFormat(x.OfTable());
                        // loaidv 3 selects the on-duty cabinet units; the same value marks the
                        // 'xtt' rows in lstLoaiMaKH.
                        strCmd += " WHERE loaidv = 3 ";

                        _lstDMTuTruc = CmdPgSQL.GetDataTable(strCmd).ToList<PELBETOR.Entity.current.dmdonvi>();
                    }
                    return (_lstDMTuTruc);
                }
                catch (Exception ex)
                {
                    throw ex.AddString("Lỗi lấy dữ liệu danh sách tủ trực.");
                }
            }
        }

        public static List<PELBETOR.Entity.current.dmdonvi> lstDMKhoaPhong
        {
            get
            {
                try
                {
                    if (_lstDMKhoaPhong.IsNull())
                    {
                        var x = O.newOf<PELBETOR.Entity.current.dmdonvi>();

                        var strCmd = "";
                        strCmd += " SELECT {0} ".toVFormat(x.ListPropertyHaveGroupName().toJoinSQLSelect(""));
                        strCmd += " FROM {0} ".toVFormat(x.OfTable());
                        // loaidv 1 selects departments, the units that lstLoaiMaKH also treats as
                        // 'xkp' customers.
                        strCmd += " WHERE loaidv = 1 ";
                        _lstDMKhoaPhong = CmdPgSQL.GetDataTable(strCmd).ToList<PELBETOR.Entity.current.dmdonvi>();
                    }
                    return (_lstDMKhoaPhong);
                }
                catch (Exception ex)
                {
                    throw ex.AddString("Lỗi lấy danh sách khoa phòng");
                }
            }
        }

        public static Dictionary<string, PELBETOR.Entity.current.dmdonvi> dicDMKhoaPhong
        {
            get
            {
                if (_dicDMKhoaPhong.IsNull() || _dicDMKhoaPhong.Count == 0)
                {
                    // Keyed by madv, so getTenDV can resolve only department codes, not on-duty
                    // cabinet codes.
                    _dicDMKhoaPhong = lstDMKhoaPhong.ToDictionary(x => x.madv, x => x);
                }
                return (_dicDMKhoaPhong);
            }
        }

        /// <summary>  
        /// Lấy tên đơn vị
        /// </summary>  
        /// <param name="maDVSTring">Mã đơn vị</param>  
        public static string getTenDV(string maDVSTring)
        {
            // The code is normalised with toVString before the lookup. An unknown code yields ""
            // rather than an exception.
            maDVSTring = maDVSTring.toVString();
            if (dicDMKhoaPhong.IsNotNull() && dicDMKhoaPhong.Count > 0 && dicDMKhoaPhong.ContainsKey(maDVSTring))
            {
                return (dicDMKhoaPhong[maDVSTring].tendv);
            }
            return ("");
        }

        /// <summary>
        /// Built once in code, not from the database. Keys use decimal so they compare directly
        /// with khoaduoc values read from the database.
        /// </summary>
        public static Dictionary<decimal, string> dicDV_KhoaDuoc
        {
            get
            {
                if (_dicDV_KhoaDuoc.IsNull())
                {
                    _dicDV_KhoaDuoc = new Dictionary<decimal, string>();
                    _dicDV_KhoaDuoc.Add(0, "Khoa");
                    _dicDV_KhoaDuoc.Add(1, "Khoa dược");
                    _dicDV_KhoaDuoc.Add(2, "Nhà thuốc");
                    _dicDV_KhoaDuoc.Add(3, "Khoa ngoại trú");
                    _dicDV_KhoaDuoc.Add(4, "Khoa nội trú");
                    _dicDV_KhoaDuoc.Add(5, "Khoa cận lâm sàng");
                    _dicDV_KhoaDuoc.Add(6, "Tài chánh");
                    _dicDV_KhoaDuoc.Add(7, "Ban giám đốc");
                    _dicDV_KhoaDuoc.Add(8, "Hành chánh");
                }
                return (_dicDV_KhoaDuoc);
            }
        }
        #endregion dmdonvi

        #region Loại mã khách hàng
        public static List<PELBETOR.Entity.HosMed.Reports.xuatnhapton.LoaiMaKH> lstLoaiMaKH
        {
            get
            {
                if (_lstLoaiMaKH.IsNull())
                {

                    var strCmd = "";
                    strCmd += " SELECT  DISTINCT ";
                    // Departments (loaidv 1) become 'xkp' rows with their own khoaduoc. On-duty
                    // cabinets (loaidv 3) become 'xtt' rows and take khoaduoc from the department
                    // whose madv equals their vietngan; with no such department, khoaduoc is NULL.
                    // DISTINCT applies only to this first branch.
                    strCmd += "         CASE WHEN dv.loaidv = 1 THEN 'xkp' ELSE 'xtt' END AS loaixn, dv.madv AS makh,   ";
                    strCmd += " \t\tCASE WHEN dv.loaidv = 1 THEN dv.khoaduoc ELSE dvtutruc.khoaduoc END AS khoaduoc ";
                    strCmd += " FROM current.dmdonvi AS dv ";
                    strCmd += " LEFT JOIN current.dmdonvi AS dvtutruc ON dvtutruc.loaidv = 1 ";
                    strCmd += "  ";
                    strCmd += "     AND dvtutruc.madv = dv.vietngan ";
                    strCmd += " WHERE dv.loaidv IN (1, 3) ";
                    strCmd += " UNION ALL ";
                    // Each dispensing warehouse with loai 2 appears twice, once as 'xql' and once
                    // as 'nkl' in the branch below. noitru 0 gives khoaduoc 3; any other value,
                    // including NULL, gives 4.
                    strCmd += " SELECT 'xql' AS loaixn, khocp.khocp AS makh, ";
                    strCmd += " \t\tCASE WHEN khocp.noitru = 0 THEN 3 ELSE 4 END AS khoaduoc ";
                    strCmd += " FROM current.dmkhocp AS khocp ";
                    strCmd += " WHERE khocp.loai = 2 ";
                    strCmd += " UNION ALL ";
                    strCmd += " SELECT 'nkl' AS loaixn, khocp.khocp AS makh, ";
                    strCmd += " \t\tCASE WHEN khocp.noitru = 0 THEN 3 ELSE 4 END AS khoaduoc ";
                    strCmd += " FROM current.dmkhocp AS khocp ";
                    strCmd += " WHERE khocp.loai = 2 ";
                    _lstLoaiMaKH = CmdPgSQL.GetDataTable(strCmd).ToList<PELBETOR.Entity.HosMed.Reports.xuatnhapton.LoaiMaKH>();
                    // Guarantees the three derived properties below can call Where without a null
                    // check.
                    if (_lstLoaiMaKH.IsNull()) _lstLoaiMaKH = new List<LoaiMaKH>();
                }
                return (_lstLoaiMaKH);
            }
        }
        public static string LoaiXN_MaKH_NgoaiTru
        {
            get
            {
                if (_LoaiXN_MaKH_NgoaiTru.IsNull())
                {
                    // Builds "loaixn+makh" tokens for khoaduoc 3. For example, rows (xkp, 12) and
                    // (xql, A3) give "xkp12,xqlA3". With no matching rows the result is "".
                    var lst = lstLoaiMaKH.Where(x => x.KhoaDuoc == 3).Select(x => x.LoaiXN + x.MaKH).ToList();
                    if (lst.Any()) _LoaiXN_MaKH_NgoaiTru = string.Join(",", lst);
                    else _LoaiXN_MaKH_NgoaiTru = "";
                }
                return (_LoaiXN_MaKH_NgoaiTru);
            }
        }
        public static string LoaiXN_MaKH_CanLamSang
        {
            get
            {
                if (_LoaiXN_MaKH_CanLamSang.IsNull())
                {
                    // Same token format, limited to khoaduoc 5.
                    var lst = lstLoaiMaKH.Where(x => x.KhoaDuoc == 5).Select(x => x.LoaiXN + x.MaKH).ToList();
                    if (lst.Any()) _LoaiXN_MaKH_CanLamSang = string.Join(",", lst);
                    else _LoaiXN_MaKH_CanLamSang = "";
                }
                return (_LoaiXN_MaKH_CanLamSang);
            }
        }
        public static string LoaiXN_MaKH_KhacCanLamSangVaLamSang
        {
            get
            {
                if (_LoaiXN_MaKH_KhacCanLamSangVaLamSang.IsNull())
                {
                    // Collects every row whose khoaduoc is not 3, 4 or 5, using the same
                    // comma-joined format.
                    var lst = lstLoaiMaKH.Where(x => x.KhoaDuoc != 3 && x.KhoaDuoc != 4 && x.KhoaDuoc != 5).Select(x => x.LoaiXN + x.MaKH).ToList();
                    if (lst.Any()) _LoaiXN_MaKH_KhacCanLamSangVaLamSang = string.Join(",", lst);
                    else _LoaiXN_MaKH_KhacCanLamSangVaLamSang = "";
                }
                return (_LoaiXN_MaKH_KhacCanLamSangVaLamSang);
            }
        }
        #endregion Loại mã khách hàng

        #region Tra cứu thuốc CNK - Hóa chất khoa dược

        /// <summary>  
        /// Có sử dụng màn hình tra cứu thuốc CNK ĐK - Hóa chất khoa dược
        /// </summary>  
        public static bool tkCNKBool
        {
            get
            {
                // Reads the parameter on every access, without caching, and is true only for an
                // exact string match.
                return HOSSytem.GetThamSo("mabvbh") == "92004";
            }
        }

        public static string prefixSoHDCNK
        {
            get
            {
                // Constant prefix, returned unchanged on every call.
                return ("CNKK");
            }
        }
        #endregion Tra cứu thuốc CNK - Hóa chất khoa dược

        #region dmthuoc.loai
        /// <summary>
        /// Same codes and texts as the NghienHT CASE in the drug query. A null or unknown code
        /// reaches default and returns string.Empty.
        /// </summary>
        public static string dg_nghienHT(string maloai)
        {
            switch (maloai)
            {
                case "N":
                    return "Nghiện";
                case "HT":
                    return "Hướng thần";
                case "TC":
                    return "Thuốc thành phẩm có chứa chất gây nghiện, hướng thần, tiền chất";
                default:
                    return string.Empty;
            }
        }
        #endregion dmthuoc.loai

        #region dmthuoc.noingoai
        public static string dg_noingoai(string noingoai)
        {
            // Anything that forceEqual does not treat as equal to "0" is labelled foreign.
            return noingoai.forceEqual("0") ? "[01] Thuốc nội" : "[02] Thuốc ngoại";
        }
        #endregion dmthuoc.noingoai

        #region dmkhoql
        private static List<PELBETOR.Entity.current.dmkhoql> m_LstDmKhoQL;
        public static List<PELBETOR.Entity.current.dmkhoql> LstDmKhoQL
        {
            get
            {
                // Loaded through findEntity.findList rather than a hand-written query, and cached
                // in the same null-check style.
                if (m_LstDmKhoQL.IsNull()) m_LstDmKhoQL = findEntity.findList<PELBETOR.Entity.current.dmkhoql>();
                return (m_LstDmKhoQL);
            }
        }
        public static string dg_tenkhoql(string khoql)
        {
            // newIfNull guards a null list, and FirstOrNew supplies a fresh object when no khoql
            // matches, so the label is still formatted. The search is linear on every call.
            var KhoQL = LstDmKhoQL.newIfNull().Where(x => x.khoql.forceEqual(khoql)).FirstOrNew();
            return ("[{0}] {1}".toVFormat(KhoQL.khoql, KhoQL.diengiai));
        }
        #endregion dmkhoql

        #region dmloaikhoql
        private static List<PELBETOR.Entity.current.dmloaikhoql> m_LstDmLoaiKhoQL;
        public static List<PELBETOR.Entity.current.dmloaikhoql> LstDmLoaiKhoQL
        {
            get
            {
                if (m_LstDmLoaiKhoQL.IsNull()) m_LstDmLoaiKhoQL = findEntity.findList<PELBETOR.Entity.current.dmloaikhoql>();
                return (m_LstDmLoaiKhoQL);
            }
        }
        public static string dg_tenkho(string kho)
        {
            // Same pattern as dg_tenkhoql, applied to the warehouse-type list, producing "[kho]
            // diengiai".
            var kLoaiKhoQL = LstDmLoaiKhoQL.newIfNull().Where(x => x.kho.forceEqual(kho)).FirstOrNew();
            return ("[{0}] {1}".toVFormat(kLoaiKhoQL.kho, kLoaiKhoQL.diengiai));
        }
        #endregion dmloaikhoql

        #region dmquocgia
        private static List<PELBETOR.Entity.current.dmquocgia> m_LstDmQuocGia;
        public static List<PELBETOR.Entity.current.dmquocgia> LstDmQuocGia
        {
            get
            {
                if (m_LstDmQuocGia.IsNull()) m_LstDmQuocGia = findEntity.findList<PELBETOR.Entity.current.dmquocgia>();
                return (m_LstDmQuocGia);
            }
        }
        public static string dg_tenquocgia(string maqg)
        {
            var kLoaiKhoQL = LstDmQuocGia.newIfNull().Where(x => x.maqg.forceEqual(maqg)).FirstOrNew();
            // Unlike the other dg_ helpers, this one returns only the country name, with no
            // "[code]" prefix.
            return (kLoaiKhoQL.tenqg);
        }
        #endregion dmquocgia

        #region dmnhomsp
        private static List<PELBETOR.Entity.current.dmnhomsp> m_LstDmNhomSP;
        public static List<PELBETOR.Entity.current.dmnhomsp> LstDmNhomSP
        {
            get
            {
                if (m_LstDmNhomSP.IsNull()) m_LstDmNhomSP = findEntity.findList<PELBETOR.Entity.current.dmnhomsp>();
                return (m_LstDmNhomSP);
            }
        }
        public static string dg_tennhomsp(string manhom)
        {
            var kLoaiKhoQL = LstDmNhomSP.newIfNull().Where(x => x.manhom.forceEqual(manhom)).FirstOrNew();
            // The group code here is used as stored, unlike the zero-padded code in the drug
            // query's TenNhom, so the two labels can differ for the same group.
            return ("[{0}] {1}".toVFormat(kLoaiKhoQL.manhom, kLoaiKhoQL.tennhom));
        }
        #endregion dmnhomsp
    }
}
