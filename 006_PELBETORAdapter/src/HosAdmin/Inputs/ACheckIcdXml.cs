/*
 * Finds insured registrations in the report period that have a primary ICD code and computes, for
 * each one, a code string from the linked khambenh rows. xSQLNgoaiTru builds the query, and
 * LoadData runs it through CmdPgSQL and keeps only the mapped ECheckIcdXml rows whose Maicd_dung
 * and Maicd_fix are both non-empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosAdmin.Inputs;

namespace PELBETOR.Adapter.HosAdmin.Inputs
{
    public class ACheckIcdXml
    {
        public ELogin Login = null;
        public ACheckIcdXml(ELogin login)
        {
            Login = login;   
        }
        public string xSQLNgoaiTru()
        {
            try
            {
                string s = "";
                s += @" SELECT  dk.mabn, dk.makb, dk.madv, dk.maphong, dk.maicd , dk.maicdp, ";
                // Each joined khambenh row contributes ';'||maicd||';'||maicdp||';', so maicd X
                // with NULL maicdp gives ';X;;'; current.sumtext combines these per group before
                // current.chuanhoa_icd_4210 is applied.
                s += @" 		current.chuanhoa_icd_4210(current.sumtext(';'||kb.maicd||';' || COALESCE(kb.maicdp,'') || ';')) AS maicd_dung ";
                s += @" FROM current.psdangky AS dk ";
                s += @" INNER JOIN current.khambenh AS kb ON kb.mabn = dk.mabn AND kb.makb = dk.makb ";
                s += @" INNER JOIN current.dmdoituong AS dt ON dt.madt=dk.madt AND dt.bhyt IN (1,2) ";
                s += @" WHERE {0} ".toVFormat(Login.timeBC.xCreateConditionLoaiBC("dk.ngaydk", "dk.thangkt", "dk.namkt"));
                s += @"     AND COALESCE(dk.maicd,'')<>''";
                // Grouping collapses the one-to-many khambenh join to one row per distinct
                // registration and code combination.
                s += @" GROUP BY dk.mabn, dk.makb, dk.maicd,dk.maicdp, dk.madv, dk.maphong ";
                return s;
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
                List<ECheckIcdXml> result = new List<ECheckIcdXml>();
                DataTable dtbType1 = new DataTable();
                dtbType1 = CmdPgSQL.GetDataTable(xSQLNgoaiTru());
                var listBenhAn_Type1 = dtbType1.ToListEntity<ECheckIcdXml>();
                // A null or empty mapped list skips the filters and yields an empty result.
                if (listBenhAn_Type1.IsNotNullAndAny())
                {
                    listBenhAn_Type1 = listBenhAn_Type1.Where(x=> x.Maicd_dung.IsNotEmpty()).ToList();
                    listBenhAn_Type1 = listBenhAn_Type1.Where(x => x.Maicd_fix.IsNotEmpty()).ToList();
                    result.forceAddRange(listBenhAn_Type1);
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
    }
}
