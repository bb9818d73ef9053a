/*
 * Loads patient records for editing from either the outpatient registration table or the inpatient
 * table, chosen by the care type given to the constructor. The constructor fixes EditType, and
 * xSQLBenhAn builds a query over that table limited to the login's report period. loadBenhNhan
 * runs the query and maps the rows to a list of EditType, returned as object for the caller to
 * cast.
 */
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.ClsPostgres;
using System;
using System.Data;
namespace PELBETOR.Adapter.HosAdmin
{
    public class AEditBenhAn
    {
        public ELogin login = null;
        public v_LoaiKCB vLoaiKCB = v_LoaiKCB.NOITRU;
        public Type EditType = null;
        public AEditBenhAn(ELogin login, v_LoaiKCB vLoaiKCB = v_LoaiKCB.NOITRU)
        {
            this.login = login;
            this.vLoaiKCB = vLoaiKCB;
            // NGOAITRU maps to psdangky. NOITRU and NGOAINOITRU share bnnoitru and differ only in
            // the namvien filter. Any other value leaves EditType null.
            switch (this.vLoaiKCB)
            {
                case v_LoaiKCB.NGOAITRU:
                    EditType = typeof(psdangky);
                    break;
                case v_LoaiKCB.NOITRU:
                case v_LoaiKCB.NGOAINOITRU:
                    EditType = typeof(bnnoitru);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Hàm lấy dữ liệu theo nội trú và ngoại trú
        /// </summary>
        public String xSQLBenhAn()
        {
            try
            {
                String sql = "";
                sql += " SELECT  * ";
                sql += " FROM {0} ".toVFormat(O.OfTable(EditType));
                if (EditType.IsTypeOf2<bnnoitru>())
                {
                    // The period condition comes from login.timeBC over ngayvv, thangkt and namkt.
                    // NOITRU keeps namvien = 1, and NGOAINOITRU keeps namvien 0 or null.
                    sql += " WHERE {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("ngayvv", "thangkt", "namkt"));
                    if (vLoaiKCB == v_LoaiKCB.NOITRU)
                        sql += "     AND COALESCE(namvien,0) = 1 ";
                    else if (vLoaiKCB == v_LoaiKCB.NGOAINOITRU)
                        sql += "     AND COALESCE(namvien,0) = 0 ";
                }
                else if (EditType.IsTypeOf2<psdangky>())
                {
                    sql += " WHERE {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("ngaydk", "thangkt", "namkt"));
                    // Registrations are kept only when maba is null or empty.
                    sql += "     AND COALESCE(maba,'') = '' ";
                }
                return sql;
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        public Object loadBenhNhan()
        {
            try
            {
                DataTable dt = CmdPgSQL.GetDataTable(xSQLBenhAn());
                return dt.ToListOfType(EditType);
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
    }
}
