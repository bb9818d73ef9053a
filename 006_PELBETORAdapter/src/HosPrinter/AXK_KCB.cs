/*
 * Builds and runs a PostgreSQL query over current.pshdxn rows for the login's warehouse and report
 * period, then groups the result into three summary lists. xSQLKCB assembles the SQL text from a
 * print-status choice and two groups of checkbox-style flags. loadData runs that text, drops
 * repeated rows by oid, and fills lstData, lstSP, lstHD and lstSPTheoHD, which all stay null when
 * nothing comes back. The dmdonvi and dtUserIn properties load lookup data on first read and keep
 * it in private fields for the life of the instance. login must be set before xSQLKCB, loadData or
 * dtUserIn run, since they read its period and warehouse settings.
 */
#region USING



using System;


using System.Data;

using System.Linq;

using System.Data.OleDb;

using System.Reflection;

using System.Linq.Expressions;




using PELBETOR.Common;

using System.Windows.Forms;

using PELBETOR.SQLPg;

using PELBETOR.Entity;

using PELBETOR.Entity.Common;

using PELBETOR.Entity.HosPrinter;

using PELBETOR.Entity.HosPrinter.Reports.XK_KCB;

using System.Collections.Generic;

using PELBETOR.ClsPostgres;

using PELBETOR.Entity.current;

#endregion




namespace PELBETOR.Adapter.HosPrinter

{
    public class AXK_KCB

    {
        /// <summary>
        /// Each value selects a print-status filter in xSQLKCB: ChuaIn keeps dain 0, DaIn keeps 1,
        /// KhongLayThuoc keeps 2 or 3, TatCa adds no limit.
        /// </summary>
        public enum v_DaIn {
            ChuaIn, DaIn, KhongLayThuoc, TatCa
        }

        /// <summary>
        /// Returns the Vietnamese display label for each v_DaIn value; any other cast integer gets
        /// an empty string.
        /// </summary>
        public static string dg_v_DaIn(v_DaIn vDain)
        {
            switch (vDain)
            {
                case v_DaIn.ChuaIn: return "Chưa in";
                case v_DaIn.DaIn: return "Đã in";
                case v_DaIn.KhongLayThuoc: return "Không lấy thuốc";
                case v_DaIn.TatCa: return "Tất cả";
                default: return "";
            }
        }



        /// <summary>
        /// Supplies timeBC for the period condition and hosmedbc.makhocp for the khole filter, so
        /// both the main query and dtUserIn depend on it.
        /// </summary>
        public ELogin login = null;

        /// <summary>
        /// Serves only as the target of O2.OfName expressions, which yield chitiet property names
        /// used as SQL column aliases so ToList&lt;chitiet&gt; can map those columns.
        /// </summary>
        public chitiet echitiet = new chitiet();



        /// <summary>
        /// Rows from the last loadData, one per oid; null before loading, during a reload, or when
        /// the query returned no rows.
        /// </summary>
        public List<chitiet> lstData = null;

        /// <summary>
        /// Quantity totals per product and price, split by dtbhyt/bhyt category.
        /// </summary>
        public List<tonghopsp> lstSP = null;

        /// <summary>
        /// One entry per invoice key with its line total and its source rows.
        /// </summary>
        public List<tonghopsp> lstHD = null;

        /// <summary>
        /// Quantity totals per product within each invoice, each carrying the whole invoice total.
        /// </summary>
        public List<tonghopsp> lstSPTheoHD = null;



        #region "private - local"
        /// <summary>
        /// Caches for the two lookup properties; null until first read and never cleared, so later
        /// reads return the first result even if login's period changes.
        /// </summary>
        List<dmdonvi> m_dmdonvi = null;
        DataTable m_dtUserIn = null;
        #endregion


        public AXK_KCB(ELogin login)

        {

            this.login = login;
        }



