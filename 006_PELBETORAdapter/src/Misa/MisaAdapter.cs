/*
 * Queries PostgreSQL tables in the current schema for patient visits, billing, drugs, services and
 * supplier vouchers, and keeps a log of processed vouchers in current.syncmisa. LoadDS builds the
 * candidate list by uniting three queries: outpatient visits, inpatient discharges and cash
 * receipts. GetThuoc, GetCLS and GetPhieuthu then fetch the drug lines, service lines and receipts
 * for one patient key (mabn, makb, maba). InsertMisaData calls CheckExist first and adds a log row
 * only when no row has the same four keys, and GetMisaData reads the log back. Every method that
 * returns a DataTable also leaves it in the shared dt field.
 */
using LibraryApp;
using Npgsql;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.current;
using System;
using System.Data;
using System.IO;

namespace PELBETOR.Adapter.Misa
{
    /// <summary>
    /// Keeps no state between calls except the connection and the last result table. Each method
    /// builds its SQL text and then runs it.
    /// </summary>
    public class MisaAdapter
    {
        /// <summary>
        /// Captured once, when the object is constructed, from the static ClsConnection.conn. Every
        /// NpgsqlHelper call in this class runs on it. GetDMthuoc and GetDMCLS go through CmdPgSQL
        /// instead and do not pass it.
        /// </summary>
        private NpgsqlConnection conn = ClsConnection.conn;
        /// <summary>
        /// Overwritten by every query method, which then returns the same reference. A table a
        /// caller got earlier is not changed by a later call, because the field is reassigned
        /// rather than filled in place.
        /// </summary>
        private DataTable dt;
        //*** Lấy các phiếu đã đồng bộ sang Misa
        public DataTable GetMisaData(DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            // Reads log rows whose accounting month and year match exactly and whose voucher date,
            // cut to a day, falls inside the range, newest first. The LEFT JOINs add the patient
            // name, the age text and the cashier's name, so a log row with no matching
            // registration, receipt or staff row is still returned with those columns null. Age
            // example: tuoi 5 with dvttuoi 2 gives '5 tháng'. Any dvttuoi other than 1 or 2 gives
            // 'ngày'. The registration join compares maba through COALESCE, so a null and an empty
            // maba count as equal.
            string sql = "SELECT  misa.soct,misa.tongtienct, misa.mabn, misa.makb, COALESCE(misa.maba,'') AS maba, bn.holot ||' '|| bn.ten AS hoten_bn,   \r\n" +
                                    "dk.tuoi ||' '|| (CASE WHEN dk.dvttuoi = 1 THEN 'tuổi' WHEN dk.dvttuoi = 2 THEN 'tháng' ELSE 'ngày' END) AS tuoi,misa.tenkh,\r\n" +
                                    "to_char(misa.ngayct,'DD/MM/YYYY HH24:MI:SS') AS ngayct, to_char(misa.ngayguict,'DD/MM/YYYY HH24:MI:SS') AS ngayguict,\r\n" +
                                    "misa.lydo, misa.loaipt, nv.holot ||' '|| nv.ten AS nvthu, misa.thangkt||'/'||misa.namkt AS thangkt\r\n" +
                              "FROM  current.syncmisa misa                                     \r\n" +
                                    "LEFT JOIN current.psdangky dk ON dk.mabn = misa.mabn AND dk.makb = misa.makb AND COALESCE(dk.maba,'') = COALESCE(misa.maba,'')\r\n" +
                                    "LEFT JOIN current.thuchi tc ON tc.mabn = misa.mabn AND tc.makb = misa.makb AND tc.soct = misa.soct\r\n" +
                                    "LEFT JOIN current.dmbenhnhan bn ON bn.mabn = misa.mabn\r\n" +
                                    "LEFT JOIN current.dmnhanvien nv ON nv.taikhoan = tc.taikhoan\r\n" +
                              "WHERE misa.thangkt = :thangkt\r\n" +
                                    "AND misa.namkt = :namkt\r\n" +
                                    "AND misa.ngayct::date >= :tungay\r\n" +
                                    "AND misa.ngayct::date <= :denngay\r\n" +
                              "ORDER BY misa.ngayct DESC";

            // Both DateTime values are reduced to midnight with .Date to match the ::date casts in
            // the SQL. Null month or year strings become "", which matches no row unless the
            // stored value is also "".
            object[,] param =
            {
                {"tungay", tungay.Date},
                {"denngay", denngay.Date},
                {"thangkt", thangkt ?? ""},
                {"namkt", namkt ?? ""}
            };
            try
            {
                // This empty table is replaced at once by the query result on the next line.
                dt = new DataTable();
                dt = NpgsqlHelper.ExecuteDataTable(conn, CommandType.Text, sql, CreateParameters.ParamArray(param));
            }
            catch (Exception ex)
            { throw ex; }
            // Returns the table filled by the query. If the query throws, the exception reaches
            // the caller and dt keeps the empty table assigned just before.
            return dt;
        }
        //*** Thêm Data. 
        public int InsertMisaData(string mabn, string makb, string maba, string soct, string loaipt, string tenkh, string lydo, decimal tongtienct,
                                  string thangkt, string namkt, DateTime ngayct, string syncResult)
        {
            // Stays 0 when a log row with the same keys already exists, so callers can tell a
            // skipped insert (0) from a new one.
            int ret = 0;
            // Duplicate check on mabn, makb, maba and soct. A non-null result means a matching row
            // is already there, and the insert is skipped.
            object exist = CheckExist(mabn, makb, maba, soct);
            if (exist == null)
            {
                // VALUES is positional, so the parameter order has to follow the column order of
                // current.syncmisa. The twelfth value is the server's current timestamp, not one
                // sent by the caller. RETURNING soct makes the insert produce a one-row result,
                // which the code counts.
                string sql = @"INSERT INTO current.syncmisa VALUES(:mabn,:makb,:maba,:soct,:loaipt,:tenkh,
                                                                :lydo,:tongtienct,:thangkt,:namkt,:ngayct,(SELECT CURRENT_TIMESTAMP),:syncresult) RETURNING soct";
                // Every string key is coalesced to "", so a null maba is stored as "". This
                // matches the COALESCE(maba,'') comparisons in CheckExist and GetMisaData.
                object[,] param =
                {
                    {"mabn", mabn ?? ""},
                    {"makb", makb ?? ""},
                    {"maba", maba ?? ""},
                    {"soct", soct ?? ""},
                    {"loaipt", loaipt ?? ""},
                    {"tenkh", tenkh ?? ""},
                    {"lydo", lydo ?? ""},
                    {"tongtienct", tongtienct},
                    {"thangkt", thangkt ?? ""},
                    {"namkt", namkt ?? ""},
                    {"ngayct", ngayct},
                    {"syncresult", "'" + syncResult + "'"}
                };
                // The count of RETURNING rows is the insert result: 1 after a successful
                // single-row insert. A database error propagates as an exception rather than a 0.
                ret = NpgsqlHelper.ExecuteDataTable(conn, CommandType.Text, sql, CreateParameters.ParamArray(param)).Rows.Count;
            }
            // 0 for a duplicate, otherwise the number of rows the INSERT returned.
            return ret;
        }
        //Kiểm tra đồng bộ
        public object CheckExist(string mabn, string makb, string maba, string soct)
        {
            // SELECT * means column 0 of the result is the table's first column, which the
            // positional insert fills with mabn. maba is compared through COALESCE, so an empty
            // string from the caller also matches a stored null.
            string sql = "SELECT * FROM current.syncmisa WHERE mabn = :mabn AND makb = :makb AND COALESCE(maba,'') = :maba AND soct = :soct";
            object[,] param =
            {
                {"mabn", mabn ?? ""},
                {"makb", makb ?? ""},
                {"maba", maba ?? ""},
                {"soct", soct ?? ""}
            };
            DataTable found = NpgsqlHelper.ExecuteDataTable(conn, CommandType.Text, sql, CreateParameters.ParamArray(param));
            // Returns the first column of the first match, or null when nothing matches.
            // InsertMisaData only tests for null, so a matching row with a DBNull in that column
            // still counts as existing.
            return found.Rows.Count > 0 ? found.Rows[0][0] : null;
        }

