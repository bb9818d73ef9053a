/*
 * Finds hospital records whose insurance data looks inconsistent: three queries pick out insured
 * outpatient exam charges, registrations with secondary ICD codes, and service-catalogue child
 * rows whose BYT code differs from their parent's. Each load method runs its query and leaves the
 * suspect rows in public list properties. The login passed to the constructor supplies the
 * reporting-period filter for the first two queries. loadSaiMaICDPhu first makes sure the database
 * function chuanhoa_icd_4210 exists, because xSQLMaICDPhu calls it. The ICD catalogue in dmicd is
 * read once and then reused by the secondary-code check.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity;
using current = PELBETOR.Entity.current;
using PELBETOR.Entity.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
namespace PELBETOR.Adapter.HosAdmin
{
    public class AFixXml
    {
        /// <summary>
        /// The ICD catalogue (codes and Vietnamese names) is queried on first access and cached in
        /// m_dmicd; later reads return the same list without reloading.
        /// </summary>
        public List<current.dmicd> dmicd
        {
            get
            {
                if (m_dmicd.IsNull())
                {
                    string sqlSelect = "SELECT maicd,tenviet FROM " + currentObj.dmicd.OfTable();
                    using (DataTable dt = sqlSelect.GetDataTable())
                    {
                        m_dmicd = dt.ToListByNewtonJson<current.dmicd>();
                    }
                }
                return m_dmicd;
            }
        }

        public ELogin login = null;
        public Entity.HosAdmin.EFixXml.fix_tile_congkham congkham = new Entity.HosAdmin.EFixXml.fix_tile_congkham();
        public Entity.HosAdmin.EFixXml.fix_psdangky_maicdp maicdp = new Entity.HosAdmin.EFixXml.fix_psdangky_maicdp();
        /// <summary>
        /// macls_byt supplies property names, through OfName, for the column aliases in
        /// xSQLMaCLS_BYT, so the selected columns line up with the entity that loadSQLMaCLS_BYT
        /// maps rows into.
        /// </summary>
        public Entity.HosAdmin.EFixXml.fix_dmcls_macls_byt macls_byt = new Entity.HosAdmin.EFixXml.fix_dmcls_macls_byt();
        List<current.dmicd> m_dmicd = null;
        public AFixXml(ELogin login)
        {
            this.login = login;
        }
        /// <summary>
        /// Returns SQL text only; it does not run the query. The query selects orders that are not
        /// deleted, outpatient (noitru = 0) and insured (bhyt = 1), for patient types with bhyt 1
        /// or 2 and services whose catalogue store is 'KB'.
        /// </summary>
        public string xSQLCongKham()
        {
            try
            {
                string vsql = "";
                vsql += " SELECT  cd.mabn, cd.makb, cd.madv, cd.maphong, cd.macls, cd.ngaykcb, ";
                vsql += "         cd.giabh, cd.tile, cd.giabhdm, ";
                vsql += "         '' AS chuan_sql ";
                vsql += " FROM    current.chidinhcls AS cd ";
                vsql += " INNER JOIN current.dmdoituong AS dt ON dt.madt = cd.madt AND dt.bhyt IN (1,2) ";
                vsql += " INNER JOIN current.dmcls AS cls ON cls.macls = cd.macls AND UPPER(cls.kho) = 'KB'";
                vsql += " WHERE   cd.xoa = 0 ";
                vsql += "     AND cd.noitru = 0 ";
                vsql += "     AND cd.bhyt = 1  ";
                // The period condition comes from login.timeBC, given the date column and the
                // month and year columns; a null login fails here and is rethrown through the
                // catch below.
                vsql += $"     AND {login.timeBC.xCreateConditionLoaiBC("cd.ngaykcb", "cd.thangkt", "cd.namkt")} ";
                vsql += " ";
                return vsql;
            }
            catch (Exception ex)
            {
                // The exception is rethrown wrapped with the current method, taken from a new
                // StackFrame, so the caller can see which builder failed.
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Selects registrations that are not deleted and have both a main and a secondary ICD,
        /// returning the stored secondary list beside its normalized form from chuanhoa_icd_4210.
        /// </summary>
        public string xSQLMaICDPhu()
        {
            try
            {
                string vsql = "";
                vsql += " SELECT  dk.mabn, dk.makb, dk.ngaydk, dk.ngayinphieu, dk.maicd, dk.kqcdoan, dk.maicdp, ";
                vsql += "         current.chuanhoa_icd_4210(dk.maicdp) AS maicdp_dung, ";
                vsql += "         '' AS chuan_sql ";
                vsql += " FROM    current.psdangky AS dk ";
                vsql += " INNER JOIN current.dmdoituong AS dt ON dt.madt = dk.madt AND dt.bhyt IN (1,2) ";
                vsql += " WHERE   dk.xoa = 0 ";
                vsql += "     AND COALESCE(dk.maicd,'') <> ''";
                vsql += "     AND COALESCE(dk.maicdp,'') <> ''";
                vsql += $"     AND {login.timeBC.xCreateConditionLoaiBC("dk.ngaydk", "dk.thangkt", "dk.namkt")} ";
                vsql += " ";
                return vsql;
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Self-joins dmcls, linking each child (con) to its parent (cha) through macha. It keeps
        /// children with laybo = 1 and a zero total price whose BYT code differs from the parent's.
        /// COALESCE makes null and empty compare equal, so a null child code under an empty parent
        /// code is not returned.
        /// </summary>
        public string xSQLMaCLS_BYT()
        {
            try
            {
                string vsql = "";
                // Column names come from OfName over entity properties, so renaming a property
                // changes the generated SQL.
                vsql += $" SELECT  con.{currentObj.dmcls.OfName(x => x.macls)} AS {macls_byt.OfName(x => x.macls)}, ";
                vsql += $"         con.{currentObj.dmcls.OfName(x => x.macha)} AS {macls_byt.OfName(x => x.macha)}, ";
                vsql += $"         con.{currentObj.dmcls.OfName(x => x.tencls)} AS {macls_byt.OfName(x => x.tencls)}, ";
                vsql += $"         con.{currentObj.dmcls.OfName(x => x.macls_byt)} AS {macls_byt.OfName(x => x.macls_byt)}, ";
                vsql += $"         cha.{currentObj.dmcls.OfName(x => x.macls)} AS {macls_byt.OfName(x => x.macls_cha)}, ";
                vsql += $"         cha.{currentObj.dmcls.OfName(x => x.tencls)} AS {macls_byt.OfName(x => x.tencls_cha)}, ";
                vsql += $"         cha.{currentObj.dmcls.OfName(x => x.macls_byt)} AS {macls_byt.OfName(x => x.macls_byt_cha)}, ";
                vsql += "     '' AS chuan_sql ";
                vsql += " FROM    current.dmcls AS con ";
                vsql += " INNER JOIN current.dmcls AS cha ";
                vsql += "     ON cha.macls = con.macha ";
                vsql += " WHERE   con.laybo = 1 AND(con.giadan + con.giabh) = 0 ";
                vsql += "     AND COALESCE(con.macls_byt,'') <> COALESCE(cha.macls_byt,'') ";
                return vsql;
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }

        public List<Entity.HosAdmin.EFixXml.fix_tile_congkham> lstData { get; set; }
        public List<Entity.HosAdmin.EFixXml.fix_tile_congkham> lstSaiCK { get; set; }
        /// <summary>
        /// Both lists are reset before loading. When the query returns no rows, lstSaiCK stays null
        /// rather than becoming empty.
        /// </summary>
        public void loadCongKham()
        {
            try
            {
                lstData = null;
                lstSaiCK = null;
                DataTable dt = xSQLCongKham().GetDataTable();
                lstData = dt.ToList<Entity.HosAdmin.EFixXml.fix_tile_congkham>();

                if (lstData.IsNotNull() && lstData.Count > 0)
                {
                    lstSaiCK = new List<Entity.HosAdmin.EFixXml.fix_tile_congkham>();
                    // Grouping by makb treats each visit as a unit. If any line in a visit fails
                    // the price check, every line of that visit is reported.
                    lstData.GroupBy(x => x.makb).ForEachIfNotNull(grp =>
                    {
                        // The expected price is tile percent of giabhdm: tile 50 and giabhdm
                        // 100000 give 50000, so giabh 100000 is a mismatch. The comparison is
                        // exact on decimals. A visit with a single exam line is never reported.
                        if (grp.Count() > 1 && grp.Where(x => x.giabh != (x.tile * 0.01.toDecimal() * x.giabhdm)).Any())
                            lstSaiCK.forceAddRange(grp.ToList());
                    });

                    // The result is sorted by visit and then by exam date, so the lines of each
                    // visit sit together in order.
                    lstSaiCK = lstSaiCK.OrderBy(x => x.makb).ThenBy(x => x.ngaykcb).ToList();
                }
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }

        public void analyzeData(List<Entity.HosAdmin.EFixXml.fix_tile_congkham> lstData)
        {
            if (lstData.IsNotNull() && lstData.Count > 0)
            {

            }
        }

        public List<Entity.HosAdmin.EFixXml.fix_psdangky_maicdp> lstMaICDPhu { get; set; }
        public List<Entity.HosAdmin.EFixXml.fix_psdangky_maicdp> lstMaICDPhu_Sai { get; set; }
        public void loadSaiMaICDPhu()
        {
            try
            {
                #region Kiểm tra hàm chuanhoa_icd_4210
                ClsDBStruc.Check(typeof(current.upstruc));
                // Whether the function below is created depends on this upstruc row: when
                // GetString returns an empty string, the CREATE OR REPLACE runs.
                string sqlTest = "SELECT id FROM current.upstruc WHERE id = '1eYhcViTtWSOFybMJ-0CHpPzXUz_LYVuK'";
                string idUpstruc = sqlTest.GetString();
                if (idUpstruc == "")
                {
                    string sqlAdd = "";
                    // The function turns '/' into ';', splits on ';', trims each piece, keeps each
                    // distinct piece once, joins them with ';', strips ';' from both ends and
                    // collapses ';;'. For example, 'J20; J20/K29' becomes J20 and K29 joined by
                    // ';'.
                    sqlAdd += " CREATE OR REPLACE FUNCTION current.chuanhoa_icd_4210( ";
                    sqlAdd += "   text ";
                    sqlAdd += " ) ";
                    sqlAdd += " RETURNS text AS ";
                    sqlAdd += " $body$ ";
                    sqlAdd += " SELECT REPLACE(trim(trim(array_to_string(ARRAY(SELECT DISTINCT trim(REPLACE(x, ';', '')) FROM ";
                    sqlAdd += " unnest(string_to_array(replace($1, '/', ';'), ';')) x), ';')), ';'), ';;', ';') ";
                    sqlAdd += " $body$ ";
                    sqlAdd += " LANGUAGE 'sql' ";
                    sqlAdd += " VOLATILE ";
                    sqlAdd += " CALLED ON NULL INPUT ";
                    sqlAdd += " SECURITY INVOKER ";
                    sqlAdd += " COST 100; ";
                    sqlAdd.ExecuteSQL(null);
                }
                #endregion

                lstMaICDPhu = null;
                // Unlike the other loaders, the wrong-code list starts empty, so it is never null
                // after a successful call.
                lstMaICDPhu_Sai = new List<Entity.HosAdmin.EFixXml.fix_psdangky_maicdp>();
                DataTable dt = xSQLMaICDPhu().GetDataTable();
                lstMaICDPhu = dt.ToList<Entity.HosAdmin.EFixXml.fix_psdangky_maicdp>();
                if (lstMaICDPhu.IsNotNull() && lstMaICDPhu.Count > 0)
                {
                    // The first rule flags rows where normalization changed the length, for
                    // example 'J20;J20' (7 characters) becoming 'J20' (3). A change that keeps the
                    // length, such as '/' turning into ';', is not flagged.
                    var listMaicdp = lstMaICDPhu.Where(x => x.maicdp.IsNotEmpty() && x.maicdp_dung.IsNotEmpty() && x.maicdp.Length != x.maicdp_dung.Length);
                    // This rule is enumerated before the second one because CheckMaicdp4210NeedFix
                    // overwrites maicdp_dung, which this rule reads.
                    if (listMaicdp.IsNotNullAndAny())
                        lstMaICDPhu_Sai.forceAddRange(listMaicdp);

                    // A row that matches both rules is added twice to lstMaICDPhu_Sai.
                    var listMaicdp4210 = lstMaICDPhu.Where(x => x.maicdp.IsNotEmpty() && CheckMaicdp4210NeedFix(x));
                    if (listMaicdp4210.IsNotNullAndAny())
                        lstMaICDPhu_Sai.forceAddRange(listMaicdp4210);
                }
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }

        public List<Entity.HosAdmin.EFixXml.fix_dmcls_macls_byt> lstMaCLS_BYT_Sai { get; set; }
        /// <summary>
        /// No filtering happens in memory: every row the query returns counts as wrong.
        /// </summary>
        public void loadSQLMaCLS_BYT()
        {
            try
            {
                lstMaCLS_BYT_Sai = null;
                DataTable dt = xSQLMaCLS_BYT().GetDataTable();
                lstMaCLS_BYT_Sai = dt.ToList<Entity.HosAdmin.EFixXml.fix_dmcls_macls_byt>();
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
        #region Extension Method
        /// <summary>
        /// Splits the secondary codes on ';' and flags the row when a piece holds more than one
        /// letter. For example, 'J20K29' has J and K, so it is flagged, while 'J20' is not. The row
        /// is also flagged when some piece is non-empty and some piece equals a maicd in dmicd,
        /// which triggers the catalogue load. A flagged row gets maicd_dung rebuilt from codes
        /// gathered across three tables, so the argument is changed in place.
        /// </summary>
        private bool CheckMaicdp4210NeedFix(Entity.HosAdmin.EFixXml.fix_psdangky_maicdp fix_psdangky_maicdp)
        {
            if (fix_psdangky_maicdp.maicdp.IsEmpty()) return false;

            var splitIcdP = $"{fix_psdangky_maicdp.maicdp.toVString()};".split(";").ToList();
            if (splitIcdP.IsNotNullAndAny())
            {
                bool bNeedFix = false;
                // Xem có phân cách nào không đúng là các ICD 4 ký tự
                if (splitIcdP.Where(x => x.Where(y => Char.IsLetter(y)).Count() > 1).Any())
                    bNeedFix = true;

                var icdIsDmicd = splitIcdP.Where(x => x.IsNotEmpty() && splitIcdP.Where(y => dmicd.Where(z => z.maicd == y).Any()).Any());
                if (icdIsDmicd.IsNotNullAndAny())
                    bNeedFix = true;
                if (bNeedFix)
                {
                    List<string> lstTableCheck = new List<string>() { "current.khambenh", "current.chidinhcls", "current.chungtu" };
                    // Lấy allMaicd trong các bảng để so sánh
                    string allMaicd = "";
                    // Doubling single quotes stops a code that contains an apostrophe from ending
                    // the SQL literal early; a null code becomes an empty string.
                    string mabnSql = (fix_psdangky_maicdp.mabn ?? "").Replace("'", "''");
                    string makbSql = (fix_psdangky_maicdp.makb ?? "").Replace("'", "''");
                    lstTableCheck.ForEach(table =>
                    {
                        string sqlGetAllMaicdp = "";
                        sqlGetAllMaicdp += " SELECT current.sumtext(';' || COALESCE(maicd, '') || ';' || COALESCE(maicdp, '') || ';') ";
                        sqlGetAllMaicdp += $" FROM {table}";
                        sqlGetAllMaicdp += $" WHERE COALESCE(xoa,0)=0 AND mabn='{mabnSql}'";
                        // chungtu stores the visit code in makh rather than makb.
                        if (table == "current.chungtu")
                            sqlGetAllMaicdp += $" AND makh='{makbSql}' ";
                        else
                            sqlGetAllMaicdp += $" AND makb='{makbSql}' ";
                        // Each table's aggregated result is prefixed with ';'. allMaicd therefore
                        // concatenates all three tables' codes, possibly with empty pieces and
                        // duplicates, before being passed with the main maicd to
                        // JoinChinhVaPhuOfKqcdoanOrMaicd.
                        allMaicd += $";{sqlGetAllMaicdp.GetString()}";
                    });
                    fix_psdangky_maicdp.maicdp_dung = Adapter.Common.HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd(allMaicd, "", fix_psdangky_maicdp.maicd);
                    return bNeedFix;
                }
            }
            return false;
        }
        #endregion
    }
}
