/*
 * Builds a report query over hoichan rows for the login's report period, runs it through
 * ClsPostgres.CmdPgSQL, and then groups the rows by staff code. xSQLHoiChan produces the SQL
 * string that loadData executes. loadData fills lstData first and derives lstBacSi from it, taking
 * display names from the dmnhanvien list, which is read once and cached. The login given to the
 * constructor supplies the date condition, so its timeBC must be set before loadData is called.
 * Errors are rethrown, wrapped with the method that raised them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.Common;
using PELBETOR.Adapter.Common;

namespace PELBETOR.Adapter.HosAdmin
{
    public class AHoiChan
    {
        /// <summary>
        /// Supplies the report period through timeBC. The constructor stores it as given and
        /// xSQLHoiChan dereferences it, so a null login fails only when the query is built.
        /// </summary>
        public PELBETOR.Entity.Common.ELogin login = null;
        /// <summary>
        /// Used as a template only: its type supplies the table name, the selected column list and,
        /// through O2.OfName, the column aliases, so the SQL aliases follow the entity's property
        /// names.
        /// </summary>
        public PELBETOR.Entity.current.hoichan ehoichan = new PELBETOR.Entity.current.hoichan();

        public AHoiChan(PELBETOR.Entity.Common.ELogin login)
        {
            this.login = login;
        }

        public string xSQLHoiChan()
        {
            try
            {
                string sql = "";
                // Selects every grouped hoichan property under the hc alias, then adds joined
                // values aliased to hoichan property names so they fill the same entity.
                sql += " SELECT  {0}, ".toVFormat((ehoichan.ListPropertyHaveGroupName()).toJoinSQLSelect("hc"));
                // In PostgreSQL, || yields NULL when holot or ten is NULL. LEFT JOIN leaves both
                // NULL when hc.mact matches no staff row, so the name is NULL in that case and the
                // row is still returned.
                sql += "         nvchutoa.holot||' '||nvchutoa.ten AS {0}, ".toVFormat((PELBETOR.Common.O2.OfName(ehoichan, (PELBETOR.Entity.current.hoichan hoichan) => hoichan.hoten_chutoa)));
                sql += "         nvthuky.holot||' '||nvthuky.ten AS {0}, ".toVFormat((PELBETOR.Common.O2.OfName(ehoichan, (PELBETOR.Entity.current.hoichan hoichan) => hoichan.hoten_thuky)));
                sql += "         nvdexuat.holot||' '||nvdexuat.ten AS {0}, ".toVFormat((PELBETOR.Common.O2.OfName(ehoichan, (PELBETOR.Entity.current.hoichan hoichan) => hoichan.hoten_dexuat)));
                sql += "         nt.ngayvv AS {0}, ".toVFormat((PELBETOR.Common.O2.OfName(ehoichan, (PELBETOR.Entity.current.hoichan hoichan) => hoichan.ngayvv)));
                sql += "         bn.holot AS {0}, ".toVFormat((PELBETOR.Common.O2.OfName(ehoichan, (PELBETOR.Entity.current.hoichan hoichan) => hoichan.bn_holot)));
                sql += "         bn.ten AS {0}, ".toVFormat((PELBETOR.Common.O2.OfName(ehoichan, (PELBETOR.Entity.current.hoichan hoichan) => hoichan.bn_ten)));
                sql += "         bn.gioitinh AS {0}, ".toVFormat((PELBETOR.Common.O2.OfName(ehoichan, (PELBETOR.Entity.current.hoichan hoichan) => hoichan.bn_gioitinh)));
                sql += "         bn.ngaysinh AS {0}, ".toVFormat((PELBETOR.Common.O2.OfName(ehoichan, (PELBETOR.Entity.current.hoichan hoichan) => hoichan.bn_ngaysinh)));
                // Every earlier select item ends with a comma, and this constant column closes the
                // list so the SQL stays valid.
                sql += "         '' AS chuan_sql ";
                sql += " FROM {0} AS hc ".toVFormat((ehoichan.OfTable()));
                sql += " LEFT JOIN current.dmnhanvien AS nvchutoa ON nvchutoa.manv = hc.mact ";
                sql += " LEFT JOIN current.dmnhanvien AS nvthuky ON nvthuky.manv = hc.matk ";
                sql += " LEFT JOIN current.dmnhanvien AS nvdexuat ON nvdexuat.manv = hc.mabs ";
                sql += " LEFT JOIN current.bnnoitru AS nt ON nt.mabn = hc.mabn AND nt.maba = hc.maba ";
                sql += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn = hc.mabn ";
                // xCreateConditionLoaiBC turns the login's report period into a condition on
                // hc.ngay. The next filter keeps only rows whose ngayxoa is NULL.
                sql += " WHERE {0} ".toVFormat((this.login.timeBC.xCreateConditionLoaiBC("hc." + PELBETOR.Common.O2.OfName(ehoichan, (PELBETOR.Entity.current.hoichan hoichan) => hoichan.ngay), "", "")));
                sql += "     AND hc.{0} IS NULL ".toVFormat((PELBETOR.Common.O2.OfName(ehoichan, (PELBETOR.Entity.current.hoichan hoichan) => hoichan.ngayxoa)));
                return sql;
            }
            catch (Exception ex)
            {
                // A new StackFrame at this point reports xSQLHoiChan itself, so the wrapped
                // exception names this method.
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        public List<PELBETOR.Entity.current.hoichan> lstData { get; set; }

        public List<PELBETOR.Entity.HosAdmin.EHoiChan.dsbacsi> lstBacSi { get; set; }

        /// <summary>
        /// Backing cache for dmnhanvien. Null means the list has not been read yet.
        /// </summary>
        List<PELBETOR.Entity.current.dmnhanvien> m_dmnhanvien = null;

        public List<PELBETOR.Entity.current.dmnhanvien> dmnhanvien
        {
            get
            {
                // The list is read from findEntity on first access and kept for the object's
                // lifetime, so staff changes made after that first read are not seen until a new
                // AHoiChan is created.
                if (m_dmnhanvien.IsNull()) m_dmnhanvien = findEntity.findList<PELBETOR.Entity.current.dmnhanvien>();
                return m_dmnhanvien;
            }
        }

        public void loadData(Form parentControl = null)
        {
            try
            {
                // Both lists are cleared first, so if the query throws, callers see null rather
                // than the previous period's results.
                this.lstData = null;
                this.lstBacSi = null;
                var dt = ClsPostgres.CmdPgSQL.GetDataTable(this.xSQLHoiChan());
                this.lstData = dt.ToList<PELBETOR.Entity.current.hoichan>();
                if (this.lstData.Any())
                {
                    // Collects distinct non-empty codes for each of the three roles, then merges
                    // and de-duplicates them, so a person who holds several roles gets one dsbacsi
                    // entry. lstBacSi stays null when lstData is empty or no row carries a role
                    // code.
                    var lstBacSi_ChuToa = this.lstData.Where(x => x.mact.IsNotEmpty()).Select(x => x.mact).Distinct().ToList();
                    var lstBacSi_DeXuat = this.lstData.Where(x => x.mabs.IsNotEmpty()).Select(x => x.mabs).Distinct().ToList();
                    var lstBacSi_ThuKy = this.lstData.Where(x => x.matk.IsNotEmpty()).Select(x => x.matk).Distinct().ToList();
                    var lstAll_BacSi = new List<string>();
                    lstAll_BacSi.forceAddRange(lstBacSi_ChuToa);
                    lstAll_BacSi.forceAddRange(lstBacSi_DeXuat);
                    lstAll_BacSi.forceAddRange(lstBacSi_ThuKy);
                    lstAll_BacSi = lstAll_BacSi.Distinct().ToList();
                    if (lstAll_BacSi.Any())
                    {
                        this.lstBacSi = new List<PELBETOR.Entity.HosAdmin.EHoiChan.dsbacsi>();
                        lstAll_BacSi.ForEachIfNotNull(x =>
                        {
                            // FirstOrNew supplies an entity when the code is not found in
                            // dmnhanvien, so an unknown code still gets an entry, and its hoten is
                            // built from that entity's holot and ten.
                            var d = this.dmnhanvien.Where(y => y.manv.forceEqual(x)).FirstOrNew();
                            // luot covers rows where the code appears in any of the three roles,
                            // combined through IsOR, while each luot_* counts one role on its own.
                            // The matching rows are kept as lists beside each count.
                            var lstHoiChan = this.lstData.Where(y => y.mabs.forceEqual(x).IsOR(y.mact.forceEqual(x), y.matk.forceEqual(x)));
                            var lstBacSiChuToa = this.lstData.Where(y => y.mact.forceEqual(x));
                            var lstBacSiDeXuat = this.lstData.Where(y => y.mabs.forceEqual(x));
                            var lstBacSiThuKy = this.lstData.Where(y => y.matk.forceEqual(x));
                            this.lstBacSi.Add(new PELBETOR.Entity.HosAdmin.EHoiChan.dsbacsi()
                            {
                                manv = x,
                                hoten = d.holot + " " + d.ten,
                                luot = lstHoiChan.Count(),
                                lstTongLuot = lstHoiChan.ToList(),
                                luot_chutoa = lstBacSiChuToa.Count(),
                                lstLuotChuToa = lstBacSiChuToa.ToList(),
                                luot_dexuat = lstBacSiDeXuat.Count(),
                                lstLuotDeXuat = lstBacSiDeXuat.ToList(),
                                luot_thuky = lstBacSiThuKy.Count(),
                                lstLuotThuKy = lstBacSiThuKy.ToList(),
                            });
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }            
        }
    }
}