        //**** Lấy danh sách để đồng bộ ****
        public DataTable LoadDS(DateTime ngaybd, DateTime ngaykt, string thangkt, string namkt)
        {
            // The final SQL is these three queries joined by UNION. Each branch must return the
            // same number of columns in the same order with compatible types, ending in soct, or
            // PostgreSQL rejects the statement.
            string sql = "";
            string ngoaitruSQL = "";
            string noitruSQL = "";
            string bl_ngoaitru = "";

            // Outpatient branch: registrations with a non-empty mathe and ttkham > 0 in the
            // period, whose maba is empty or starts with N with bant = 1. The cls and thuoc
            // subqueries total service and drug amounts per (mabn, makb) for the same month, year
            // and date range. Example for psptthu: clsbh 300000 plus thuocbh 200000 makes 500000,
            // which is more than a tienthu of 400000, so with mienchitra 0 the row gets ptthu. It
            // also gets ptthu whenever tuyen = 1, and 0 whenever mienchitra is not 0.
            ngoaitruSQL =
                            "SELECT DISTINCT dk.mabn, dk.makb, COALESCE(dk.maba,'') AS maba, bn.holot ||' '|| bn.ten AS bn_hoten, \r\n" +
                                "dk.tuoi ||' '|| CASE WHEN dk.dvttuoi = 1 THEN 'tuổi' WHEN dk.dvttuoi = 2 THEN 'tháng' ELSE 'ngày' END AS tuoi,\r\n" +
                                "CASE WHEN bn.gioitinh = 0 THEN 'Nữ' ELSE 'Nam' END as gioitinh , bn.diachi ,dk.madt, dk.ptthu,\r\n" +
                                "dk.mienchitra, CASE WHEN ((COALESCE(cls.clsbh,0) + COALESCE(thuoc.thuocbh,0)) > dk.tienthu OR dk.tuyen = 1) AND dk.mienchitra = 0 THEN dk.ptthu ELSE 0 END AS psptthu,\r\n" +
                                "to_char(dk.ngaymienct,'DD/MM/YYYY') AS ngaymienct, COALESCE(dk.mathe,'') AS mathe, dk.tuyen, dk.tuyenxml, COALESCE(dk.dain,0) as ketthuc, to_char(dk.ngayinphieu,'DD/MM/YYYY HH24:MI:SS') AS ngayra,\r\n" +
                                "COALESCE(cls.clsbh,0) AS clsbh, COALESCE(cls.clstp, 0) AS clstp, COALESCE(thuoc.thuocbh, 0) AS thuocbh, cls.clsbh_dathu, cls.clstp_dathu, \r\n" +
                                "cls.clsbh_chuathu, cls.clstp_chuathu, COALESCE(thuoc.thuoctp,0) AS thuoctp, dk.tienthu, (COALESCE(cls.clsbh,0) + COALESCE(thuoc.thuocbh,0))::NUMERIC(10,0) AS psbh,\r\n" +
                                "COALESCE(cls.clstp,0) + COALESCE(thuoc.thuoctp,0) AS pstp, '' AS soct\r\n" +
                            "FROM current.psdangky dk\r\n" +
                                "LEFT JOIN current.dmbenhnhan bn ON bn.mabn = dk.mabn\r\n" +
                                "LEFT JOIN \r\n" +
                                  "(\r\n" +
                                    "SELECT cd.mabn, cd.makb,\r\n" +
                                      "sum(CASE WHEN dt.bhyt IN (1,2) AND cd.bhyt = 1 THEN cd.giabh*cd.soluong ELSE 0 END) AS clsbh,\r\n" +
                                      "sum(CASE WHEN dt.bhyt NOT IN (1,2) AND cd.bhyt = 0 THEN cd.giabh*cd.soluong ELSE 0 END) AS clstp,\r\n" +
                                      "sum(CASE WHEN dt.bhyt IN (1,2) AND cd.bhyt = 1 AND cd.dathu = 0 AND COALESCE(cd.soctvp,'') = '' THEN cd.giabh*cd.soluong ELSE 0 END) AS clsbh_chuathu,\r\n" +
                                      "sum(CASE WHEN dt.bhyt IN (1,2) AND cd.bhyt = 1 AND cd.dathu = 1 AND COALESCE(cd.soctvp,'') != '' THEN cd.giabh*cd.soluong ELSE 0 END) AS clsbh_dathu,    \r\n" +
                                      "sum(CASE WHEN cd.bhyt = 0 AND cd.dathu = 0 AND COALESCE(cd.soctvp,'') = '' THEN cd.giabh*cd.soluong \r\n" +
                                               "WHEN cd.bhyt = 1 AND COALESCE(cd.chenhlech,0) > 0 AND COALESCE(cd.soctvpcl,'') = '' THEN cd.chenhlech*soluong ELSE 0 END) AS clstp_chuathu,    \r\n" +
                                      "sum(CASE WHEN cd.bhyt = 0 AND cd.dathu = 1 AND COALESCE(cd.soctvp,'') != '' THEN cd.giabh*cd.soluong ELSE 0 END) AS clstp_dathu\r\n" +
                                    "FROM current.chidinhcls cd\r\n" +
                                    "LEFT JOIN current.dmdoituong dt ON dt.madt = cd.madt\r\n" +
                                    "WHERE cd.xoa = 0\r\n" +
                                    "AND cd.thangkt = :thangkt\r\n" +
                                    "AND cd.namkt = :namkt\r\n" +
                                    "AND cd.ngaykcb::date >= :tungay\r\n" +
                                    "AND cd.ngaykcb::date <= :denngay\r\n" +
                                    "GROUP BY cd.mabn, cd.makb\r\n" +
                                  ") AS cls ON cls.mabn = dk.mabn AND cls.makb = dk.makb\r\n" +
                                "LEFT JOIN\r\n" +
                                "(\r\n" +
	                                "SELECT hd.mabn, hd.makh,\r\n" +
                                      "sum(CASE WHEN dt.bhyt IN (1,2) AND hd.bhyt = 1 AND hd.loaixn = 'xbb' AND COALESCE(hd.kyhieu,'') = '' THEN (CASE WHEN COALESCE(hd.giabhyt,0) > 0 THEN hd.thanhtienbhyt ELSE hd.thanhtien END) ELSE 0 END) AS  thuocbh,\r\n" +
                                      "sum(CASE WHEN dt.bhyt NOT IN (1,2) AND hd.bhyt = 0 AND hd.loaixn = 'xbb' AND COALESCE(hd.kyhieu,'') = '' THEN (CASE WHEN COALESCE(hd.giabhyt,0) > 0 THEN hd.thanhtienbhyt ELSE hd.thanhtien END) ELSE 0 END) AS  thuoctp,\r\n" +
                                      "sum(CASE WHEN dt.bhyt IN (1,2) AND COALESCE(hd.soctvp,'') != '' AND hd.bhyt = 1 AND hd.loaixn = 'xbb' AND COALESCE(hd.kyhieu,'') = '' THEN (CASE WHEN COALESCE(hd.giabhyt,0) > 0 THEN hd.thanhtienbhyt ELSE hd.thanhtien END) ELSE 0 END) AS  thuocbh_dathu,\r\n" +
                                      "sum(CASE WHEN dt.bhyt IN (1,2) AND COALESCE(hd.soctvp,'') = '' AND hd.bhyt = 1 AND hd.loaixn = 'xbb' AND COALESCE(hd.kyhieu,'') = '' THEN (CASE WHEN COALESCE(hd.giabhyt,0) > 0 THEN hd.thanhtienbhyt ELSE hd.thanhtien END) ELSE 0 END) AS  thuocbh_chuathu,\r\n" +
                                      "sum(CASE WHEN dt.bhyt NOT IN (1,2) AND COALESCE(hd.soctvp,'') = '' AND hd.bhyt = 0 AND hd.loaixn = 'xbb' AND COALESCE(hd.kyhieu,'') = '' THEN hd.thanhtien ELSE 0 END) AS  thuoctp_chuathu,\r\n" +
                                      "sum(CASE WHEN dt.bhyt NOT IN (1,2) AND COALESCE(hd.soctvp,'') != '' AND hd.bhyt = 0 AND hd.loaixn = 'xbb' AND COALESCE(hd.kyhieu,'') = '' THEN hd.thanhtien ELSE 0 END) AS  thuoctp_dathu\r\n" +
                                    "FROM current.pshdxn hd LEFT JOIN\r\n" +
                                    "current.dmdoituong dt ON dt.madt = hd.madt\r\n" +
                                    "WHERE hd.xoa = 0 " +
                                    "AND hd.makh NOT LIKE 'N%'\r\n" +
                                    "AND hd.thangkt = :thangkt\r\n" +
                                    "AND hd.namkt = :namkt\r\n" +
                                    "AND hd.ngayhd::date >= :tungay\r\n" +
                                    "AND hd.ngayhd::date <= :denngay\r\n" +
                                    "GROUP BY hd.mabn, hd.makh\r\n" +
                                ") AS thuoc ON thuoc.mabn = dk.mabn AND thuoc.makh = dk.makb " +
                            "WHERE (COALESCE(dk.maba,'') = '' OR (COALESCE(dk.maba,'') LIKE 'N%' AND dk.bant = 1))\r\n" +
                                "AND COALESCE(dk.mathe,'') != ''\r\n" +
                                "AND dk.ttkham > 0\r\n" +
                                "AND dk.ngaydk::date >= :tungay\r\n" +
                                "AND dk.ngaydk::date <= :denngay\r\n" +
                                "AND dk.thangkt = :thangkt\r\n" +
                                "AND dk.namkt = :namkt";

            // Inpatient branch: rows of bnnoitru with bant = 0, discharged (ngayrv) in the period
            // and month. The service subquery groups by maba as well and has no date filter, so it
            // totals all matching service rows for the stay. The drug subquery is joined on makh =
            // nt.maba rather than on makb. ketthuc comes from ravien. tienthu comes from the
            // joined registration and is null when there is none.
            noitruSQL =
                            " SELECT DISTINCT nt.mabn, nt.makb, nt.maba, bn.holot ||' '|| bn.ten AS bn_hoten, \r\n" +
                                "dk.tuoi ||' '|| CASE WHEN dk.dvttuoi = 1 THEN 'tuổi' WHEN dk.dvttuoi = 2 THEN 'tháng' ELSE 'ngày' END AS tuoi,\r\n" +
                                "CASE WHEN bn.gioitinh = 0 THEN 'Nữ' ELSE 'Nam' END as gioitinh , bn.diachi,nt.madt, nt.ptthu,\r\n" +
                                "nt.mienchitra, CASE WHEN ((COALESCE(cls.clsbh,0) + COALESCE(thuoc.thuocbh,0)) > nt.tienthu OR nt.tuyen = 1) AND nt.mienchitra = 0 THEN nt.ptthu ELSE 0 END AS psptthu,\r\n" +
                                "to_char(nt.ngaymienct,'DD/MM/YYYY') AS ngaymienct, COALESCE(nt.mathe,'') AS mathe, nt.tuyen, nt.tuyenxml, nt.ravien as ketthuc,\r\n" +
                                "to_char(nt.ngayrv,'DD/MM/YYYY HH24:MI:SS') AS ngayra,\r\n" +
                                "COALESCE(cls.clsbh,0) AS clsbh, \r\n" +
                                "COALESCE(cls.clstp, 0) AS clstp,\r\n" +
                                "COALESCE(thuoc.thuocbh, 0) AS thuocbh,\r\n" +
                                "cls.clsbh_dathu, cls.clstp_dathu, cls.clsbh_chuathu, cls.clstp_chuathu,\r\n" +
                                "COALESCE(thuoc.thuoctp,0) AS thuoctp, dk.tienthu,\r\n" +
                                "(COALESCE(cls.clsbh,0) + COALESCE(thuoc.thuocbh,0))::NUMERIC(10,0) AS psbh,\r\n" +
                                "COALESCE(cls.clstp,0) + COALESCE(thuoc.thuoctp,0) AS pstp,\r\n" +
                                "'' AS soct\r\n" +
                           "FROM current.bnnoitru nt\r\n" +
                                "LEFT JOIN current.dmbenhnhan bn ON bn.mabn = nt.mabn\r\n" +
                                "LEFT JOIN current.psdangky dk ON dk.mabn = nt.mabn AND dk.makb = nt.makb AND COALESCE(dk.maba,'') = nt.maba\r\n" +
                                "LEFT JOIN \r\n" +
                                  "(\r\n" +
                                    "SELECT cd.mabn, cd.makb, COALESCE(cd.maba,'') AS maba,\r\n" +
                                    "sum(CASE WHEN dt.bhyt IN (1,2) AND cd.bhyt = 1 THEN cd.giabh*cd.soluong ELSE 0 END) AS clsbh,\r\n" +
                                    "sum(CASE WHEN dt.bhyt NOT IN (1,2) AND cd.bhyt = 0 THEN cd.giabh*cd.soluong ELSE 0 END) AS clstp,\r\n" +
                                    "sum(CASE WHEN dt.bhyt IN (1,2) AND cd.bhyt = 1 AND cd.dathu = 0 AND COALESCE(cd.soctvp,'') = '' THEN cd.giabh*cd.soluong ELSE 0 END) AS clsbh_chuathu,\r\n" +
                                    "sum(CASE WHEN dt.bhyt IN (1,2) AND cd.bhyt = 1 AND cd.dathu = 1 AND COALESCE(cd.soctvp,'') != '' THEN cd.giabh*cd.soluong ELSE 0 END) AS clsbh_dathu,    \r\n" +
                                    "sum(CASE WHEN cd.bhyt = 0 AND cd.dathu = 0 AND COALESCE(cd.soctvp,'') = '' THEN cd.giabh*cd.soluong \r\n" +
    		                                  "WHEN cd.bhyt = 1 AND COALESCE(cd.chenhlech,0) > 0 AND COALESCE(cd.soctvpcl,'') = '' THEN cd.chenhlech*soluong ELSE 0 END) AS clstp_chuathu,    \r\n" +
                                    "sum(CASE WHEN cd.bhyt = 0 AND cd.dathu = 1 AND COALESCE(cd.soctvp,'') != '' THEN cd.giabh*cd.soluong ELSE 0 END) AS clstp_dathu\r\n" +
                                    "FROM current.chidinhcls cd\r\n" +
                                    "LEFT JOIN current.dmdoituong dt ON dt.madt = cd.madt\r\n" +
                                    "WHERE cd.xoa = 0 \r\n" +
                                    "AND ((COALESCE(cd.maba,'') LIKE 'N%' AND bant = 0) OR cd.noitru = 1)\r\n" +
                                    "GROUP BY cd.mabn, cd.makb,cd.maba\r\n" +
                                  ") AS cls ON cls.mabn = nt.mabn AND cls.makb = nt.makb AND cls.maba = nt.maba  \r\n" +
                                "LEFT JOIN\r\n" +
                                "(\r\n" +
	                                "SELECT hd.mabn, hd.makh, \r\n" +
                                      "sum(CASE WHEN dt.bhyt IN (1,2) AND hd.bhyt = 1 AND hd.loaixn = 'xbb' AND COALESCE(hd.kyhieu,'') = '' THEN (CASE WHEN COALESCE(hd.giabhyt,0) > 0 THEN hd.thanhtienbhyt ELSE hd.thanhtien END) ELSE 0 END) AS  thuocbh,\r\n" +
                                      "sum(CASE WHEN dt.bhyt NOT IN (1,2) AND hd.bhyt = 0 AND hd.loaixn = 'xbb' AND COALESCE(hd.kyhieu,'') = '' THEN (CASE WHEN COALESCE(hd.giabhyt,0) > 0 THEN hd.thanhtienbhyt ELSE hd.thanhtien END) ELSE 0 END) AS  thuoctp,\r\n" +
                                      "sum(CASE WHEN dt.bhyt IN (1,2) AND COALESCE(hd.soctvp,'') != '' AND hd.bhyt = 1 AND hd.loaixn = 'xbb' AND COALESCE(hd.kyhieu,'') = '' THEN (CASE WHEN COALESCE(hd.giabhyt,0) > 0 THEN hd.thanhtienbhyt ELSE hd.thanhtien END) ELSE 0 END) AS  thuocbh_dathu,\r\n" +
                                      "sum(CASE WHEN dt.bhyt IN (1,2) AND COALESCE(hd.soctvp,'') = '' AND hd.bhyt = 1 AND hd.loaixn = 'xbb' AND COALESCE(hd.kyhieu,'') = '' THEN (CASE WHEN COALESCE(hd.giabhyt,0) > 0 THEN hd.thanhtienbhyt ELSE hd.thanhtien END) ELSE 0 END) AS  thuocbh_chuathu,\r\n" +
                                      "sum(CASE WHEN dt.bhyt NOT IN (1,2) AND COALESCE(hd.soctvp,'') = '' AND hd.bhyt = 0 AND hd.loaixn = 'xbb' AND COALESCE(hd.kyhieu,'') = '' THEN hd.thanhtien ELSE 0 END) AS  thuoctp_chuathu,\r\n" +
                                      "sum(CASE WHEN dt.bhyt NOT IN (1,2) AND COALESCE(hd.soctvp,'') != '' AND hd.bhyt = 0 AND hd.loaixn = 'xbb' AND COALESCE(hd.kyhieu,'') = '' THEN hd.thanhtien ELSE 0 END) AS  thuoctp_dathu\r\n" +
                                    "FROM current.pshdxn hd LEFT JOIN\r\n" +
                                    "current.dmdoituong dt ON dt.madt = hd.madt\r\n" +
                                    "WHERE hd.xoa = 0  " +
                                    "AND ((hd.makh LIKE 'N%' AND hd.bant = 0) OR hd.noitru = 1)\r\n" +
                                    "GROUP BY hd.mabn, hd.makh\r\n" +
                                ") AS thuoc ON thuoc.mabn = nt.mabn AND thuoc.makh = nt.maba\r\n" +
                            "WHERE nt.bant = 0\r\n" +
                                "AND nt.ngayrv::date >= :tungay\r\n" +
                                "AND nt.ngayrv::date <= :denngay\r\n" +
                                "AND nt.thangrv = :thangkt\r\n" +
                                "AND nt.namrv = :namkt";

            // Receipt branch: one row per thuchi voucher of the period, excluding mabn starting
            // with BLN and loai 'tu', 'pc' and 'blt'. Every breakdown column is a fixed 0 so the
            // shape matches the other branches. Only psbh and pstp, from thucthubh and thucthutp,
            // carry amounts, and this is the only branch that fills soct. maba is blanked when the
            // registration's makb equals the receipt's makb or its bant is 1.
            bl_ngoaitru =
                              "SELECT  DISTINCT tc.mabn, dk.makb, \r\n" +
                                    "CASE WHEN dk.makb = tc.makb OR dk.bant = 1 THEN '' ELSE COALESCE(dk.maba, '') END AS maba,\r\n" +
                                    "bn.holot ||' '|| bn.ten AS bn_hoten, \r\n" +
                                    "tc.tuoi || ' ' || CASE WHEN tc.dvttuoi = 1 THEN 'tuổi' WHEN tc.dvttuoi = 2 THEN 'tháng' ELSE 'ngày' END AS tuoi, \r\n" +
                                    "CASE WHEN bn.gioitinh = 0 THEN 'Nữ' ELSE 'Nam' END AS gioitinh, \r\n" +
                                    "CASE WHEN COALESCE(tc.diachi,'') = '' THEN bn.diachi ELSE tc.diachi END AS diachi,\r\n" +
                                    "tc.madt, tc.ptthu, 0 AS mienchitra, 0 AS psptthu, NULL AS ngaymienct,\r\n" +
                                    "'' AS mathe, 0 AS tuyen, 0 AS tuyenxml, 1 AS ketthuc,\r\n" +
                                    "to_char(tc.ngayct, 'DD/MM/YYYY HH24:MI:SS') AS ngayra,\r\n" +
                                    "0 AS clsbh, 0 AS clstp, 0 AS thuocbh, 0 AS clsbh_dathu, 0 AS clstp_dathu,\r\n" +
                                    "0 AS clsbh_chuathu, 0 AS clstp_chuathu, 0 AS thuoctp, 0 AS tienthu, \r\n" +
                                    "COALESCE(tc.thucthubh, 0) AS psbh, COALESCE(tc.thucthutp, 0) AS pstp, tc.soct\r\n" +
                                "FROM current.thuchi tc\r\n" +
                                "LEFT JOIN current.dmbenhnhan bn ON bn.mabn = tc.mabn\r\n" +
                                "LEFT JOIN current.psdangky dk \r\n" +
                                    "ON dk.mabn = tc.mabn \r\n" +
                                    "AND (dk.makb = tc.makb OR COALESCE(dk.maba, '') = tc.makb)\r\n" +
                                "WHERE \r\n" +
                                    "tc.xoa = 0\r\n" +
                                    "AND tc.mabn NOT LIKE 'BLN%'\r\n" +
                                    "AND tc.ngayct::date >= :tungay\r\n" +
                                    "AND tc.ngayct::date <= :denngay\r\n" +
                                    "AND tc.thangkt = :thangkt\r\n" +
                                    "AND tc.namkt = :namkt\r\n" +
                                    "AND tc.loai NOT IN ('tu','pc','blt') ";

            // UNION, not UNION ALL, drops rows that are identical across or within branches. A
            // patient can still appear more than once when any column differs, for example once
            // per receipt number.
            sql = sql + ngoaitruSQL + " UNION " + noitruSQL + " UNION " + bl_ngoaitru;

            dt = new DataTable();

            // Unlike the other methods, thangkt and namkt are passed as given here, without the ??
            // "" fallback.
            object[,] param =
			{
				{"tungay", ngaybd.Date},
				{"denngay", ngaykt.Date},
				{"thangkt", thangkt},
				{"namkt", namkt}
			};
            // The table checks run on every call, before the query. An exception from either the
            // checks or the query is rethrown to the caller.
            try
            {
                // On a fresh database the tables read here (and by Get* below) are made from their entities.
                foreach (var t in new[] { typeof(psdangky), typeof(dmbenhnhan), typeof(chidinhcls), typeof(dmdoituong), typeof(pshdxn), typeof(bnnoitru), typeof(thuchi) })
                    ClsDBStruc.Check(t);
                dt = NpgsqlHelper.ExecuteDataTable(conn, CommandType.Text, sql, CreateParameters.ParamArray(param));
            }
            catch (Exception ex)
            { throw ex; }
            // Columns follow the outpatient branch's names, because a UNION takes its column names
            // from its first SELECT.
            return dt;
        }
        //****   Lấy thuốc trong phiếu:   ****
        public DataTable GetThuoc(string mabn, string makb, string maba, string soctvp)
        {
            string sql = "";
            // Lists drug issue lines for one patient with catalogue names, rounding thanhtien and
            // the insurance amount to whole numbers. Rows whose catalogue entry is missing still
            // appear, with null names. khoaduoc is 1 only for rows whose khochan is '14'.
            sql = "SELECT xn.mahh, dm.tenhh, dm.dvt, xn.soluong, xn.giavat, xn.giaban, xn.thanhtien::NUMERIC(10,0),\r\n" +
                                    "COALESCE(xn.giabhyt,0) AS giabh, COALESCE(xn.thanhtienbhyt,0)::NUMERIC(10,0) AS thanhtienbh, xn.khochan, \r\n" +
                                    "xn.bhyt, CASE WHEN xn.khochan = '14' THEN 1 ELSE 0 END AS khoaduoc\r\n" +
                                "FROM current.pshdxn xn \r\n" +
                                    "LEFT JOIN current.dmthuoc dm ON dm.mahh = xn.mahh\r\n" +
                                    "LEFT JOIN current.dmdoituong dt ON dt.madt = xn.madt\r\n" +
                                "WHERE xn.mabn = :mabn " +
                                    "AND xn.xoa = 0";

            // A visit with a maba is matched on it, otherwise on makb, because pshdxn stores
            // either key in makh. The unused parameter is still bound below.
            if (string.IsNullOrEmpty(maba))
                sql += " AND xn.makh = :makb";
            else
                sql += " AND xn.makh = :maba";

            // With a receipt number, it returns exactly the lines charged to that receipt. Without
            // one, it returns every insurance-flagged line whose object type has bhyt 1 or 2,
            // whether or not it was charged.
            if (!string.IsNullOrEmpty(soctvp))
                sql += " AND xn.soctvp = :soctvp ";
            else
                sql += " AND xn.bhyt = 1 AND dt.bhyt IN (1,2) ";

            // All four parameters are always bound, whichever placeholders the SQL ended up using.
            // Nulls become "".
            object[,] param =
            {
                {"mabn", mabn ?? ""},
                {"makb", makb ?? ""},
                {"maba", maba ?? ""},
                {"soctvp", soctvp ?? ""}
            };
            try
            {
                // Makes sure the drug catalogue table exists before the join reads it.
                ClsDBStruc.Check(typeof(dmthuoc));
                dt = new DataTable();
                dt = NpgsqlHelper.ExecuteDataTable(conn, CommandType.Text, sql, CreateParameters.ParamArray(param));
            }
            catch (Exception ex)
            { throw ex; }
            // May be empty when the patient key or receipt matches no undeleted line.
            return dt;
        }

