/*
 * Measures outpatient visit timings. One query per visit gathers the registration, exam, lab,
 * imaging ('HA') and 'CN' timestamps plus the latest receipt time, filtered by the login's
 * reporting period and optionally by service codes. loadData then turns these timestamps into
 * durations in memory.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace PELBETOR.Adapter.HosAdmin
{
    public class AThoiGianKB
    {
        public Entity.HosAdmin.ThoiGianKB.chitiet chitiet { get; set; }
        public ELogin login = null;
        public AThoiGianKB(ELogin login)
        {
            this.login = login;
            chitiet = new Entity.HosAdmin.ThoiGianKB.chitiet();
        }
        /// <summary>
        /// madvSQLIn is pasted verbatim inside IN (...), so the caller must pass a ready-formatted
        /// list; an empty value applies no service filter. Only visits with a khambenh row, no maba
        /// and dakham 1 to 3 are returned, because that join is an inner join.
        /// </summary>
        public string xSQLThoiGianKB(string madvSQLIn)
        {
            string vsql = "";
            vsql += " SELECT  dk.mabn, dk.makb, bn.holot || ' ' || bn.ten AS hotenbn, dt.tendt, ";
            vsql += "         dk.ngaydk AS ngaydk, ";
            vsql += "         MAX(kb.ngaykcb) AS ngaykb, ";
            // MIN of order times and MAX of result times span from the earliest order to the
            // latest result when a visit has several lab or imaging lines.
            vsql += "         MIN(khamxn.ngaykcb) AS ngaycdxn, ";
            vsql += "         MAX(khamxn.ngayxn) AS ngayxn, ";
            // pskhamha rows are split by the catalogue store: 'HA' rows feed the imaging columns
            // and 'CN' rows feed the CN columns.
            vsql += "         MIN(CASE WHEN dmcls.kho = 'HA' THEN khamha.ngaykcb ELSE NULL END) AS ngaycdha, ";
            vsql += "         MAX(CASE WHEN dmcls.kho = 'HA' THEN khamha.ngaycd ELSE NULL END) AS ngayha, ";
            vsql += "         MIN(CASE WHEN dmcls.kho = 'CN' THEN khamha.ngaykcb ELSE NULL END) AS ngaycdcn, ";
            vsql += "         MAX(CASE WHEN dmcls.kho = 'CN' THEN khamha.ngaycd ELSE NULL END) AS ngaycn, ";
            vsql += "         MAX(ct.giolap) AS ngayinphieu, ";
            vsql += "         '' AS chuan_sql ";
            vsql += " FROM current.psdangky AS dk ";
            vsql += " INNER JOIN current.dmdoituong AS dt ON dt.madt = dk.madt ";
            vsql += " INNER JOIN current.khambenh AS kb ON kb.mabn = dk.mabn AND kb.makb = dk.makb AND COALESCE(kb.maba,'') = '' AND kb.dakham IN (1,2,3) ";
            vsql += " INNER JOIN current.dmbenhnhan AS bn ON bn.mabn = dk.mabn ";
            vsql += " LEFT JOIN current.pskhamxn AS khamxn ON khamxn.mabn = dk.mabn AND khamxn.makb = dk.makb AND COALESCE(khamxn.maba,'') = '' ";
            vsql += " LEFT JOIN current.pskhamha AS khamha ON khamha.mabn = dk.mabn AND khamha.makb = dk.makb AND COALESCE(khamha.maba,'') = '' ";
            vsql += " LEFT JOIN current.dmcls AS dmcls ON dmcls.macls = khamha.macls ";
            vsql += " LEFT JOIN current.chungtu AS ct ON ct.mabn = dk.mabn AND ct.makh = dk.makb AND ct.xoa = 0 AND ct.noitru = 0 ";
            vsql += " WHERE dk.xoa = 0 AND COALESCE(dk.maba,'') = '' ";
            vsql += $"     AND {login.timeBC.xCreateConditionLoaiBC("dk.ngaydk", "dk.thangkt", "dk.namkt")} ";
            if (madvSQLIn.IsNotEmpty()) vsql += $" AND dk.madv IN ({madvSQLIn})";
            vsql += " GROUP BY dk.mabn, dk.makb, bn.holot, bn.ten, dk.ngaydk, dt.tendt ";
            vsql += " ;";
            return vsql;
        }

        /// <summary>
        /// Subtracting nullable DateTimes gives null when either side is null, so a visit without
        /// lab work gets a null ThoiGianXN.
        /// </summary>
        public List<Entity.HosAdmin.ThoiGianKB.chitiet> loadData(string madvSQLIn)
        {
            DataTable dt = xSQLThoiGianKB(madvSQLIn).GetDataTable();
            List<Entity.HosAdmin.ThoiGianKB.chitiet> lstTGKB = dt.ToList<Entity.HosAdmin.ThoiGianKB.chitiet>();
            lstTGKB.ForEach(o =>
            {
                o.ThoiGianKB = o.NgayKB - o.NgayDK;
                o.ThoiGianXN = o.NgayXN - o.NgayCDXN;
                o.ThoiGianHA = o.NgayHA - o.NgayCDHA;
                o.ThoiGianCN = o.NgayCN - o.NgayCDCN;
                o.ThoiGianChoHA = o.NgayHA - o.NgayCDHA;
                o.ThoiGianChoXN = o.NgayXN - o.NgayCDXN;
                o.ThoiGianChoCN = o.NgayCN - o.NgayCDCN;
                // Max over DateTime? skips nulls. For example, registration at 08:00, exam at
                // 08:30 and lab result at 09:15 give ThoiGianKham of 1h15. NgayKT enters this list
                // with its loaded value, and the next line then replaces it with the same maximum.
                o.ThoiGianKham = new List<DateTime?>() { o.NgayKB, o.NgayXN, o.NgayHA, o.NgayCN, o.NgayKT }.Max() - o.NgayDK;
                o.NgayKT = new List<DateTime?>() { o.NgayKB, o.NgayXN, o.NgayHA, o.NgayCN, o.NgayKT }.Max();
            });
            return lstTGKB;
        }

    }
}