        /// <summary>
        /// Returns SQL text only and does not run it. Within each flag group the chosen branches
        /// are ORed; if no flag in a group is set, that group adds AND (1=0) and the query returns
        /// no rows.
        /// </summary>
        public String xSQLKCB(v_DaIn vDain, string pUserIn, string pMadv, bool bNgoaiTru, bool bNoiTru, bool bBANgoaiTru, bool bToaKB, bool bToaMoTinhPhi, bool bToaMoKoTinhPhi)
        {

            try
            {
                // Every fragment starts with a space, so plain concatenation keeps tokens apart.
                string dr = "";

                dr += " SELECT  hd.oid, hd.mahh, hd.giaban, hd.giavat, hd.bhyt, hd.loaixn, ";

                dr += "         hd.soluong, CASE WHEN hd.loaixn IN ('xbb') THEN 'Xuất khám bệnh' ELSE 'Xuất bán lẻ' END AS tenloaixn, ";

                dr += "         dmthuoc.khoql, khoql.diengiai AS tenkhoql, dmthuoc.tenhh, dmthuoc.dvt, nhomsp.tennhom, ";

                dr += "         dmthuoc.kho,'[' || dmthuoc.kho||'] ' || loaikhoql.diengiai as diengiai, ";

                dr += "         dt.bhyt AS dtbhyt, dt.tendt, ";

                dr += "         hd.sohd, hd.mabn, hd.makh, hd.ngayhd, COALESCE(hd.dain,0) AS dain, ";

                dr += "         COALESCE(hd.kyhieu,'') AS kyhieu, COALESCE(hd.vat,0) AS vat, COALESCE(hd.loaitoa,0) AS loaitoa, ";

                dr += "         hd.userin AS userin, ";

                dr += "         hd.madv, ";

                // When mabn equals makh, name, address and birth date come from the chungtu *bl
                // columns; otherwise they come from dmbenhnhan.
                dr += "         CASE WHEN hd.mabn=hd.makh THEN ct.tenkhbl ELSE bn.holot||' '||bn.ten END AS hotenbn, ";

                dr += "         CASE WHEN hd.mabn=hd.makh THEN ct.diachibl ELSE bn.diachi END AS diachibn, ";

                dr += "         CASE WHEN hd.mabn=hd.makh THEN ct.ngaysinhbl ELSE bn.ngaysinh END AS ngaysinhbn, ";

                // chungtu kho '06' or '0601' marks the row as Toa Đông Y; all others, including
                // unmatched chungtu, get Toa Tây Y.
                dr += "         CASE WHEN ct.kho IN ('06','0601') THEN 'Toa Đông Y' ELSE 'Toa Tây Y' END as toadongy, ";

                // Aliases are taken from chitiet property names, so renaming those properties
                // renames the columns and the mapping still lines up.
                dr += "         ct.oid AS {0}, ".toVFormat(O2.OfName(echitiet, x => x.oid_chungtu));

                dr += "         tc.{0} AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.thuchi, x => x.soct), O2.OfName(echitiet, x => x.thuchi_soct));

                dr += "         tc.{0} AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.thuchi, x => x.thucthu), O2.OfName(echitiet, x => x.thuchi_thucthu));

                dr += "         tc.{0} AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.thuchi, x => x.nhathuoc), O2.OfName(echitiet, x => x.thuchi_nhathuoc));

                dr += "         tc.{0} AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.thuchi, x => x.khct_hddt), O2.OfName(echitiet, x => x.thuchi_khct_hddt));

                dr += "         tc.{0} AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.thuchi, x => x.quyen_hddt), O2.OfName(echitiet, x => x.thuchi_quyen_hddt));

                dr += "         tc.{0} AS {1}, ".toVFormat(O2.OfName(PELBETOR.Entity.currentObj.thuchi, x => x.sobl_hddt), O2.OfName(echitiet, x => x.thuchi_sobl_hddt));

                dr += "        dk.madvhd AS madvhd,";

                dr += "        dvhd.tendvhd AS tendvhd,";

                // Constant final column with no trailing comma, so every column line above can end
                // with a comma.
                dr += "         '' AS chuan_sql ";

                dr += " FROM current.pshdxn AS hd ";

                // COALESCE on both sides makes null and '' (or null and 0) match, so rows with
                // missing mabn, makh or tutruc still find their chungtu.
                dr += " LEFT JOIN current.chungtu AS ct ON ct.sohd = hd.sohd ";

                dr += "     AND COALESCE(ct.mabn,'') = COALESCE(hd.mabn,'') ";

                dr += "     AND COALESCE(ct.makh,'') = COALESCE(hd.makh,'') ";

                dr += "     AND COALESCE(ct.loaixn,'') = COALESCE(hd.loaixn,'') ";

                dr += "     AND ct.thangkt = hd.thangkt AND ct.namkt = hd.namkt  ";

                dr += "     AND COALESCE(ct.toatutruc,0) = COALESCE(hd.toatutruc,0) ";

                dr += "     AND COALESCE(ct.tutruc,'') = COALESCE(hd.tutruc,'') ";

                dr += " LEFT JOIN current.dmdoituong AS dt ON dt.madt = hd.madt ";

                dr += " LEFT JOIN current.dmthuoc AS dmthuoc ON dmthuoc.mahh = hd.mahh ";

                dr += " LEFT JOIN current.dmloaikhoql AS loaikhoql ON loaikhoql.kho = dmthuoc.kho ";

                dr += " LEFT JOIN current.dmkhoql AS khoql ON khoql.khoql = dmthuoc.khoql ";

                dr += " LEFT JOIN current.dmnhomsp AS nhomsp ON nhomsp.manhom = dmthuoc.manhom ";

                dr += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn = hd.mabn ";

                dr += " LEFT JOIN current.thuchi AS tc ON tc.mabn = hd.mabn AND tc.makb = hd.makh AND tc.soct = hd.soctvp ";

                // A patient with several psdangky rows for the same makb repeats the pshdxn row;
                // loadData later keeps only the first row per oid.
                dr += " LEFT JOIN current.psdangky AS dk ON dk.mabn=hd.mabn AND dk.makb=hd.makh ";

                dr += " LEFT JOIN current.dmdonvihd AS dvhd ON dvhd.madvhd=dk.madvhd ";

                dr += " WHERE COALESCE(hd.xoa,0) = 0 ";

                // Period condition built by login.timeBC from the date, month and year columns.
                dr += "     AND {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("hd.ngayhd", "hd.thangkt", "hd.namkt"));

                // Limits rows to the warehouse code in login.hosmedbc.makhocp.
                dr += "     AND hd.khole = {0} ".toVFormat(login.hosmedbc.makhocp.toPgVAR());

                dr += "     AND COALESCE(hd.toatutruc,0) = 0 ";

                dr += "     AND hd.loaixn IN ('xbb','xbl') ";

                // pUserIn and pMadv go whole to the helper, which produces the AND fragment placed
                // here.
                dr += "     {0} ".toVFormat(SQLPg.GenerateCommon.CreateSQLConditionInWithNotEmpty(" AND hd.userin ", pUserIn));

                dr += "     {0} ".toVFormat(SQLPg.GenerateCommon.CreateSQLConditionInWithNotEmpty(" AND hd.madv ", pMadv));

                // The status filter only constrains 'xbb' rows; 'xbl' rows pass through 1 = 1.
                // Example: KhongLayThuoc keeps xbb rows with dain 2 or 3 plus every xbl row.
                switch (vDain)
                {
                    case v_DaIn.ChuaIn: dr += " AND (CASE WHEN hd.loaixn IN ('xbb') THEN COALESCE(hd.dain,0) IN (0) ELSE 1 = 1 END) "; break;
                    case v_DaIn.DaIn: dr += " AND (CASE WHEN hd.loaixn IN ('xbb') THEN COALESCE(hd.dain,0) IN (1)  ELSE 1 = 1 END) "; break;
                    case v_DaIn.KhongLayThuoc: dr += " AND (CASE WHEN hd.loaixn IN ('xbb') THEN COALESCE(hd.dain,0) IN (2,3)  ELSE 1 = 1 END) "; break;
                    case v_DaIn.TatCa: dr += " AND 1 = 1 "; break;
                    default: break;
                }

                // xử lý BN ngoại trú, bán thuốc ngoài trú, BN nội trú //

                List<string> lstNgoaiNoi = new List<string>();

                // Branches split on noitru, vat and bant. Example: noitru 0, vat 1, bant 1 matches
                // only bNgoaiTru; noitru 0, vat 1, bant 0 matches only bBANgoaiTru; noitru 1 with
                // vat 1 matches none.
                if (bNgoaiTru) lstNgoaiNoi.Add("(COALESCE(hd.noitru,0)=0 AND (COALESCE(hd.vat,0)=0 OR COALESCE(hd.bant,0)=1) )");

                if (bNoiTru) lstNgoaiNoi.Add("(COALESCE(hd.noitru,0)=1 AND COALESCE(hd.vat,0)=0 )");

                if (bBANgoaiTru) lstNgoaiNoi.Add("(COALESCE(hd.noitru,0)=0 AND COALESCE(hd.vat,0)=1 AND COALESCE(hd.bant,0)=0 )");

                // With no flag set the query gets AND (1=0) and returns nothing rather than every
                // row.
                if (lstNgoaiNoi.Any())
                    dr += " AND ({0})".toVFormat(string.Join(" OR ", lstNgoaiNoi.Where(x => x.IsNotEmpty()).ToArray()));
                else
                    dr += " AND (1=0) ";


                // xử lý LOẠI TOA : KB , ĐT MỞ - KHÔNG TÍNH PHÍ , ĐT MỞ - TÍNH PHÍ  //

                List<string> lstToa = new List<string>();

                // kyhieu '' (or null) and 'TMN' belong to bToaKB; 'TVT' is split by loaitoa, with
                // 1 going to bToaMoKoTinhPhi and any other value to bToaMoTinhPhi; 'TMO' always
                // goes to bToaMoKoTinhPhi.
                if (bToaKB) lstToa.Add("(COALESCE(hd.kyhieu,'') IN ('','TMN'))");

                if (bToaMoTinhPhi) lstToa.Add("(COALESCE(hd.kyhieu,'')='TVT' AND COALESCE(hd.loaitoa,0)<>1)");

                if (bToaMoKoTinhPhi) lstToa.Add("((COALESCE(hd.kyhieu,'')='TVT' AND COALESCE(hd.loaitoa,0)=1)OR(COALESCE(hd.kyhieu,'')='TMO'))");

                if (lstToa.Any())
                    dr += " AND ({0})".toVFormat(string.Join(" OR ", lstToa.Where(x => x.IsNotEmpty()).ToArray()));
                else
                    dr += " AND (1=0) ";


                return dr;

            }

            catch (Exception ex)

            {

                // Rethrows wrapped with this method and every argument, so the failing filter set
                // shows in the error.
                throw ex.newException(new System.Diagnostics.StackTrace().GetFrame(0).GetMethod(), vDain, pUserIn, pMadv, bNgoaiTru, bNoiTru, bBANgoaiTru, bToaKB, bToaMoTinhPhi, bToaMoKoTinhPhi);

            }

        }



