/*
 * Loads lookup data from PostgreSQL and fills an ELogin with report-header, machine-configuration
 * and working-date values. The catalog properties read their table on first access and keep the
 * result in a static field, so later reads return the same cached object. Nothing in this class
 * clears these caches, so database changes after the first read are not seen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using PELBETOR.Adapter.HosLicense;
using PELBETOR.Common;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Common.Gas;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity;
using System.Diagnostics;
using PELBETOR.Adapter.Common;


namespace PELBETOR.Adapter.Static
{
    public static class StaticHos
    {
        static Dictionary<string, dmthuoc> m_dicdmthuoc;
        static Dictionary<string, dmquocgia> m_dicdmquocgia;
        static List<dmthuoc> m_dmthuoc;
        static List<dmbyt_tt04_2017> m_lstTT04;

        #region gl
        /// <summary>
        /// Builds a SELECT from a new T instance, runs it and converts the rows to List&lt;T&gt;,
        /// so T must map to a table.
        /// </summary>
        public static List<T> getList<T>()
        {
            T entity = O.newOf<T>();
            return CmdPgSQL.GetDataTable(CmdSQL.getCMDSELECT(entity)).ToList(entity).CastToModel<List<T>>();
        }

        public static void setHosBC(ref ELogin login)
        {
            // timeBC is created here because xDateSYS is written into it below.
            if (login.timeBC.IsNull())
                login.timeBC = new ETimeBC();

            login.hosbc.tensyt = LicSupport.TenSYT;
            login.hosbc.tenbv = LicSupport.TenBV;
            login.hosbc.diachi = LicSupport.DiaChi;
            login.hosbc.dienthoai = LicSupport.DienThoai;
            login.hosbc.email = LicSupport.Email;
            login.hosbc.website = LicSupport.Website;
            login.hosbc.sofax = LicSupport.SoFax;
            login.hosbc.msthue = LicSupport.MSThue;
            login.hosbc.sys_diaphuong = HOSSytem.GetThamSo("diaphuong");
            login.hosbc.sys_tentinh = HOSSytem.GetThamSo("tentinh");
            login.hosbc.sys_tenhuyen = HOSSytem.GetThamSo("tenhuyen");

            login.timeBC.xDateSYS = CmdPgSQL.DATESYS;

            // The unit name is looked up only when it is still empty, so a value set earlier is
            // kept.
            if (login.hosmedbc.tendv.IsEmpty())
            {
                List<cauhinhmay> lstCauhinhmay = CmdPgSQL.GetDataTable("SELECT * FROM {0} WHERE {1} = {2}".toVFormat(
                O.OfTable(currentObj.cauhinhmay), O.OfCol(() => currentObj.cauhinhmay.tenmayw),
                ClsAppRun.tenMayWindow.toPgVAR())).ToList<cauhinhmay>();
                if (lstCauhinhmay.IsNotNull() && lstCauhinhmay.Count > 0)
                {
                    // Rows come from this Windows machine name and are kept only when their module
                    // appears in the running executable's name. FirstOrNew gives an empty
                    // fallback, so no match yields that fallback's tendv.
                    login.hosmedbc.tendv = lstCauhinhmay.Where(x => ClsAppRun.nameExeRunning.forceContains(x.module)).FirstOrNew().tendv;
                }
            }

            List<dmkhocp> lstKhocp = CmdPgSQL.GetDataTable("SELECT * FROM {0} WHERE {1} = {2} ".toVFormat(
                O.OfTable(currentObj.dmkhocp), O.OfCol(() => currentObj.dmkhocp.khocp),
                login.hosmedbc.makhocp.toPgVAR())).ToList<dmkhocp>();
            // tenkhocp stays unchanged when no dmkhocp row matches makhocp.
            if (lstKhocp.IsNotNull() && lstKhocp.Count > 0)
                login.hosmedbc.tenkhocp = lstKhocp.FirstOrNew().diengiai;

            // Reads the full name ("holot ten") only when an account is set and no name is known;
            // the account comparison ignores case.
            if (login.taikhoanlv.IsNotEmpty() && login.hotenlv.IsEmpty())
                {
                    login.hotenlv = CmdPgSQL.GetString("SELECT holot||' '||ten FROM current.dmnhanvien WHERE UPPER(taikhoan)=UPPER({0})".toVFormat(login.taikhoanlv.toPgVAR()));
                }

        }
        public static void setCauHinhMay(ref ELogin login)
        {
            cauhinhmay m_cauhinhmay = new cauhinhmay() { tenmayw = ClsAppRun.tenMayWindow};
            // Looks up cauhinhmay rows whose tenmayw equals this machine's Windows name.
            List<cauhinhmay> lstCauhinhmay = findEntity.findListBy(m_cauhinhmay, v_Compare.OrEqualTo, v_Datetime.None,
                O2.OfParaName(m_cauhinhmay, (x => new { x.tenmayw })));
            if (lstCauhinhmay.IsNotNull() && lstCauhinhmay.Count > 0)
            {
                var v = lstCauhinhmay.Where(x => ClsAppRun.nameExeRunning.forceContains(x.module));
                if(v.Any())
                    login.cauhinhmay = v.First();
            }
            // Ensures callers never receive a null cauhinhmay, even when no row matches.
            if(login.cauhinhmay.IsNull())
                login.cauhinhmay = new cauhinhmay();

        }
        #endregion

        #region only dmthuoc
        public static Dictionary<string, dmthuoc> dicdmthuoc
        {
            get
            {
                if (m_dicdmthuoc.IsNull())
                {
                    List<dmthuoc> lstThuoc = Common.findEntity.findList<dmthuoc>();
                    // Keyed by mahh; a duplicate or null mahh makes ToDictionary throw, and the
                    // cache then stays null.
                    m_dicdmthuoc = lstThuoc.ToDictionary(x => x.mahh, x => x);
                }
                return m_dicdmthuoc;
            }
        }
        #endregion

        #region only dmquocgia
        public static Dictionary<string, dmquocgia> dicdmquocgia
        {
            get
            {
                if (m_dicdmquocgia.IsNull())
                {
                    List<dmquocgia> lstQuocGia = Common.findEntity.findList<dmquocgia>();
                    // Keyed by maqg; a duplicate or null maqg makes ToDictionary throw in the same
                    // way.
                    m_dicdmquocgia = lstQuocGia.ToDictionary(x => x.maqg, x => x);
                }
                return m_dicdmquocgia;
            }
        }
        #endregion

        #region only dmthuoc
        public static List<dmthuoc> dmthuoc
        {
            get
            {
                // Cached apart from dicdmthuoc, so the drug catalog is read once for each of these
                // two properties.
                if (m_dmthuoc.IsNull())
                    m_dmthuoc = Common.findEntity.findList<dmthuoc>();
                return m_dmthuoc;
            }
        }
        #endregion

        #region load dmbyt_tt04_2017
        public static List<dmbyt_tt04_2017> MedicalSupplies2017
        {
            get
            {
                if (m_lstTT04.IsNull())
                    m_lstTT04 = Common.findEntity.findList<dmbyt_tt04_2017>();
                return m_lstTT04;
            }
        }
        #endregion

        #region setTimeBCByMaxNgayLV
        /// <summary>
        /// The newest ngaylv row sets the working date, month and year on the login; a null login
        /// is replaced through ref.
        /// </summary>
        public static void setTimeBCByMaxNgayLV(ref ELogin login)
        {
            try
            {
                if (login.IsNull())
                    login = new ELogin();

                DataRow tt = CmdPgSQL.getFirstRow("SELECT * FROM current.ngaylv ORDER BY ngay DESC LIMIT 1;");
                if (tt.IsNotNull())
                {
                    ngaylv itemSys = tt.ToNewEntity<ngaylv>(); //gán giá trị lại cho login
                    if (login.timeBC.IsNull())
                        login.timeBC = new ETimeBC();

                    // The working account is cleared whenever a ngaylv row is found.
                    login.taikhoanlv = "";
                    login.ngaylv = itemSys.ngay;
                    // thang is expected in "MM/yyyy" form: the part before the slash becomes
                    // thanglv and the part after becomes namlv.
                    login.thanglv = itemSys.thang.split("/")[0];
                    login.namlv = itemSys.thang.split("/")[1];
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a thang value with no slash, is passed to LogException
                // and its result is thrown.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }
        #endregion
    }
}
