/*
 * Collects psdangky registrations joined to their khambenh records, limited to object categories
 * with bhyt 1 or 2 within the login's reporting period, along with a combined ICD string per
 * record, and returns them as ECheckIcdXml entities. xSQLNgoaiTru builds the query text; LoadData
 * runs it, keeps entities whose Maicd_dung and Maicd_fix are both non-empty, and returns them in a
 * new list. Both methods log and rethrow errors with the current method attached.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosAdmin.Inputs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace PELBETOR.Adapter.HosAdmin.Inputs
{
    public class ASoxetnghiem
    {
        /// <summary>
        /// Must be set through the constructor before xSQLNgoaiTru runs, because its timeBC
        /// supplies the date condition.
        /// </summary>
        public ELogin Login = null;
        public ASoxetnghiem(ELogin login)
        {
            this.Login = login;
        }

        public string xSQLNgoaiTru()
        {
            try
            {
                string zSQL = "";
                zSQL += " SELECT  dk.mabn, dk.makb, dk.madv, dk.maphong, dk.maicd , dk.maicdp, ";
                // Each code is wrapped in ';' separators. COALESCE keeps a null maicdp from
                // turning the whole PostgreSQL concatenation null, so the primary code still
                // reaches the database functions.
                zSQL += " 		current.chuanhoa_icd_4210(current.sumtext(';'||kb.maicd||';' || COALESCE(kb.maicdp,'') || ';')) AS maicd_dung ";
                zSQL += " FROM current.psdangky AS dk ";
                zSQL += " INNER JOIN current.khambenh AS kb ON kb.mabn = dk.mabn AND kb.makb = dk.makb ";
                zSQL += " INNER JOIN current.dmdoituong AS dt ON dt.madt=dk.madt AND dt.bhyt IN (1,2) ";
                zSQL += " WHERE {0} ".toVFormat(this.Login.timeBC.xCreateConditionLoaiBC("dk.ngaydk", "dk.thangkt", "dk.namkt"));
                // Only rows with a non-zero dain and a non-empty maicd are kept. Grouping merges
                // rows that share mabn, makb, codes, madv and maphong.
                zSQL += "     AND COALESCE(dk.dain,0) != 0 ";
                zSQL += "     AND COALESCE(dk.maicd,'')<>''";
                zSQL += " GROUP BY dk.mabn, dk.makb, dk.maicd,dk.maicdp, dk.madv, dk.maphong ";
                return zSQL;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

        public List<ECheckIcdXml> LoadData()
        {
            try
            {
                List<ECheckIcdXml> lst = new List<ECheckIcdXml>();
                DataTable dtbl = new DataTable();
                dtbl = CmdPgSQL.GetDataTable(xSQLNgoaiTru());

                List<ECheckIcdXml> lstNgoaiTru = dtbl.ToListEntity<ECheckIcdXml>();
                // When the query returns nothing, the empty list created above is returned.
                if (lstNgoaiTru.IsNotNullAndAny())
                {
                    lstNgoaiTru = lstNgoaiTru.Where(x => x.Maicd_dung.IsNotEmpty()).ToList();
                    lstNgoaiTru = lstNgoaiTru.Where(x => x.Maicd_fix.IsNotEmpty()).ToList();
                    lst.forceAddRange(lstNgoaiTru);
                }

                return lst;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
    }
}