        //****   Lấy CLS trong phiếu   ****
        public DataTable GetCLS(string mabn, string makb, string maba, string soctvp)
        {
            string sql = "";
            // Service lines are matched on all three keys, with maba compared through COALESCE, so
            // pass "" for a visit without maba. Only rows whose catalogue entry has an empty or
            // null macha are kept. Lines whose macls has no catalogue row also pass, because
            // COALESCE turns the missing value into "".
            sql = "SELECT cd.macls, dm.tencls, dm.dvt, cd.dongia, cd.giabh,cd.chenhlech, cd.soluong, cd.thanhtien, cd.ptmiengiam, cd.thanhtienmg\r\n" +
                                "FROM current.chidinhcls cd\r\n" +
                                  "LEFT JOIN current.dmcls dm ON dm.macls = cd.macls\r\n" +
                                  "LEFT JOIN current.dmdoituong dt ON dt.madt = cd.madt\r\n" +
                                "WHERE cd.mabn = :mabn\r\n" +
                                  "AND cd.makb = :makb\r\n" +
                                  "AND COALESCE(cd.maba,'') = :maba\r\n" +
                                  "AND COALESCE(dm.macha,'') = ''\r\n" +
                                  "AND cd.xoa = 0 ";

            // Same rule as GetThuoc: a receipt number selects the lines charged to it, and no
            // receipt number selects insurance-flagged lines for bhyt 1 or 2 object types.
            if (!string.IsNullOrEmpty(soctvp))
                sql += " AND cd.soctvp = :soctvp";
            else
                sql += " AND cd.bhyt = 1 AND dt.bhyt IN (1,2) ";

            object[,] param =
            {
                {"mabn", mabn ?? ""},
                {"makb", makb ?? ""},
                {"maba", maba ?? ""},
                {"soctvp", soctvp ?? ""}
            };
            try
            {
                // Makes sure the service catalogue table exists before the join.
                ClsDBStruc.Check(typeof(dmcls));
                dt = new DataTable();
                dt = NpgsqlHelper.ExecuteDataTable(conn, CommandType.Text, sql, CreateParameters.ParamArray(param));
            }
            catch (Exception ex)
            { throw ex; }
            return dt;
        }

