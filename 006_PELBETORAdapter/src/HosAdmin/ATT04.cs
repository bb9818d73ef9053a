/*
 * Builds and runs PostgreSQL queries for a hospital billing adapter. It first lists inpatients
 * admitted or discharged in the reporting period held by the login's timeBC, then reads one
 * patient's insured bill lines. Those lines are reduced to items found in the TT04 catalogue and
 * returned either as ordered rows or as per-document totals. The login must be set before any
 * query is built, and the catalogue is read from the database once and reused.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Diagnostics;

using PELBETOR;
using PELBETOR.Common;
using PELBETOR.Entity;

using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosAdmin;
using PELBETOR.Entity.HosAdmin.ETT04;
using pshdxn = PELBETOR.Entity.HosAdmin.ETT04.pshdxn;

using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.HosAdmin;
using PELBETOR.ClsPostgres;

namespace PELBETOR.Adapter.HosAdmin
{
    public class ATT04
    {
        /// <summary>
        /// Supplies timeBC, which xSQLBenhNhan uses to build its period condition.
        /// </summary>
        public ELogin login = null;
        public dmbyt_tt04_2017 dmbyt_tt04_2017 = new dmbyt_tt04_2017();
        /// <summary>
        /// Used only as the source for the column aliases in xSQLPshdxn, so selected columns bind
        /// to pshdxn properties by name.
        /// </summary>
        public pshdxn pshdxn = new pshdxn();
        /// <summary>
        /// Stays null until lstTT04 is first read, then holds that result for the life of the
        /// object without being reloaded.
        /// </summary>
        private List<dmbyt_tt04_2017> m_lstTT04 = null;

        /// <summary>
        /// Phương thanh toán ATT04.
        /// </summary>
        /// <param name="login">ELogin: Thông tin đăng nhập.</param>
        public ATT04(ELogin login)
        {
            this.login = login;
        }

        /// <summary>
        /// Chuỗi SQL lấy DS bệnh nhân
        /// </summary>
        /// <param name="v_load">v_loadRaVien: RaVien, ChuaRaVien.</param>
        public String xSQLBenhNhan(v_loadRaVien v_load)
        {
            try
            {
                String stSQL = "";

                stSQL +=  " SELECT  nt.mabn, nt.maba, nt.ngayvv,nt.ngayrv, ";
                // A null ptthu counts as 0, so muchuong is 100; with ptthu = 20 it is 80.
                stSQL +=  "         (100-COALESCE(nt.ptthu,0)) AS muchuong, nt.luongtt, ";
                stSQL += "         bn.holot, bn.ten, bn.gioitinh, bn.ngaysinh, ";
                // The empty trailing column lets every line above end with a comma.
                stSQL +=  "         '' AS chuan_sql ";
                // Table names come from O.OfTable rather than being written literally, unlike the
                // current.psdangky, current.chungtu and current.dmcls joins.
                stSQL += " FROM {0} AS nt ".toVFormat(O.OfTable(currentObj.bnnoitru));
                stSQL +=  " INNER JOIN {0} AS bn ".toVFormat(O.OfTable(currentObj.dmbenhnhan));
                stSQL +=  "     ON bn.mabn = nt.mabn ";
                // Inner join: an inpatient without a psdangky row matching on mabn, makh and maba
                // is left out.
                stSQL +=  " INNER JOIN current.psdangky AS dk ON dk.mabn = nt.mabn AND dk.makb = nt.makb AND dk.maba = nt.maba";

                // RaVien filters on discharge columns (ngayrv, thangrv, namrv). Any other value
                // filters on ngayvv with thangkt and namkt.
                if (v_load == v_loadRaVien.RaVien) stSQL += " WHERE {0} ".toVFormat(
                    login.timeBC.xCreateConditionLoaiBC(
                    "nt.{0}".toVFormat(currentObj.bnnoitru.OfName<bnnoitru>(x => x.ngayrv)),
                    currentObj.bnnoitru.OfName<bnnoitru>(x => x.thangrv).addPrefixString("nt."),
                    currentObj.bnnoitru.OfName<bnnoitru>(x => x.namrv).addPrefixString("nt.")));
                else stSQL += " WHERE {0} ".toVFormat(
                    login.timeBC.xCreateConditionLoaiBC(
                    "nt.{0}".toVFormat(currentObj.bnnoitru.OfName<bnnoitru>(x => x.ngayvv)),
                    currentObj.bnnoitru.OfName<bnnoitru>(x => x.thangkt).addPrefixString("nt."),
                    currentObj.bnnoitru.OfName<bnnoitru>(x => x.namkt).addPrefixString("nt.")));
                return stSQL;
            }
            catch (Exception ex)
            {
                // Rethrows through newException, tagged with the current method.
                throw ex.newException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Danh mục thuốc theo STT 04/2017/TT-BYT.
        /// </summary>
        public List<dmbyt_tt04_2017> lstTT04
        {
            get
            {
                // The first read runs findList and caches the result, so later reads cost no
                // query.
                if (m_lstTT04.IsNull()) m_lstTT04 = findEntity.findList<dmbyt_tt04_2017>();
                return m_lstTT04;
            }
        }

        /// <summary>
        /// Danh sách bệnh nhân do Adapter load.
        /// </summary>
        public List<dsbenhnhan> lstData { get; set; }

        /// <summary>
        /// Load dữ liệu theo phương pháp.
        /// </summary>
        /// <param name="v_load">v_loadRaVien.</param>
        public void loadData(v_loadRaVien v_load)
        {
            try
            {
                // Cleared first so that a failed query leaves lstData null rather than holding the
                // previous load.
                lstData = null;
                DataTable dt = CmdPgSQL.GetDataTable(xSQLBenhNhan(v_load));
                lstData = dt.ToList<dsbenhnhan>();
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }

        public enum v_loadRaVien
        {
            RaVien = 0,
            ChuaRaVien = 1,
        }

        public enum v_loadPshdxn
        {
            loadPshdxn = 0,
            loadChungTu = 1,
        }

        /// <summary>
        /// Tên hiển thị của phương pháp load.
        /// </summary>
        /// <param name="v_load">v_loadRaVien</param>
        /// <returns>Ra viện, Chưa ra viện.</returns>
        public static string dg_loadRaVien(v_loadRaVien v_load)
        {
            switch (v_load)
            {
                case v_loadRaVien.RaVien:
                    return "Ra viện";
                case v_loadRaVien.ChuaRaVien:
                    return "Chưa ra viện";
            }
            // Reached for any value outside the two enum members.
            return "";
        }

        /// <summary>
        /// Chuỗi SQL load dịch vụ, thuốc trong hóa đơn xuất viện BHYT
        /// </summary>
        /// <param name="benhnhan">dsbenhnhan: Danh sách bệnh nhân lấy được từ database.</param>
        /// <returns>Chuỗi SQL</returns>
        public String xSQLPshdxn(dsbenhnhan benhnhan)
        {
            try
            {
                String stSQL = "";

                stSQL += " SELECT  hd.oid, hd.mabn, hd.makh, hd.mahh, ";
                stSQL += "         hd.soluong, hd.giaban, hd.giabhyt, hd.thanhtienbhyt, hd.thanhtien, ";
                stSQL += "         thuoc.tenhh, thuoc.dvt, thuoc.mahh_byt, ";
                stSQL += "         ct.macls, cls.tencls, ";
                // The patient's muchuong and luongtt are written into the query as constants, so
                // every returned row carries them.
                stSQL += "         {0} AS {1}, ".toVFormat(benhnhan.muchuong, pshdxn.OfName<pshdxn>(x => x.muchuong));
                stSQL += "         {0} AS {1}, ".toVFormat(benhnhan.luongtt, pshdxn.OfName<pshdxn>(x => x.luongtt));
                stSQL += "         hd.giabhyt AS {0}, ".toVFormat(pshdxn.OfName<pshdxn>(x => x.giabhyt_old));
                stSQL += "         hd.thanhtienbhyt AS {0}, ".toVFormat(pshdxn.OfName<pshdxn>(x => x.thanhtienbhyt_old));
                stSQL += "         hd.bhyt AS {0}, ".toVFormat(pshdxn.OfName<pshdxn>(x => x.bhyt_old));
                stSQL += "         hd.loaixn AS {0}, ".toVFormat(pshdxn.OfName<pshdxn>(x => x.loaixn));
                stSQL += "         hd.sohd AS {0}, ".toVFormat(pshdxn.OfName<pshdxn>(x => x.sohd));
                stSQL += "         ct.oid AS {0}, ".toVFormat(pshdxn.OfName<pshdxn>(x => x.chungtu_oid));
                stSQL += "         '' AS chuan_sql ";
                stSQL += " FROM {0} AS hd ".toVFormat(O.OfTable(currentObj.pshdxn));
                stSQL += " INNER JOIN {0} AS thuoc ".toVFormat(O.OfTable(currentObj.dmthuoc));
                stSQL += "     ON thuoc.mahh = hd.mahh ";
                stSQL += " INNER JOIN current.chungtu AS ct ";
                // Document rows with xoa other than 0 are excluded, and a bill line without a
                // matching document is dropped.
                stSQL += "     ON ct.mabn = hd.mabn AND ct.makh = hd.makh AND ct.sohd = hd.sohd AND ct.loaixn = hd.loaixn AND ct.xoa = 0 ";
                // Left join, so a document with no macls still returns a row with an empty tencls.
                stSQL += " LEFT JOIN current.dmcls AS cls ON cls.macls = ct.macls ";
                stSQL += " WHERE hd.xoa = 0 ";
                stSQL += "     AND hd.bhyt = 1 ";
                stSQL += "     AND hd.kyhieu <> 'TMO' ";
                // mabn goes through toPgVAR before it is placed in the query. The bill's makh is
                // matched against the patient's maba.
                stSQL += "     AND hd.mabn = {0} ".toVFormat(benhnhan.mabn.toPgVAR());
                stSQL += "     AND hd.makh = {0} ".toVFormat(benhnhan.maba.toPgVAR());

                return stSQL;
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Load dữ liệu hóa đơn thuốc, vật tư (xuất viện BHYT).
        /// </summary>
        /// <param name="benhnhan">dsbenhnhan: Danh sách bệnh nhân lấy được từ database.</param>
        /// <param name="load">v_loadPshdxn</param>
        /// <returns>List pshdxn</returns>
        public List<pshdxn> loadPshdxn(dsbenhnhan benhnhan, v_loadPshdxn load = v_loadPshdxn.loadPshdxn)
        {
            try
            {
                // Returns null, not an empty list, when the patient or either key is missing, so
                // callers must check for null.
                if (benhnhan.IsNull() || benhnhan.mabn.IsEmpty()|| benhnhan.maba.IsEmpty()) return null;

                List<pshdxn> lst = null;
                // Passes through whatever ToList returns, which the next two blocks check for null
                // before use.
                lst = CmdPgSQL.GetDataTable(xSQLPshdxn(benhnhan)).ToList<pshdxn>();

                //Chỉ giữ các bản ghi có trong danh mục TT04
                if (lst.IsNotNull() && lst.Count > 0)
                    lst = lst.Where(x => lstTT04.Where(y => y.ma_vat_tu.forceEqual(x.mahh_byt)).Any()).ToList();

                //Order by và nhóm
                if (lst.IsNotNull() && lst.Count > 0)
                {
                    // Drops rows without macls. The second OrderBy replaces the first as the sort
                    // key, so the result is in Oid order, with ties kept in macls order because
                    // LINQ OrderBy is stable.
                    if (load == v_loadPshdxn.loadPshdxn) lst = lst.Where(x => x.macls.IsNotEmpty()).OrderBy(x => x.macls).OrderBy(x => x.Oid).ToList();
                    else if (load == v_loadPshdxn.loadChungTu)
                    {
                        // Builds one row per (sohd, loaixn, chungtu_oid) group. mabn, makh and
                        // macls come from the group's first row and thanhtien is summed, so lines
                        // of 50000 and 30000 give 80000. All other fields keep their defaults.
                        lst = lst.GroupBy(x => new { x.sohd, x.loaixn, x.chungtu_oid }).Select
                        (grp => new pshdxn() { sohd = grp.Key.sohd, loaixn = grp.Key.loaixn, chungtu_oid = grp.Key.chungtu_oid, mabn = grp.First().mabn, makh = grp.First().makh, macls = grp.First().macls, thanhtien = grp.Sum(x => x.thanhtien) }
                        ).ToList();
                    }                        
                }

                return lst;

            }
            catch (Exception ex)
            {
                // Passes the patient with the exception so the failing input travels with it.
                throw ex.newException(new StackFrame().GetMethod(), benhnhan);
            }
        }
    }
}