        public void loadData(v_DaIn vDain, string pUserIn, string pMadv, bool bNgoaiTru, bool bNoiTru, bool bBANgoaiTru, bool bToaKB, bool bToaMoTinhPhi, bool bToaMoKoTinhPhi)
        {

            try
            {
                #region### BƯỚC 1 : RESET CÁC GIÁ TRỊ MUỐN LOAD

                // Cleared first so a failed or empty load leaves no results from an earlier call.
                lstData = null;

                lstSP = null;

                lstHD = null;

                lstSPTheoHD = null;

                #endregion



                #region### BƯỚC 2 : LOAD CÁC GIÁ TRỊ NẾU CÓ
                // If the query returns no rows, the block is skipped and all four lists stay null.
                DataTable dt = CmdPgSQL.GetDataTable(xSQLKCB(vDain, pUserIn, pMadv, bNgoaiTru, bNoiTru, bBANgoaiTru, bToaKB, bToaMoTinhPhi, bToaMoKoTinhPhi));
                if (dt.IsRowCountGreater0())

                {

                    lstData = dt.ToList<chitiet>();

                    // Keeps the first row per oid, since the LEFT JOINs can repeat one pshdxn row.
                    lstData = lstData.GroupBy(x => x.oid).Select(x => x.First()).ToList();



                    // Groups by product, price and store fields and sums soluong by category.
                    // Example: rows of 3 with dtbhyt 1, bhyt 1 and 2 with dtbhyt 1, bhyt 0 give
                    // bhyt_sl 3 and thuphi_sl 2; dtbhyt 3 or 4 go to mienphi_sl or ksk_sl whatever
                    // bhyt is.
                    lstSP = lstData.GroupBy(x => new { x.mahh, x.tenhh, x.dvt, x.giaban, x.kho, x.diengiai, x.tennhom })

                             .Select(grp => new tonghopsp {

                                 dvt = grp.Key.dvt,

                                 giaban = grp.Key.giaban,

                                 mahh = grp.Key.mahh,

                                 tenhh = grp.Key.tenhh,

                                 kho = grp.Key.kho,

                                 diengiai = grp.Key.diengiai,

                                 tennhom = grp.Key.tennhom,

                                 bhyt_sl = grp.Where(x => x.dtbhyt.Equals(1.0m) && x.bhyt.Equals(1.0m)).Sum(x => x.soluong),

                                 treem_sl = grp.Where(x => x.dtbhyt.Equals(2.0m) && x.bhyt.Equals(1.0m)).Sum(x => x.soluong),

                                 mienphi_sl = grp.Where(x => x.dtbhyt.Equals(3.0m)).Sum(x => x.soluong),

                                 ksk_sl = grp.Where(x => x.dtbhyt.Equals(4.0m)).Sum(x => x.soluong),

                                 thuphi_sl = grp.Where(x => (x.dtbhyt == 0) || (x.bhyt == 0 && x.dtbhyt.IsBetweenEqual(1, 2))).Sum(x => x.soluong),

                             }).ToList();



                    // One entry per invoice and patient key; giaban here holds the line total,
                    // e.g. 2×5000 plus 1×12000 gives 22000. bhyt_sl is fixed at 1, so summing it
                    // over lstHD gives the number of groups. dtbhyt is in the key, so one invoice
                    // with mixed dtbhyt values yields several entries.
                    lstHD = lstData.GroupBy(x => new { x.sohd, x.mabn, x.makh, x.ngayhd, x.hotenbn, x.diachibn, x.ngaysinhbn, x.toadongy, x.tenloaixn, x.dtbhyt, x.thuchi_soct, x.thuchi_thucthu, x.thuchi_nhathuoc, x.thuchi_khct_hddt, x.thuchi_quyen_hddt, x.thuchi_sobl_hddt })

                            .Select(grp => new tonghopsp {

                                sohd = grp.Key.sohd,

                                mabn = grp.Key.mabn,

                                makh = grp.Key.makh,

                                ngayhd = grp.Key.ngayhd,

                                hotenbn = grp.Key.hotenbn,

                                diachibn = grp.Key.diachibn,

                                ngaysinhbn = grp.Key.ngaysinhbn,

                                toadongy = grp.Key.toadongy,

                                tenloaixn = grp.Key.tenloaixn,

                                dtbhyt = grp.Key.dtbhyt,

                                giaban = grp.Sum(x => x.soluong * x.giaban),

                                bhyt_sl = 1,

                                thuchi_soct = grp.Key.thuchi_soct,

                                thuchi_thucthu = grp.Key.thuchi_thucthu,

                                thuchi_nhathuoc = grp.Key.thuchi_nhathuoc,

                                thuchi_khct_hddt = grp.Key.thuchi_khct_hddt,

                                thuchi_quyen_hddt = grp.Key.thuchi_quyen_hddt,

                                thuchi_sobl_hddt = grp.Key.thuchi_sobl_hddt,

                                lstChiTiet = grp.ToList(),

                            }).ToList();



                    // Maps each invoice key, joined into one string, to its rows. lstSPTheoHD
                    // rebuilds the same string for its lookup, so the two formulas must change
                    // together.
                    var dicData = lstData.GroupBy(x => new { x.sohd, x.mabn, x.makh, x.ngayhd })

                                 .ToDictionary(x => x.Key.sohd + x.Key.mabn + x.Key.makh + x.Key.ngayhd.toStringChuan(), y => y.ToList<chitiet>());



                    lstSPTheoHD = lstData.GroupBy(x => new { x.mahh, x.tenhh, x.dvt, x.giaban, x.sohd, x.mabn, x.makh, x.ngayhd, x.hotenbn, x.diachibn, x.ngaysinhbn, x.kho, x.diengiai, x.tennhom })

                    .Select(grp => new tonghopsp {

                        dvt = grp.Key.dvt,

                        giaban = grp.Key.giaban,

                        mahh = grp.Key.mahh,

                        tenhh = grp.Key.tenhh,

                        sohd = grp.Key.sohd,

                        mabn = grp.Key.mabn,

                        makh = grp.Key.makh,

                        ngayhd = grp.Key.ngayhd,

                        hotenbn = grp.Key.hotenbn,

                        diachibn = grp.Key.diachibn,

                        ngaysinhbn = grp.Key.ngaysinhbn,

                        kho = grp.Key.kho,

                        diengiai = grp.Key.diengiai,

                        tennhom = grp.Key.tennhom,

                        thanhtien_theohd = dicData[grp.Key.sohd + grp.Key.mabn + grp.Key.makh + grp.Key.ngayhd.toStringChuan()].Sum(x => x.soluong * x.giaban),

                        bhyt_sl = grp.Where(x => x.dtbhyt.Equals(1.0m) && x.bhyt.Equals(1.0m)).Sum(x => x.soluong),

                        treem_sl = grp.Where(x => x.dtbhyt.Equals(2.0m) && x.bhyt.Equals(1.0m)).Sum(x => x.soluong),

                        mienphi_sl = grp.Where(x => x.dtbhyt.Equals(3.0m)).Sum(x => x.soluong),

                        ksk_sl = grp.Where(x => x.dtbhyt.Equals(4.0m)).Sum(x => x.soluong),

                        thuphi_sl = grp.Where(x => (x.dtbhyt == 0) || (x.bhyt == 0 && x.dtbhyt.IsBetweenEqual(1, 2))).Sum(x => x.soluong),

                    }).ToList();

                }

                #endregion

            }

            catch (Exception ex)
            {
                // Wraps the error with this method; unlike xSQLKCB, no arguments are attached.
                throw ex.newException(new System.Diagnostics.StackTrace().GetFrame(0).GetMethod());
            }

        }

