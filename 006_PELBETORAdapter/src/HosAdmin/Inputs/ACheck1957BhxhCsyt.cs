/*
 * Builds PostgreSQL query text that finds insured visits (dmdoituong.bhyt 1 or 2) whose stored
 * luongtt or tienthu differ from this class's Luongtt and Tienthu, and loads the rows as
 * ECheck1957BhxhCsyt entities. xSQLNgoaiTru reads registrations from current.psdangky and
 * xSQLBenhAn reads records from current.bnnoitru. Both emit the same column aliases, so one entity
 * type maps either result. LoadData chooses the queries to run from the v_LoaiKCB value and
 * appends their rows into one list. Both queries take the report-period condition from
 * Login.timeBC, so Login must be set before any call.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.Entity.HosAdmin;
using PELBETOR.Entity.HosAdmin.Inputs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace PELBETOR.Adapter.HosAdmin.Inputs
{
    public class ACheck1957BhxhCsyt
    {
        public ELogin Login = null;
        /// <summary>
        /// Cut-off for the checks: registrations count only when ngaydk is on or after it, records
        /// when ngayrv is missing or on or after it.
        /// </summary>
        private DateTime NgayApDung = new DateTime(2018, 07, 01);
        /// <summary>
        /// Luongtt and Tienthu go into the SQL both as the expected values in the _1957 columns and
        /// as the values a row must differ from.
        /// </summary>
        public decimal Luongtt = 1390000;
        public decimal Tienthu = 208500;
        public ECheck1957BhxhCsyt ECheck1957BhxhCsyt = new ECheck1957BhxhCsyt();
        public ACheck1957BhxhCsyt(ELogin login)
        {
            Login = login;
        }
        public string xSQLNgoaiTru()
        {
            try
            {
                string s = "";
                s += @" SELECT dk.mabn,dk.makb,dk.maba, ";
                // Each figure is emitted twice, the stored column and this class's constant under
                // a _1957 alias, so every row carries both side by side.
                s += @"     {0} AS {1}, ".toVFormat("dk.luongtt", (nameof(Luongtt)));
                s += @"     {0} AS {1}, ".toVFormat(Luongtt, (nameof(Luongtt)+"_1957"));
                s += @"     {0} AS {1}, ".toVFormat("dk.tienthu", (nameof(Tienthu)));
                s += @"     {0} AS {1}, ".toVFormat(Tienthu, (nameof(Tienthu) + "_1957"));
                s += @"     {0} AS {1}, ".toVFormat("dk.mathe", "Mathe");
                // A registration has one date, so ngaydk fills both Ngayvv and Ngayrv to match the
                // column set of xSQLBenhAn.
                s += @"     {0} AS {1}, ".toVFormat("dk.ngaydk", (nameof(ECheck1957BhxhCsyt.Ngayvv)));
                s += @"     {0} AS {1}, ".toVFormat("dk.ngaydk", (nameof(ECheck1957BhxhCsyt.Ngayrv)));
                s += @"     {0} AS Loaikcb, ".toVFormat(v_LoaiKCB.Ngoai_Tru.toVString().toPgVAR());
                s += @"     '' AS chuan_sql ";
                s += @" FROM current.psdangky AS dk ";
                s += @" INNER JOIN current.dmdoituong AS dt ON dt.madt=dk.madt AND dt.bhyt IN (1,2)";
                s += @" WHERE dk.xoa = 0 ";
                s += @"     AND {0} ".toVFormat(Login.timeBC.xCreateConditionLoaiBC("dk.ngaydk", "dk.thangkt", "dk.namkt"));
                // NgayApDung is formatted yyyyMMdd to match TO_CHAR(...,'YYYYMMDD'); fixed-width
                // digit strings in that order compare the same way as the dates.
                s += @"     AND TO_CHAR(dk.ngaydk,'YYYYMMDD')>={0} ".toVFormat(NgayApDung.toStringChuan("yyyyMMdd").toPgVAR());
                // A row is kept if either value differs, so luongtt 1390000 with tienthu 200000 is
                // still returned because tienthu differs; when both columns are NULL the condition
                // is NULL and the row is dropped.
                s += @"     AND (dk.luongtt<>{0} OR dk.tienthu<>{1}) ".toVFormat(Luongtt, Tienthu);
                return s;
            }
            catch (Exception ex)
            {
                // The exception goes to ex.LogException with the current method, and whatever that
                // returns is thrown.
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        public string xSQLBenhAn(v_LoaiKCB vLoaiKCB)
        {
            try
            {
                // These two kinds have no record query here and get an empty string; LoadData only
                // calls this with Noi_Tru or Ngoai_Tru_Dieu_Tri_Noi_Tru.
                if (vLoaiKCB == v_LoaiKCB.Ngoai_Tru || vLoaiKCB == v_LoaiKCB.Bao_Cao_KCBTH) return "";
                string s = "";
                s += @" SELECT nt.mabn,nt.makb,nt.maba, ";
                s += @"     {0} AS {1}, ".toVFormat("nt.luongtt", (nameof(Luongtt)));
                s += @"     {0} AS {1}, ".toVFormat(Luongtt, (nameof(Luongtt) + "_1957"));
                s += @"     {0} AS {1}, ".toVFormat("nt.tienthu", (nameof(Tienthu)));
                s += @"     {0} AS {1}, ".toVFormat(Tienthu, (nameof(Tienthu) + "_1957"));
                s += @"     {0} AS {1}, ".toVFormat("nt.mathe", "Mathe");
                s += @"     {0} AS {1}, ".toVFormat("nt.ngayvv", (nameof(ECheck1957BhxhCsyt.Ngayvv)));
                s += @"     {0} AS {1}, ".toVFormat("nt.ngayrv", (nameof(ECheck1957BhxhCsyt.Ngayrv)));
                s += @"     {0} AS Loaikcb, ".toVFormat(vLoaiKCB.toVString().toPgVAR());
                s += @"     '' AS chuan_sql ";
                s += @" FROM current.bnnoitru AS nt ";
                s += @" INNER JOIN current.dmdoituong AS dt ON dt.madt=nt.madt AND dt.bhyt IN (1,2)";
                s += @" WHERE nt.xoa = 0 ";
                s += @"     AND {0} ".toVFormat(Login.timeBC.xCreateConditionLoaiBC("nt.ngayvv", "nt.thangkt", "nt.namkt"));
                // Records with no ngayrv yet are kept regardless of the cut-off.
                s += @"     AND (nt.ngayrv IS NULL OR TO_CHAR(nt.ngayrv,'YYYYMMDD')>={0}) ".toVFormat(NgayApDung.toStringChuan("yyyyMMdd").toPgVAR());
                s += @"     AND (nt.luongtt<>{0} OR nt.tienthu<>{1}) ".toVFormat(Luongtt, Tienthu);
                // Ngoai_Tru_Dieu_Tri_Noi_Tru selects namvien 0 or NULL; any other kind, in
                // practice Noi_Tru, selects namvien 1.
                s += @"     AND COALESCE(nt.namvien,0)={0} ".toVFormat(vLoaiKCB == v_LoaiKCB.Ngoai_Tru_Dieu_Tri_Noi_Tru?0:1);
                // Only records whose bant is 0 or NULL are checked.
                s += @"     AND COALESCE(nt.bant,0)=0 ";
                return s;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        public List<ECheck1957BhxhCsyt> LoadData(v_LoaiKCB vLoaiKCB)
        {
            try
            {
                List<ECheck1957BhxhCsyt> result = new List<ECheck1957BhxhCsyt>();
                DataTable dtbType1 = new DataTable();
                // Kinds not listed in the switch run no query and return an empty list.
                switch (vLoaiKCB)
                {
                    case v_LoaiKCB.Ngoai_Tru:
                        dtbType1 = CmdPgSQL.GetDataTable(xSQLNgoaiTru());
                        result.forceAddRange(dtbType1.ToListEntity<ECheck1957BhxhCsyt>());
                        break;
                    case v_LoaiKCB.Noi_Tru:
                    case v_LoaiKCB.Ngoai_Tru_Dieu_Tri_Noi_Tru:
                        dtbType1 = CmdPgSQL.GetDataTable(xSQLBenhAn(vLoaiKCB));
                        result.forceAddRange(dtbType1.ToListEntity<ECheck1957BhxhCsyt>());
                        break;
                    // The combined report runs all three queries and appends outpatient, then
                    // Noi_Tru, then Ngoai_Tru_Dieu_Tri_Noi_Tru rows; the Loaikcb column tells them
                    // apart.
                    case v_LoaiKCB.Bao_Cao_KCBTH:
                        DataTable dtbNgoaiTru = CmdPgSQL.GetDataTable(xSQLNgoaiTru());
                        DataTable dtbBenhAn_Noi_Tru = CmdPgSQL.GetDataTable(xSQLBenhAn(v_LoaiKCB.Noi_Tru));
                        DataTable dtbBenhAn_Ngoai_Tru_Dieu_Tri_Noi_Tru = CmdPgSQL.GetDataTable(xSQLBenhAn(v_LoaiKCB.Ngoai_Tru_Dieu_Tri_Noi_Tru));
                        result.forceAddRange(dtbNgoaiTru.ToListEntity<ECheck1957BhxhCsyt>());
                        result.forceAddRange(dtbBenhAn_Noi_Tru.ToListEntity<ECheck1957BhxhCsyt>());
                        result.forceAddRange(dtbBenhAn_Ngoai_Tru_Dieu_Tri_Noi_Tru.ToListEntity<ECheck1957BhxhCsyt>());
                        break;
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
