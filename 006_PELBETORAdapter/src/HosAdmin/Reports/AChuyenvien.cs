/*
 * Runs one PostgreSQL query for referral rows in the reporting period, adding patient details and
 * the staff member's name, and returns them as EChuyenvien objects. xSQL builds the text from the
 * care-type value and the period condition read through Login. LoadData runs that text and maps
 * the rows.
 */
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.Entity.HosAdmin.Reports;
using PELBETOR.Entity.current;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using PELBETOR.ClsPostgres;

namespace PELBETOR.Adapter.HosAdmin.Reports
{
    public class AChuyenvien
    {
        public ELogin Login = null;
        public EChuyenvien Echuyenvien = new EChuyenvien();
        public dmbenhnhan Edmbenhnhan = new dmbenhnhan();
        public dmnhanvien Edmnhanvien = new dmnhanvien();

        public AChuyenvien(ELogin login)
        {
            Login = login;
        }

        public string xSQL(v_LoaiKCB vLoaiKCB)
        {
            try
            {

                string vSQL = "";
                // cv.* brings every referral column, so the entity receives whatever columns the
                // table has, followed by the aliased joined fields.
                vSQL += " SELECT cv.*, ";
                // In PostgreSQL, || yields NULL when either side is NULL, so a patient missing
                // from the left join, or a null holot, leaves Hotenbn null; Hotenbs behaves the
                // same way.
                vSQL += "     bn.{0}||' '||bn.{1} AS {2}, ".toVFormat("holot","ten","Hotenbn");
                vSQL += "     bn.{0} AS {1}, ".toVFormat("gioitinh", "Gioitinhbn");
                vSQL += "     bn.{0} AS {1}, ".toVFormat("ngaysinh", "Ngaysinhbn");
                vSQL += "     bn.{0} AS {1}, ".toVFormat("diachi", "Diachibn");
                vSQL += "     nv.{0}||' '||nv.{1} AS {2}, ".toVFormat("holot", "ten", "Hotenbs");
                vSQL += "     '' AS chuan_sql ";
                vSQL += " FROM current.chuyenvien AS cv ";
                vSQL += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn=cv.mabn ";
                vSQL += " LEFT JOIN current.dmnhanvien AS nv ON nv.manv=cv.manv ";
                // A null xoa counts as not deleted.
                vSQL += " WHERE COALESCE(cv.xoa,0) = 0 ";
                vSQL += "     AND {0} ".toVFormat(Login.timeBC.xCreateConditionLoaiBC("cv.ngaycv", "cv.thangkt","cv.namkt"));
                switch (vLoaiKCB)
                {
                    case v_LoaiKCB.XemNgoaiTru:
                        vSQL += " AND cv.noitru=0 ";
                        // Outpatient here means an empty maba, so these rows never overlap the
                        // XemNgoaiTruBH case, which needs a maba starting with N.
                        vSQL += " AND (COALESCE(cv.maba,'')='') ";

                        break;
                    case v_LoaiKCB.XemNoiTru:
                        vSQL += " AND cv.noitru=1 ";
                        break;
                    case v_LoaiKCB.XemNgoaiTruBH:
                        vSQL += " AND cv.noitru=0 ";
                        vSQL += " AND SUBSTRING(cv.maba FROM 1 FOR 1)='N' ";
                        break;
                    // XemLL and any other value add no filter, so the query returns every
                    // undeleted referral in the period.
                    default:
                        break;
                }

                return vSQL;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        public List<EChuyenvien> LoadData(v_LoaiKCB vLoaiKCB)
        {
            try
            {
                List<EChuyenvien> vList = new List<EChuyenvien>();
                DataTable vDT = new DataTable();
                // Every care-type value, XemLL included, goes straight to xSQL as a single query.
                vDT = CmdPgSQL.GetDataTable(xSQL(vLoaiKCB));
                vList.forceAddRange(vDT.ToListEntity<EChuyenvien>());
                return vList;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }


    }


    
}