        //****   Lấy thông tin phiếu thu   ****
        public DataTable GetPhieuthu(string mabn, string makb, string soct)
        {
            // With no soct, the extra condition is left out and every eligible receipt of the
            // visit is returned. With a soct, at most that voucher is returned.
            string strwhere = !string.IsNullOrEmpty(soct) ? " AND tc.soct = :soct " : "";

            // Excludes deleted receipts and loai 'tu', 'pc' and 'blt', the same set LoadDS leaves
            // out. ngayct is returned as text in year-month-day order, and the oldest receipt
            // comes first. The e-invoice fields are coalesced to "" so callers never see null
            // there.
            string sql = "SELECT soct, to_char(ngayct,'YYYY-MM-DD HH24:MI:SS') AS ngayct, tc.lydo, nv.holot ||' '|| nv.ten AS nguoithu, nv.manv,\r\n" +
                                "tc.nguoigiao, tc.thucthubh, tc.thucthutp, tc.tongtien, tc.thucthuct, tc.ptthu, tc.psptthu,tc.thucthu, tc.miengiam, tc.masothue, tc.tendonvibn,\r\n" +
                                "COALESCE(tc.khct_hddt,'') AS khct_hddt, COALESCE(tc.sobl_hddt,'') AS sobl_hddt, COALESCE(tc.quyen_hddt,'') AS quyen_hddt\r\n" +
                            "FROM current.thuchi tc\r\n" +
                                "LEFT JOIN current.dmnhanvien nv ON nv.taikhoan = tc.taikhoan\r\n" +
                            "WHERE mabn = :mabn AND makb = :makb AND xoa = 0 AND tc.loai NOT IN ('tu','pc','blt')\r\n" +
                                strwhere + "\r\n" +
                                "ORDER BY tc.ngayct";

            object[,] param =
            {
                {"mabn", mabn ?? ""},
                {"makb", makb ?? ""},
                {"soct", soct ?? ""}
            };
            try
            {
                // Makes sure the staff table exists before it is joined for the cashier name.
                ClsDBStruc.Check(typeof(dmnhanvien));
                dt = new DataTable();
                dt = NpgsqlHelper.ExecuteDataTable(conn, CommandType.Text, sql, CreateParameters.ParamArray(param));
            }
            catch (Exception ex)
            { throw ex; }
            // Receipts whose taikhoan matches no staff row still appear, with nguoithu and manv
            // null.
            return dt;
        }

