/*
 * Manages which ICD diagnosis codes are configured for each CLS item, stored as (macls, maicd)
 * pairs in the cauhinh_cls_icd table. loadDMCls reads the qualifying CLS catalogue and adds
 * warehouse and type names to each item from the cached dmkhocls and dmloaicls lists. For a chosen
 * item, loadCauHinhIcd returns its configured codes joined to the ICD catalogue's tenviet column.
 * addIcd and delIcd rewrite pairs in one batched SQL call each, and lstDMICD supplies the full ICD
 * catalogue to pick from. Failures are rethrown through newException with the calling method
 * attached.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using dmcls = PELBETOR.Entity.HosAdmin.EClsTheoIcd.dmcls;
using dmicd = PELBETOR.Entity.HosAdmin.EClsTheoIcd.dmicd;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace PELBETOR.Adapter.HosAdmin
{
    public class AClsTheoICD
    {
        /// <summary>
        /// Inside this class the instance only serves as a source of table and column names for
        /// O.OfTable and O.OfCol; its field values never reach a query.
        /// </summary>
        public cauhinh_cls_icd cauhinh_cls_icd { get; set; }
        public dmcls Edmcls { get; set; }
        public dmicd Edmicd { get; set; }
        public ELogin login = null;
        public AClsTheoICD(ELogin login)
        {
            this.login = login;
            cauhinh_cls_icd = new cauhinh_cls_icd();
            Edmcls = new dmcls();
            Edmicd = new dmicd();
            // The mapping type goes through ClsDBStruc.Check and CreateOidTable here, before any
            // query in this class reads or writes the table.
            ClsDBStruc.Check(typeof(cauhinh_cls_icd));
            ClsDBStruc.CreateOidTable(cauhinh_cls_icd);
        }
        #region Create SQL Command
        /// <summary>
        /// Builds the query behind loadCauHinhIcd. It inner joins the mappings to the ICD catalogue
        /// on maicd, so a mapping whose code is missing from the catalogue is not returned.
        /// </summary>
        public String xSQLDMICD(String macls)
        {
            try
            {
                String sql = "";
                sql += " SELECT  cauhinh.{0}, cauhinh.{1}, ".toVFormat(O.OfCol(() => cauhinh_cls_icd.macls), O.OfCol(() => cauhinh_cls_icd.maicd));
                sql += "         icd.tenviet, ";
                sql += "         '' AS chuan_sql ";
                sql += " FROM    {0} AS cauhinh ".toVFormat(O.OfTable(cauhinh_cls_icd));
                sql += " INNER JOIN {0} AS icd ".toVFormat(O.OfTable(O.newOf<PELBETOR.Entity.current.dmicd>()));
                sql += "         ON icd.{0} = cauhinh.{0} ".toVFormat(O.OfCol(() => cauhinh_cls_icd.maicd));
                // macls is passed through toPgVAR before it is embedded, and the rows come back
                // sorted by the mapping table's oid column.
                sql += " WHERE   cauhinh.{0} = {1} ".toVFormat(O.OfCol(() => cauhinh_cls_icd.macls), macls.toPgVAR());
                sql += " ORDER BY cauhinh.oid ";
                return sql;
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Builds the CLS catalogue query used by loadDMCls. It keeps only items with tt37 = 1 and
        /// a positive total price.
        /// </summary>
        public string xSQLDmCLS()
        {
            try
            {
                String sql = "";
                sql += "SELECT  cls.macls,"; //mã
                sql += "        cls.tencls,"; //tên
                sql += "        cls.dvt,"; //đơn vị tính
                sql += "        cls.kho,"; //kho
                sql += "        cls.maloai,";  //loại
                sql += "        '' AS chuan_sql ";
                sql += "FROM    current.dmcls AS cls  ";
                sql += "WHERE   cls.tt37 = 1  ";
                // Null prices count as 0 in the sum: giabh null, giabh03 0 and giabh07 5 give 5,
                // so the item is kept, while three nulls give 0 and drop it.
                sql += "    AND COALESCE(cls.giabh,0) + COALESCE(cls.giabh03,0) + COALESCE(cls.giabh07,0) > 0 "; //giá lớn hơn 0
                sql += " ";
                return sql;
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        #endregion

        public List<dmcls> lstDMCls { get; set; }
        private List<dmkhocls> m_dmkhocls = null; 
        /// <summary>
        /// Loaded on first read and then cached for the life of this object, so later catalogue
        /// changes are not seen. dmloaicls below works the same way.
        /// </summary>
        public List<dmkhocls> dmkhocls
        {
            get
            {
                if (m_dmkhocls.IsNull())
                {
                    m_dmkhocls = new List<dmkhocls>();
                    m_dmkhocls = PELBETOR.Adapter.Common.findEntity.findList<dmkhocls>();
                }
                return m_dmkhocls;
            }
        }
        private List<dmloaicls> m_dmloaicls = null;
        public List<dmloaicls> dmloaicls
        {
            get
            {
                if (m_dmloaicls.IsNull())
                {
                    m_dmloaicls = new List<dmloaicls>();
                    m_dmloaicls = PELBETOR.Adapter.Common.findEntity.findList<dmloaicls>();
                }
                return m_dmloaicls;
            }
        }
        /// <summary>
        /// Clears lstDMCls, fills it from xSQLDmCLS, then replaces every item with a copy that also
        /// carries tenkho and tenloai.
        /// </summary>
        public void loadDMCls()
        {
            try
            {
                lstDMCls = null;
                DataTable Dt = CmdPgSQL.GetDataTable(xSQLDmCLS());
                lstDMCls = Dt.ToList<dmcls>();
                // Both joins are inner joins. An item whose kho has no dmkhocls row, or whose
                // maloai has no dmloaicls row, drops out. A kho listed twice in dmkhocls doubles
                // that item.
                lstDMCls = (from A in lstDMCls
                            join khocls in dmkhocls on A.kho equals khocls.kho
                            join loaicls in dmloaicls on A.maloai equals loaicls.maloai
                            select new dmcls
                            {
                                dvt = A.dvt,
                                kho = A.kho,
                                macls = A.macls,
                                tencls = A.tencls,
                                maloai = A.maloai,
                                tenkho = khocls.diengiai,
                                tenloai = loaicls.tenloai
                            }).ToList();
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        private List<PELBETOR.Entity.current.dmicd> m_lstdmicd = null;
        /// <summary>
        /// The full ICD catalogue, sorted by maicd and cached on first read.
        /// </summary>
        public List<PELBETOR.Entity.current.dmicd> lstDMICD
        {
            get
            {
                if(m_lstdmicd.IsNull())
                {
                    m_lstdmicd = new List<PELBETOR.Entity.current.dmicd>();
                    m_lstdmicd = Adapter.Common.findEntity.findList<PELBETOR.Entity.current.dmicd>().OrderBy(x => x.maicd).ToList();
                }
                return m_lstdmicd;
            }
        }

        /// <summary>
        /// A null item or an empty macls returns an empty list without querying. Otherwise the
        /// result is the list of mapped codes from xSQLDMICD.
        /// </summary>
        public List<dmicd> loadCauHinhIcd(dmcls objDmCls)
        {
            try
            {
                if (objDmCls.IsNull())
                    return new List<dmicd>();
                if (objDmCls.macls.IsEmpty())
                    return new List<dmicd>();
                DataTable Dt = CmdPgSQL.GetDataTable(xSQLDMICD(objDmCls.macls));
                return Dt.ToList<dmicd>();
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod(),objDmCls);
            }
        }
        /// <summary>
        /// Returns false for a null item, for a list that fails the IsListTypeOf2 check, and for a
        /// null or empty list. In these cases nothing is executed. Otherwise it returns true after
        /// one batch has run.
        /// </summary>
        public bool addIcd(dmcls objDmCls, List<PELBETOR.Entity.current.dmicd> lstIcd)
        {
            try
            {
                if (objDmCls.IsNull())
                    return false;
                if (lstIcd.IsListTypeOf2<PELBETOR.Entity.current.dmicd>().IsFasle())
                    return false;
                if (lstIcd.IsNotNull() && lstIcd.Count > 0)
                {
                    string sql = "";
                    foreach (PELBETOR.Entity.current.dmicd objIcd in lstIcd)
                    {
                        cauhinh_cls_icd addCauHinh = new cauhinh_cls_icd();
                        addCauHinh.macls = objDmCls.macls;
                        addCauHinh.maicd = objIcd.maicd;

                        // Each pair is deleted before it is inserted, so adding an existing pair
                        // leaves one row. The same code listed twice runs delete, insert, delete,
                        // insert, which also ends with one row.
                        sql += " DELETE FROM {0} ".toVFormat(O.OfTable(addCauHinh));
                        sql += " WHERE   {0} ".toVFormat(O.ofSQLColAndValue(addCauHinh, () => addCauHinh.macls));
                        sql += "     AND {0}".toVFormat(O.ofSQLColAndValue(addCauHinh, () => addCauHinh.maicd));

                        sql = sql + ";" + CmdSQL.getCMDInsert(addCauHinh) + ";";
                    }
                    if (sql.IsNotEmpty())
                    {
                        // All the statements run in a single ExecuteSQL call.
                        CmdPgSQL.ExecuteSQL(sql);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod(), objDmCls, lstIcd);
            }
        }
        /// <summary>
        /// A null list removes every mapping of the item. A list removes only the listed pairs. A
        /// null item or an empty macls returns false.
        /// </summary>
        public bool delIcd(dmcls objDmCls, List<dmicd> lstIcd = null)
        {
            try
            {
                if (objDmCls.IsNull() || objDmCls.macls.IsEmpty())
                    return false;
                if (lstIcd.IsNull())
                {
                    cauhinh_cls_icd addCauHinh = new cauhinh_cls_icd();
                    addCauHinh.macls = objDmCls.macls;
                    string sql = "";
                    sql += " DELETE FROM {0} ".toVFormat(O.OfTable(addCauHinh));
                    sql += " WHERE   {0} ".toVFormat(O.ofSQLColAndValue(addCauHinh, () => addCauHinh.macls));
                    if (sql.IsNotEmpty())
                    {
                        CmdPgSQL.ExecuteSQL(sql);
                        return true;
                    }
                }
                else
                {
                    // An empty list leaves sql empty, so nothing runs and the method returns
                    // false.
                    string sql = "";
                    foreach (dmicd ICD in lstIcd)
                    {
                        cauhinh_cls_icd delCauHinh = new cauhinh_cls_icd();
                        delCauHinh.macls = objDmCls.macls;
                        delCauHinh.maicd = ICD.maicd;
                        sql += " DELETE FROM {0} ".toVFormat(O.OfTable(delCauHinh));
                        sql += " WHERE   {0} ".toVFormat(O.ofSQLColAndValue(delCauHinh, () => delCauHinh.macls));
                        sql += "     AND {0} ".toVFormat(O.ofSQLColAndValue(delCauHinh, () => delCauHinh.maicd));
                        sql += ";";
                    }
                    if (sql.IsNotEmpty())
                    {
                        CmdPgSQL.ExecuteSQL(sql);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod(), objDmCls);
            }
        }
    }
}