        /// <summary>
        /// On first read, loads dmdonvi rows with loaidv 1, dieutri '1' (via current.isnull) and
        /// khoaduoc 3 or 4, then caches them; loadData does not reload them.
        /// </summary>
        public List<dmdonvi> dmdonvi
        {
            get
            {
                if (m_dmdonvi.IsNull())
                {
                    var dr = " ";
                    dr += " select *  from current.dmdonvi ";
                    dr += " where loaidv = 1 ";
                    dr += "   and current.isnull(dieutri,'0') = '1' ";
                    dr += "   and khoaduoc IN (3,4) ";
                    dr += " ";
                    m_dmdonvi = CmdPgSQL.GetDataTable(dr).ToList<dmdonvi>();
                }
                return m_dmdonvi;
            }
        }

        /// <summary>
        /// On first read, lists distinct non-empty chungtu.userin values in the report period,
        /// matched case-insensitively to dmnhanvien for a full name, then caches the table. An
        /// empty date column name is passed, so only month and year bound the period.
        /// </summary>
        public DataTable dtUserIn
        {
            get
            {
                if (m_dtUserIn.IsNull())
                {
                    var dr = " ";
                    dr += " SELECT  DISTINCT ct.userin as taikhoan, (nv.holot||' '||nv.ten) as hoten ";
                    dr += " FROM      current.chungtu as ct ";
                    dr += " LEFT JOIN current.dmnhanvien AS nv ON UPPER(ct.userin) = UPPER(nv.taikhoan) ";
                    dr += " WHERE   COALESCE(ct.userin,'')<>'' ";
                    dr += "     AND {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("", "ct.thangkt", "ct.namkt"));
                    dr += " ORDER BY taikhoan ";
                    m_dtUserIn = CmdPgSQL.GetDataTable(dr);
                }
                return m_dtUserIn;
            }
        }
    }

}