        /// <summary>
        /// Writes content to the file at path and reports whether the file exists afterwards. An
        /// existing file is overwritten. An I/O error throws from File.WriteAllText instead of
        /// returning false.
        /// </summary>
        public bool SaveLog(string path, string content)
        {
            string date = DateTime.Now.ToString("yyyy_MM_dd_HHmm");
            string _path = Path.Combine(path);
            File.WriteAllText(_path, content);

            // After a successful write this is normally true. It only reports whether the file
            // exists, not whether the content matches.
            if (File.Exists(path))
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Lists the drug catalogue with store and class names. makho 0 means no store filter.
        /// </summary>
        public DataTable GetDMthuoc(int makho)
        {
            // The LEFT JOIN to dmkho can yield one row per store entry of a drug, so a mahh may
            // appear more than once. xoa is treated as 0 when null, which gives the in-use text.
            string sql = "SELECT th.mahh, th.tenhh, th.tenhc, th.dvt, kh.makho, cp.diengiai,\r\n" +
                            "th.kho, lkho.diengiai AS ten_kho, th.khoql, ql.diengiai AS ten_khoql, COALESCE(th.xoa,0) AS xoa,\r\n" +
                            "CASE WHEN COALESCE(th.xoa,0) = 0 THEN 'Ðang sử dụng' ELSE 'Ðã xoá' END AS tinhtrang\r\n" +
                            "FROM current.dmthuoc th\r\n" +
                            "LEFT JOIN current.dmkho kh ON kh.mahh = th.mahh\r\n" +
                            "LEFT JOIN current.dmkhoql ql ON ql.khoql = th.khoql\r\n" +
                            "LEFT JOIN current.dmkhocp cp ON cp.khocp = kh.makho\r\n" +
                            "LEFT JOIN current.dmloaikhoql lkho ON lkho.kho = th.kho\r\n" +
                            "WHERE 1=1";
            // The integer goes straight into the SQL text. Because cp.khoaduoc sits in the WHERE
            // clause, drugs with no matching dmkhocp row are dropped when a filter is set.
            if (makho != 0)
                sql += " AND cp.khoaduoc = " + makho.ToString();
            sql += "        ORDER BY th.mahh";

            try
            {
                dt = new DataTable();
                // Runs through CmdPgSQL with no parameters, not through the conn field.
                dt = CmdPgSQL.GetDataTable(sql);
            }
            catch (Exception ex)
            { throw ex; }
            return dt;
        }

        /// <summary>
        /// Lists the service catalogue in the same column layout as GetDMthuoc: macls as mahh,
        /// tencls as tenhh. A negative bhyt returns all services, and 0 or more keeps only those
        /// whose bhyt, with null read as 0, equals it.
        /// </summary>
        public DataTable GetDMCLS(int bhyt)
        {
            // sudung 0, 2 or null gives xoa 1. Example: sudung 2 gives xoa 1 with 'Ngưng sử dụng',
            // and sudung 1 gives xoa 0 with 'Đang sử dụng'. Any other sudung value gives xoa 0
            // with 'Ngưng sử dụng'.
            string sql = "SELECT cls.macls AS mahh, cls.tencls AS tenhh, cls.dvt, cls.kho AS makho, kh.diengiai,\r\n" +
                                "cls.kho AS kho, kh.diengiai AS ten_kho, cls.maloai, loai.tenloai AS ten_khoql, \r\n" +
                                "CASE WHEN COALESCE(cls.sudung,0) IN (0,2) THEN 1 ELSE 0 END AS xoa,\r\n" +
                                "CASE WHEN COALESCE(cls.sudung,0) = 0 THEN 'Ðã xoá' \r\n" +
                                "WHEN COALESCE(cls.sudung,0) = 1 THEN 'Ðang sử dụng' ELSE 'Ngưng sử dụng' END AS tinhtrang\r\n" +
                            "FROM current.dmcls cls\r\n" +
                                "LEFT JOIN current.dmloaicls loai ON loai.maloai = cls.maloai\r\n" +
                                "LEFT JOIN current.dmkhocls kh ON kh.kho = loai.kho\r\n" +
                            "WHERE 1=1";
            // Compared as an integer written into the SQL text. COALESCE makes services with a
            // null bhyt match 0.
            if (bhyt >= 0)
                sql += " AND COALESCE(cls.bhyt,0) = " + bhyt.ToString();
            sql += "        ORDER BY cls.macls";

            try
            {
                dt = new DataTable();
                // Runs through CmdPgSQL with no parameters, not through the conn field.
                dt = CmdPgSQL.GetDataTable(sql);
            }
            catch (Exception ex)
            { throw ex; }
            return dt;
        }

        /// <summary>
        /// Lists undeleted voucher headers with loaixn 'ndt' for an accounting year, with staff,
        /// store and supplier names. When nam is true, the whole year is returned and the month and
        /// dates are ignored.
        /// </summary>
        public DataTable GetChungtu(DateTime ngaybd, DateTime ngaykt, string thangkt, string namkt, bool nam)
        {
            string sql = "SELECT ct.sohd, ct.kyhieu, nv.manv, nv.holot ||' '|| nv.ten AS hoten_nv,\r\n" +
                                "ct.khochan AS makho, cp.diengiai AS tendv, ct.makh AS manpp, dv.tendv as tennpp, \r\n" +
                                "dv.diachi, ct.ngayhd, ct.ngaylap, ct.tientvat, ct.tienvat, ct.thanhtien\r\n" +
                            "FROM current.chungtu ct\r\n" +
                                "LEFT JOIN current.dmnhanvien nv ON nv.taikhoan = ct.taikhoan\r\n" +
                                "LEFT JOIN current.dmdonvi dv ON dv.madv = ct.makh\r\n" +
                                "LEFT JOIN current.dmkhocp cp ON cp.khocp = ct.khochan\r\n" +
                            "WHERE ct.xoa = 0 AND ct.loaixn = 'ndt' " +
                                "AND ct.namkt = :namkt";
            // Only when nam is false are the month and date range added. ngaylap is compared
            // directly, without the ::date cast used in the other queries, against midnight
            // values.
            if (!nam)
            {
                sql += "  AND ct.thangkt = :thangkt";
                sql += "  AND ct.ngaylap >= :tungay";
                sql += "  AND ct.ngaylap <= :denngay";
            }
            sql += " ORDER BY ct.ngaylap";

            // All four values are bound even when nam is true and only :namkt appears in the SQL.
            object[,] param =
            {
                {"tungay", ngaybd.Date},
                {"denngay", ngaykt.Date},
                {"thangkt", thangkt ?? ""},
                {"namkt", namkt ?? ""}
            };
            dt = new DataTable();
            try
            {
                dt = NpgsqlHelper.ExecuteDataTable(conn, CommandType.Text, sql, CreateParameters.ParamArray(param));
            }
            catch (Exception ex)
            { throw ex; }
            // Ordered by ngaylap. Headers whose staff, supplier or store is missing still appear,
            // with null names.
            return dt;
        }

        /// <summary>
        /// Lists the item lines for the same vouchers as GetChungtu, with the same year-or-month
        /// rule, so the two results can be matched on sohd.
        /// </summary>
        public DataTable GetChungtuChitiet(DateTime ngaybd, DateTime ngaykt, string thangkt, string namkt, bool nam)
        {
            // thanhtienvat is giavat times soluong rounded to a whole number. For example, giavat
            // 12500.5 with soluong 3 gives 37501.5, which becomes 37502. A null giavat counts as
            // 0, while a null soluong makes the product null. A non-empty handung gets '01/' in
            // front, and an empty or null one gives ''.
            string sql = "SELECT xn.sohd, xn.mahh, dm.tenhh, dm.dvt, xn.soluong, xn.stt, COALESCE(xn.ck,0) AS ck, xn.giavat,\r\n" +
                                   "xn.giaban, xn.tienvat, xn.thanhtien, (COALESCE(xn.giavat,0)::NUMERIC(15,3) * COALESCE(xn.soluong))::NUMERIC(15,0) AS thanhtienvat,                                   \r\n" +
                                   "CASE WHEN COALESCE(xn.handung,'') != '' THEN '01/' || xn.handung ELSE '' END AS handung, xn.solo, xn.khochan\r\n" +
                            "FROM current.pshdxn xn\r\n" +
                                  "LEFT JOIN current.dmthuoc dm ON dm.mahh = xn.mahh\r\n" +
                            "WHERE xn.xoa = 0 AND xn.loaixn = 'ndt' " +
                                "AND xn.namkt = :namkt";
            // The same filter as in GetChungtu, on the pshdxn columns, so headers and lines cover
            // the same period.
            if (!nam)
            {
                sql += "   AND xn.thangkt = :thangkt";
                sql += "  AND xn.ngaylap >= :tungay";
                sql += "  AND xn.ngaylap <= :denngay";
            }
            // Sorted by voucher, then date, then stt, so the lines of one voucher come together in
            // their stored order.
            sql += "  ORDER BY xn.sohd, xn.ngayhd, xn.stt";

            object[,] param =
            {
                {"tungay", ngaybd.Date},
                {"denngay", ngaykt.Date},
                {"thangkt", thangkt ?? ""},
                {"namkt", namkt ?? ""}
            };
            dt = new DataTable();
            try
            {
                dt = NpgsqlHelper.ExecuteDataTable(conn, CommandType.Text, sql, CreateParameters.ParamArray(param));
            }
            catch (Exception ex)
            { throw ex; }
            // Drug names are null for lines whose mahh has no catalogue row.
            return dt;
        }
    }
}
