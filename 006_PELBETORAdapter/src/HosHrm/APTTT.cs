/*
 * Builds the data for a surgery and procedure team allowance report from PostgreSQL, and installs
 * a database trigger that checks team inserts. The constructor first replaces the before-insert
 * trigger on current.ekippt. That trigger checks each new team row against the per-type head
 * counts and takes the row's amount from current.dmloaipt. GetDataPTTT then runs one SQL query,
 * shaped by the hour, weekday and unit filters set on the instance beforehand, and derives several
 * grouped DataTables from that single result inside one DataSet. initBandView separately lays out
 * a banded grid whose columns use phucap member names, split by role and by category.
 */
using DevExpress.XtraReports.UI;
using PELBETOR.ClsPostgres;
using PELBETOR.CtrlDev;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosAdmin.ETT04;
using PELBETOR.Entity.HosHrm.EPTTT;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Net.Http;
using PELBETOR.Common;
using PELBETOR.PAY.EvsaVio.Hos;
using static PELBETOR.Common.ClsExtensionMethods;
using System.Data.SqlClient;
using PELBETOR.Adapter;

namespace PELBETOR.Adapter.HosHrm
{
    /// <summary>
    /// The filter properties must be set before GetDataPTTT is called; they are read only while the
    /// query text is being built.
    /// </summary>
    public class APTTT
    {

        /// <summary>
        /// Lower bound of the time-of-day window. Only its hours, minutes and seconds are used, and
        /// only when XemTheoGio is true.
        /// </summary>
        public DateTime TuGio { get; set; }
        /// <summary>
        /// Inclusive upper bound. Both bounds must hold at once, so a window with TuGio later than
        /// DenGio matches no rows.
        /// </summary>
        public DateTime DenGio { get; set; }

        /// <summary>
        /// Days kept when XemTheoDayOfWeek is true. Null is treated as an empty list, and an empty
        /// list adds no weekday condition.
        /// </summary>
        public List<DayOfWeek> ListDayOfWeek { get; set; }

        /// <summary>
        /// Supplies the report period through its timeBC, so it must be set before GetDataPTTT
        /// runs.
        /// </summary>
        public ELogin login = null;
        public bool XemTheoGio { get; set; } = false;
        public bool XemTheoDayOfWeek { get; set; } = false;
        /// <summary>
        /// Constructing the adapter changes database objects. Every new instance runs the DDL in
        /// TriggerEkippt and needs rights to drop and create functions and triggers.
        /// </summary>
        public APTTT(ELogin login)
        {
            this.login = login;
            TriggerEkippt();
        }
        /// <summary>
        /// Order matters: the function must exist before the trigger that calls it is created.
        /// </summary>
        private void TriggerEkippt()
        {
            // Each drop runs in its own try block, so an object that does not exist does not stop
            // the steps after it.
            try
            {
                // CASCADE also removes any trigger that depends on this function, so the trigger
                // drop that follows may find nothing to drop and throw.
                ClsPostgres.CmdPgSQL.ExecuteSQL(" DROP FUNCTION current.sluongnhanvienpttt() CASCADE; ");
            }
            catch (Exception ex)
            {

            }
            try
            {
                ClsPostgres.CmdPgSQL.ExecuteSQL(" DROP TRIGGER ekippt_tr ON current.ekippt; ");
            }
            catch (Exception ex)
            {

            }
            // Before-insert trigger body. For the role of the new row, it counts the team members
            // already stored under the same id and raises an error once that count has reached the
            // limit from dmloaipt. The new row is not yet in the table, so with slchinh = 2 the
            // third CHINH insert fails. With no stored rows of that role, the grouped query
            // returns nothing and the insert passes; a null limit becomes 0. Last, NEW.tien gets
            // the chinh, phu or giupviec amount of the new row's maloai, or null when no dmloaipt
            // row matches.
            var cmmd = " CREATE OR REPLACE FUNCTION current.sluongnhanvienptttV2 ( )  " +
                " RETURNS trigger AS " +
                " $body$ " +
                "BEGIN " +
                "	IF EXISTS(SELECT COALESCE(COUNT(ek.manv),0) >= COALESCE(loaipt.slchinh,0)"+
                " 					FROM current.ekippt AS ek" +
                " 						INNER JOIN current.dmloaipt AS loaipt ON loaipt.maloai = ek.maloai" +
                " 						WHERE ek.loai = 'CHINH' AND ek.id = NEW.id AND NEW.loai = 'CHINH'"+
                "						GROUP BY loaipt.slchinh " +
                "						HAVING COALESCE(COUNT(ek.manv),0) >= COALESCE(loaipt.slchinh,0) " +
                "					)"+
                "	THEN " +
                "			 raise EXCEPTION 'Số lượng nhân viên CHÍNH không phù hợp';  return null; "+
                " 	END IF;	" +
                " 	IF EXISTS(SELECT COALESCE(COUNT(ek.manv),0) >= COALESCE(loaipt.slphu,0)" +
                "				FROM current.ekippt AS ek " +
                "					INNER JOIN current.dmloaipt AS loaipt ON loaipt.maloai = ek.maloai " +
                "			WHERE ek.loai = 'PHU' AND ek.id = NEW.id AND NEW.loai = 'PHU' " +
                "				GROUP BY loaipt.slphu " +
                "				HAVING COALESCE(COUNT(ek.manv),0) >= COALESCE(loaipt.slphu,0) " +
                "			) " +
                "	THEN " +
                "			 raise EXCEPTION 'Số lượng nhân viên PHỤ không phù hợp'; 	return null; " +
                " 	END IF;" +
                "	IF EXISTS(SELECT COALESCE(COUNT(ek.manv),0) >= COALESCE(loaipt.slgiupviec,0) " +
                "			FROM current.ekippt AS ek " +
                "				INNER JOIN current.dmloaipt AS loaipt ON loaipt.maloai = ek.maloai " +
                "			WHERE ek.loai = 'GIUPVIEC' AND ek.id = NEW.id AND NEW.loai = 'GIUPVIEC' " +
                "		GROUP BY loaipt.slgiupviec " +
                "				HAVING COALESCE(COUNT(ek.manv),0) >= COALESCE(loaipt.slgiupviec,0) " +
                "			) " +
                "	THEN " +
                "			 raise EXCEPTION 'Số lượng nhân viên GIÚP VIỆC không phù hợp';	return null; " +
                "	END IF; " +
                "	NEW.tien = (SELECT CASE WHEN NEW.loai = 'CHINH' THEN COALESCE(loaipt.chinh,0) " +
                "				WHEN NEW.loai = 'PHU' THEN COALESCE(loaipt.phu,0) " +
                "				ELSE COALESCE(loaipt.giupviec,0) END " +
                "		FROM current.dmloaipt AS loaipt WHERE loaipt.maloai = '" + "'||NEW.maloai||'" + "'); " +
                "	return new; " +
                "	END; " +
                "$body$ " +
                "  LANGUAGE 'plpgsql' " +
                " VOLATILE " +
                " CALLED ON NULL INPUT " +
                " SECURITY INVOKER " +
                "COST 100; " +
                "  ";


            // This call is not wrapped, so a failure creating the function escapes the
            // constructor.
            ClsPostgres.CmdPgSQL.ExecuteSQL(cmmd);
            try
            {
                // PostgreSQL rejects CREATE TRIGGER when the name already exists, so on repeated
                // construction this throws and the error is ignored. Unquoted names fold to lower
                // case, which is why sluongnhanvienptttv2 here matches the function created as
                // sluongnhanvienptttV2.
                ClsPostgres.CmdPgSQL.ExecuteSQL("CREATE TRIGGER ekippt_trV2 BEFORE INSERT ON current.ekippt FOR EACH ROW  EXECUTE PROCEDURE current.sluongnhanvienptttv2();");
            }
            catch (Exception ex)
            {


            }


        }
        public List<dsbenhnhan> lstData { get; set; }

        /// <summary>
        /// Returns a DataSet that always holds the raw rows in "init". When rows exist it also
        /// holds baocaopttt and ChiTiet (related by id), phucappttt with its two certificate
        /// splits, tonghopphucappttt, and chiphipttt when bVTTH is true. pMaDV limits the rows to
        /// one unit. bVTTH adds supply cost columns and switches the query to GROUP BY.
        /// </summary>
        public DataSet GetDataPTTT(string pMaDV, bool bVTTH)
        {
            // When the mabvbh setting equals this value, the unit argument is discarded and all
            // units are returned.
            if (HOSSytem.GetThamSo("mabvbh") == "92017") pMaDV = "";
            DataSet ds = new DataSet();
            var sqltmmTongtienThuchien = "";
            // Member amount after the order's percentage. With ek.tien 200000 and cd.tile 50 it
            // gives 100000; a zero or null tile keeps the full 200000. The fragment is reused in
            // several select and group expressions so that they agree.
            sqltmmTongtienThuchien += " (CASE WHEN COALESCE(cd.tile,0) <> 0 THEN (ek.tien * COALESCE(cd.tile,0) * 0.01) ELSE ek.tien END) "; //tong tien thuc hien khong % , nhan vien
            var sqlQuery = "";
            // Each toVFormat call below formats only the literal it is attached to before
            // appending, so placeholders in earlier fragments are not affected.
            sqlQuery += " SELECT    ";
            // In bVTTH mode the query also sums voucher lines. DISTINCT and the later GROUP BY
            // then collapse the joins to one row per surgery and team member.
            if (bVTTH)
                sqlQuery += "       DISTINCT ";
            // Falls back to makb when maba is empty or null. The same expression is repeated in
            // the GROUP BY.
            sqlQuery += "           CASE WHEN COALESCE(pt.maba,'') <> '' THEN pt.maba ELSE pt.makb END AS maba, pt.mabn, bn.holot ||' '||bn.ten AS hoten, bn.diachi, "; // benh nhan
            sqlQuery += "           CASE WHEN bn.gioitinh = 1 THEN 'Nam' ELSE 'Nữ' END AS gioitinh, ";
            // Age text is the number followed by a unit suffix when dvttuoi is 2 or 3, and by
            // nothing otherwise.
            sqlQuery += "           dk.tuoi || ' ' || CASE WHEN dk.dvttuoi = 2 THEN 'Th' ";
            sqlQuery += "                                  WHEN dk.dvttuoi = 3 THEN 'Ng' ";
            sqlQuery += "                                                      ELSE '' END AS tuoibn, ";
            sqlQuery += "           CASE WHEN nt.mathe <> '' THEN 'X' ELSE '' END AS bhyt, ";
            sqlQuery += "           CASE WHEN pt.tinhhinhpt = 0 THEN 'Cấp cứu' ELSE 'Chủ động' END AS tinhhinhpt, ";
            sqlQuery += "           pt.madv, dv.tendv, rtrim(COALESCE(pt.kqcdoans,'') ||';'|| COALESCE(pt.kqcdoanps,''),';') AS chandoan, pt.ngaygiobd AS ngaypt, pt.macls, cls.tencls, cls.tencls_tt50, ";
            sqlQuery += "           pt.maloai, vc.diengiai AS tenppvc, pt.id, ek.manv, ek.loai, nv.holot||' '||nv.ten AS hotennv, "; // ekippt
            // One label per role column, in the form [manv]name(amount), with the amount formatted
            // by to_char using group and decimal separators. Rows of another role get an empty
            // string so the later newline join can combine them.
            sqlQuery += "           CASE WHEN ek.loai = 'CHINH' THEN '['||nv.manv||']'||nv.holot||' '||nv.ten||'('||trim(to_char({0}, '999G999G990D'))||')' ELSE '' END AS thuchien_chinh, ".toVFormat(sqltmmTongtienThuchien);
            sqlQuery += "           CASE WHEN ek.loai = 'PHU' THEN '['||nv.manv||']'||nv.holot||' '||nv.ten||'('||trim(to_char({0}, '999G999G990D'))||')' ELSE '' END AS thuchien_phu, ".toVFormat(sqltmmTongtienThuchien);
            sqlQuery += "           CASE WHEN ek.loai = 'GIUPVIEC' THEN '['||nv.manv||']'||nv.holot||' '||nv.ten||'('||trim(to_char({0}, '999G999G990D'))||')' ELSE '' END AS thuchien_giupviec, ".toVFormat(sqltmmTongtienThuchien);
            sqlQuery += "           loaipt.loai AS ptloai, COALESCE(loaipt.hinhthuc,0) AS hinhthuc, ";
            sqlQuery += "           COALESCE(loaipt.tenloai,'') AS tenloai,  ";
            sqlQuery += "           COALESCE(cls.maloaipt,'') AS cls_maloai, COALESCE(pt.maloai,'') AS pt_maloai, COALESCE(ek.maloai,'') AS ek_maloai, ";
            // COALESCE makes tien 0 for surgeries with no team row. The later Field<decimal> reads
            // depend on this because they cannot take DBNull.
            sqlQuery += "           COALESCE({0},0) AS tien, CASE WHEN ek.loai = 'CHINH' THEN COALESCE(loaipt.chinh,0) WHEN ek.loai = 'PHU' THEN COALESCE(loaipt.phu,0) ELSE COALESCE(loaipt.giupviec,0) END AS loaipt_tien, ".toVFormat(sqltmmTongtienThuchien);
            sqlQuery += "           dvnv.tendv AS tendvnv, COALESCE(pt.khoa,0) AS khoa, COALESCE(nv.macc_hanhnghe_cv2348,'') AS macc_hanhnghe_cv2348, ";
            sqlQuery += "           dk.{0}, ".toVFormat("madvhd");
            sqlQuery += "           dvhd.{0}, ".toVFormat("tendvhd");
            if (bVTTH)
            {
                sqlQuery += "       COALESCE(cd.dongia,0) AS dongia,  ";
                // Voucher lines with loaixn 'xbb' add their amount and all others subtract it.
                // With no matching voucher the sum is 0.
                sqlQuery += "       COALESCE(SUM(CASE WHEN ct.loaixn = 'xbb' THEN COALESCE(ct.thanhtien,0) ELSE -1*COALESCE(ct.thanhtien,0) END),0) AS thanhtien_vtth, ";
            }
            // A constant last column lets every optional fragment above end with a comma.
            sqlQuery += "           '' AS chuan_sql ";
            sqlQuery += " FROM current.phauthuat AS pt ";
            sqlQuery += " INNER JOIN current.dmbenhnhan AS bn ON bn.mabn = pt.mabn ";
            // The LEFT JOINs keep a surgery even when its admission, registration, catalogue or
            // team row is missing; those columns then come back null.
            sqlQuery += " LEFT JOIN current.bnnoitru AS nt ON nt.mabn = pt.mabn AND nt.maba = pt.maba AND nt.makb = pt.makb ";
            sqlQuery += " LEFT JOIN current.psdangky AS dk ON dk.mabn = pt.mabn AND COALESCE(dk.maba,'') = COALESCE(pt.maba,'') AND dk.makb = pt.makb ";
            sqlQuery += " LEFT JOIN current.dmdonvi AS dv ON dv.madv = pt.madv ";
            sqlQuery += " LEFT JOIN current.dmcls AS cls ON cls.macls = pt.macls ";
            sqlQuery += " LEFT JOIN current.dmloaipt AS loaipt ON loaipt.maloai = pt.maloai ";
            sqlQuery += " LEFT JOIN current.dmppvc AS vc ON vc.mappvc = pt.mappvc ";
            // Gives one result row per team member of the surgery, or a single row with null
            // member fields when the team is empty.
            sqlQuery += " LEFT JOIN current.ekippt AS ek ON ek.id = pt.id ";
            sqlQuery += " LEFT JOIN current.dmnhanvien AS nv ON nv.manv = ek.manv ";
            sqlQuery += " LEFT JOIN current.dmdonvi AS dvnv ON dvnv.madv = nv.madv ";
            // Only order lines with xoa = 0 supply tile and dongia.
            sqlQuery += " LEFT JOIN current.chidinhcls AS cd ON cd.id = pt.id AND cd.macls = pt.macls AND cd.xoa = 0 ";
            sqlQuery += " LEFT JOIN {0} AS dvhd ON dvhd.madvhd=dk.madvhd ".toVFormat(O.OfTable(currentObj.dmdonvihd));
            if (bVTTH)
            {
                // Vouchers are matched on patient and unit, and on maba, or on makb when the
                // surgery has no maba.
                sqlQuery += " LEFT JOIN current.chungtu AS ct ON ct.mabn = pt.mabn AND ct.madv = pt.madv AND ct.xoa = 0 ";
                sqlQuery += "                                 AND (COALESCE(ct.kyhieu,'') = 'TMO' OR (COALESCE(ct.kyhieu,'')||COALESCE(ct.loaitoa,0)) = 'TVT1' OR UPPER(ct.loaixn) = 'TTO') ";
                sqlQuery += "                                 AND (ct.makh = pt.maba OR (ct.makh = pt.makb AND COALESCE(pt.maba,'') = '')) ";
            }
            // The period condition is built from the login's report time settings, given the
            // start-time column and the month and year columns.
            sqlQuery += " WHERE {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("pt.ngaygiobd", "pt.thangkt", "pt.namkt"));

            if (XemTheoGio)
            {
                // Times compare as fixed-width six-digit HHmmss strings, so text order equals time
                // order: 07:30:00 becomes '073000'. Both bounds are inclusive.
                sqlQuery += "   AND TO_CHAR(pt.ngaygiobd,'HH24MISS')>={0} ".toVFormat(TuGio.toStringChuan("HHmmss").toPgVAR());
                sqlQuery += "   AND TO_CHAR(pt.ngaygiobd,'HH24MISS')<={0} ".toVFormat(DenGio.toStringChuan("HHmmss").toPgVAR());
            }
            if (XemTheoDayOfWeek)
            {
                if (ListDayOfWeek.IsNull()) ListDayOfWeek = new List<System.DayOfWeek>();
                var strDayOfWeek = "";

                // Each day is turned to text, upper-cased and quoted, producing a list such as
                // 'MONDAY','FRIDAY'.
                strDayOfWeek = ListDayOfWeek.Select(x => x.toVString().ToUpper().addBothfixString("'")).toJoin(",");


                // PostgreSQL pads TO_CHAR(..., 'day') to a fixed width in lower case, so TRIM and
                // UPPER are needed for it to equal the quoted names.
                if (strDayOfWeek != "")
                    sqlQuery += " AND UPPER(TRIM(TO_CHAR(pt.ngaygiobd, 'day'))) IN ({0}) ".toVFormat(strDayOfWeek);

            }
            // A null pMaDV also passes this test and becomes an empty code, so it matches only
            // surgeries whose madv is empty. Single quotes in the value are doubled before it is
            // embedded.
            if (pMaDV != "")
                sqlQuery += " AND pt.madv = '" + (pMaDV ?? "").Replace("'", "''") + "' ";
            // The GROUP BY must repeat every non-aggregated select expression above. Adding a
            // column to the select list in bVTTH mode means adding it here too.
            if (bVTTH)
            {
                sqlQuery += " GROUP BY CASE WHEN COALESCE(pt.maba,'') <> '' THEN pt.maba ELSE pt.makb END, pt.mabn, bn.holot ||' '||bn.ten, bn.diachi, ";
                sqlQuery += "           CASE WHEN bn.gioitinh = 1 THEN 'Nam' ELSE 'Nữ' END, ";
                sqlQuery += "           dk.tuoi || ' ' || CASE WHEN dk.dvttuoi = 2 THEN 'Th' ";
                sqlQuery += "                                  WHEN dk.dvttuoi = 3 THEN 'Ng' ";
                sqlQuery += "                                                      ELSE '' END, ";
                sqlQuery += "           CASE WHEN nt.mathe <> '' THEN 'X' ELSE '' END, ";
                sqlQuery += "           CASE WHEN pt.tinhhinhpt = 0 THEN 'Cấp cứu' ELSE 'Chủ động' END, ";
                sqlQuery += "           pt.madv, dv.tendv, rtrim(COALESCE(pt.kqcdoans,'') ||';'|| COALESCE(pt.kqcdoanps,''),';'), pt.ngaygiobd, pt.macls, cls.tencls, cls.tencls_tt50, ";
                sqlQuery += "           pt.maloai, vc.diengiai, pt.id, ek.manv, ek.loai, nv.holot||' '||nv.ten, ";
                sqlQuery += "           CASE WHEN ek.loai = 'CHINH' THEN '['||nv.manv||']'||nv.holot||' '||nv.ten||'('||trim(to_char({0}, '999G999G990D'))||')' ELSE '' END, ".toVFormat(sqltmmTongtienThuchien);
                sqlQuery += "           CASE WHEN ek.loai = 'PHU' THEN '['||nv.manv||']'||nv.holot||' '||nv.ten||'('||trim(to_char({0}, '999G999G990D'))||')' ELSE '' END, ".toVFormat(sqltmmTongtienThuchien);
                sqlQuery += "           CASE WHEN ek.loai = 'GIUPVIEC' THEN '['||nv.manv||']'||nv.holot||' '||nv.ten||'('||trim(to_char({0}, '999G999G990D'))||')' ELSE '' END, ".toVFormat(sqltmmTongtienThuchien);
                sqlQuery += "           loaipt.loai, loaipt.hinhthuc, ";
                sqlQuery += "           COALESCE(loaipt.tenloai,''), COALESCE(cls.maloaipt,''), COALESCE(pt.maloai,''), COALESCE(ek.maloai,''), ";
                sqlQuery += "           COALESCE({0},0), CASE WHEN ek.loai = 'CHINH' THEN COALESCE(loaipt.chinh,0) WHEN ek.loai = 'PHU' THEN COALESCE(loaipt.phu,0) ELSE COALESCE(loaipt.giupviec,0) END, ".toVFormat(sqltmmTongtienThuchien);
                sqlQuery += "           COALESCE(cd.dongia,0), dvnv.tendv, COALESCE(pt.khoa,0), COALESCE(nv.macc_hanhnghe_cv2348,''), ";
                sqlQuery += "           dk.{0}, ".toVFormat("madvhd");
                sqlQuery += "           dvhd.{0} ".toVFormat("tendvhd");
            }
            // Table init - data table chuan cua HIS.
            try
            {
                var datInit = ClsPostgres.CmdPgSQL.GetDataTable(sqlQuery);
                // "init" is added first and keeps every row unchanged.
                datInit.TableName = "init";
                ds.Tables.Add(datInit);
                // With no rows, only the init table is returned and every derived table below is
                // skipped.
                if (datInit != null && datInit.Rows.Count > 0)
                {
                    // One row per surgery. Rows of the same surgery differ only in team fields,
                    // which are left out of the key, so tien is summed into tiendthuchien and the
                    // role labels are joined with newlines. For members A (CHINH), B (PHU) and C
                    // (CHINH), thuchien_chinh is "A\n\nC": B's empty label stays between the two,
                    // and Trim removes only outer newlines. Field<DateTime> on ngaypt throws if a
                    // row has a null start time.
                    var dt = datInit.AsEnumerable().GroupBy(row => new { maba = row.Field<string>("maba"), mabn = row.Field<string>("mabn"), hoten = row.Field<string>("hoten"), diachi = row.Field<string>("diachi"), gioitinh = row.Field<string>("gioitinh"), tuoibn = row.Field<string>("tuoibn"), bhyt = row.Field<string>("bhyt"), tinhhinhpt = row.Field<string>("tinhhinhpt"), madv = row.Field<string>("madv"), tendv = row.Field<string>("tendv"), chandoan = row.Field<string>("chandoan"), ngaypt = row.Field<DateTime>("ngaypt"), macls = row.Field<string>("macls"), tencls = row.Field<string>("tencls"), tencls_tt50 = row.Field<string>("tencls_tt50"), maloai = row.Field<string>("maloai"), tenloai = row.Field<string>("tenloai"), cls_maloai = row.Field<string>("cls_maloai"), pt_maloai = row.Field<string>("pt_maloai"), ek_maloai = row.Field<string>("ek_maloai"), tenppvc = row.Field<string>("tenppvc"), id = row.Field<string>("id"), khoa = row.Field<decimal>("khoa"), tendvhd = row.Field<string>("tendvhd") })
                   .OrderBy(grp => grp.Key.maba)
                   .Select(grp => new
                   {
                       grp.Key.maba,
                       grp.Key.mabn,
                       grp.Key.hoten,
                       grp.Key.diachi,
                       grp.Key.gioitinh,
                       grp.Key.tuoibn,
                       grp.Key.bhyt,
                       grp.Key.tinhhinhpt,
                       grp.Key.madv,
                       grp.Key.tendv,
                       grp.Key.chandoan,
                       grp.Key.ngaypt,
                       grp.Key.macls,
                       grp.Key.tencls,
                       grp.Key.tencls_tt50,
                       grp.Key.maloai,
                       grp.Key.tenloai,
                       grp.Key.cls_maloai,
                       grp.Key.pt_maloai,
                       grp.Key.ek_maloai,
                       grp.Key.tenppvc,
                       grp.Key.id,
                       grp.Key.khoa,
                       grp.Key.tendvhd,
                       tiendthuchien = grp.Sum(r => r.Field<decimal>("tien")),
                       thuchien_chinh = string.Join("\n", grp.Select(r => r["thuchien_chinh"].ToString()).ToArray()).Trim(),
                       thuchien_phu = string.Join("\n", grp.Select(r => r["thuchien_phu"].ToString()).ToArray()).Trim(),
                       thuchien_giupviec = string.Join("\n", grp.Select(r => r["thuchien_giupviec"].ToString()).ToArray()).Trim()
                   });
                    var datbaocaopttt = new DataTable();
                    datbaocaopttt = dt.LINQToDataTable();
                    datbaocaopttt.TableName = "baocaopttt";
                    ds.Tables.Add(datbaocaopttt);

                    // ChiTiet is a separate copy of init, so the relation is built on it and init
                    // stays unrelated.
                    var datChiTiet = datInit.Copy();
                    datChiTiet.TableName = "ChiTiet";
                    ds.Tables.Add(datChiTiet);
                    // createConstraints is false, so baocaopttt.id need not be unique. Grouped
                    // rows that share an id but differ in another key column would otherwise
                    // violate a unique constraint.
                    DataRelation relation = new DataRelation("ChiTiet", ds.Tables["baocaopttt"].Columns["id"], ds.Tables["ChiTiet"].Columns["id"], false);
                    ds.Relations.Add(relation);
                }


                if (datInit != null && datInit.Rows.Count > 0)
                {
                    // Keeps only rows with a team member. A null or empty manv or hotennv fails
                    // the filter, so surgeries without a team drop out here.
                    var datCtpttt = datInit.Copy();
                    datCtpttt.DefaultView.RowFilter = "[manv] <> '' AND [hotennv] <> '' ";
                    datCtpttt = datCtpttt.DefaultView.ToTable();
                    // 3 roles × 2 kinds × 4 grades give 24 count columns and 24 amount columns,
                    // named for example chinh_ptI and tt_chinh_ptI. The sum expressions and the
                    // LINQ projection below refer to these exact names.
                    var col1 = new string[] { "CHINH", "PHU", "GIUPVIEC" };
                    var col2 = new string[] { "PT", "TT" };
                    var col3 = new string[] { "db", "I", "II", "III" };
                    int fltrValue = 0;
                    foreach (var ptlClumn in col1)
                    {
                        foreach (var ptloaiColumn in col2)
                        {
                            foreach (var hinhthucColumn in col3)
                            {
                                // The grade labels map to the hinhthuc codes 0 to 3 that the
                                // expressions compare against.
                                fltrValue = 0;
                                switch (hinhthucColumn)
                                {
                                    case "db":
                                        fltrValue = 0;
                                        break;
                                    case "I":
                                        fltrValue = 1;
                                        break;
                                    case "II":
                                        fltrValue = 2;
                                        break;
                                    case "III":
                                        fltrValue = 3;
                                        break;
                                }

                                // Example: a PHU row with ptloai TT, hinhthuc 2 and tien 150000
                                // gets phu_ttII = 1 and tt_phu_ttII = 150000, and 0 in the other
                                // 23 pairs. A row whose role, kind or grade falls outside these
                                // lists lands in no column.
                                datCtpttt.Columns.Add(ptlClumn.ToLower() + "_" + ptloaiColumn.ToLower() + hinhthucColumn, typeof(decimal), "IIF([loai] = '" + ptlClumn + "' AND [ptloai] = '" + ptloaiColumn + "' AND [hinhthuc] = " + fltrValue.ToString() + ", 1, 0)");
                                datCtpttt.Columns.Add("tt_" + ptlClumn.ToLower() + "_" + ptloaiColumn.ToLower() + hinhthucColumn, typeof(decimal), "IIF([loai] = '" + ptlClumn + "' AND [ptloai] = '" + ptloaiColumn + "' AND [hinhthuc] = " + fltrValue.ToString() + ", [tien], 0)");
                            }
                        }
                    }
                    // Every tt_ column is 0 outside its own combination. These sums therefore
                    // equal the row's tien for rows in one of the 24 combinations, and 0
                    // otherwise.
                    datCtpttt.Columns.Add("tongtien", typeof(decimal), "[tt_chinh_ptdb] + [tt_chinh_ptI] + [tt_chinh_ptII] + [tt_chinh_ptIII] + [tt_chinh_ttdb] + [tt_chinh_ttI] + [tt_chinh_ttII] + [tt_chinh_ttIII] + [tt_phu_ptdb] + [tt_phu_ptI] + [tt_phu_ptII] + [tt_phu_ptIII] + [tt_phu_ttdb] + [tt_phu_ttI] + [tt_phu_ttII] + [tt_phu_ttIII] + [tt_giupviec_ptdb] + [tt_giupviec_ptI] + [tt_giupviec_ptII] + [tt_giupviec_ptIII] + [tt_giupviec_ttdb] + [tt_giupviec_ttI] + [tt_giupviec_ttII] + [tt_giupviec_ttIII]"); //tat ca chinh phu giup viec
                    datCtpttt.Columns.Add("chinh_tongtien", typeof(decimal), "[tt_chinh_ptdb] + [tt_chinh_ptI] + [tt_chinh_ptII] + [tt_chinh_ptIII] + [tt_chinh_ttdb] + [tt_chinh_ttI] + [tt_chinh_ttII] + [tt_chinh_ttIII] "); // tinh tong tien chinh
                    datCtpttt.Columns.Add("phu_tongtien", typeof(decimal), "[tt_phu_ptdb] + [tt_phu_ptI] + [tt_phu_ptII] + [tt_phu_ptIII] + [tt_phu_ttdb] + [tt_phu_ttI] + [tt_phu_ttII] + [tt_phu_ttIII]");// tinh tong tien phu mat
                    datCtpttt.Columns.Add("giupviec_tongtien", typeof(decimal), "[tt_giupviec_ptdb] + [tt_giupviec_ptI] + [tt_giupviec_ptII] + [tt_giupviec_ptIII] + [tt_giupviec_ttdb] + [tt_giupviec_ttI] + [tt_giupviec_ttII] + [tt_giupviec_ttIII]");//tinh tong tien giup viec
                    // One row per staff member; the same manv with a different unit name or
                    // certificate code yields separate rows. The property names match the phucap
                    // members used in initBandView, so renaming one side should rename the other.
                    var dt2 = datCtpttt.AsEnumerable()
                        .GroupBy(row => new { manv = row.Field<string>("manv"), hoten = row.Field<string>("hotennv"), tendvnv = row.Field<string>("tendvnv"), macc_hanhnghe_cv2348 = row.Field<string>("macc_hanhnghe_cv2348") })
                        .OrderBy(grp => grp.Key.manv)
                        .Select(grp => new
                        {
                            grp.Key.manv,
                            grp.Key.hoten,
                            grp.Key.tendvnv,
                            macc_hanhnghe_cv2348 = grp.Key.macc_hanhnghe_cv2348,
                            tongtien = grp.Sum(r => r.Field<decimal>("tongtien")),
                            chinh_ptdb = grp.Sum(r => r.Field<decimal>("chinh_ptdb")),
                            chinh_ptI = grp.Sum(r => r.Field<decimal>("chinh_ptI")),
                            chinh_ptII = grp.Sum(r => r.Field<decimal>("chinh_ptII")),
                            chinh_ptIII = grp.Sum(r => r.Field<decimal>("chinh_ptIII")),
                            chinh_ttdb = grp.Sum(r => r.Field<decimal>("chinh_ttdb")),
                            chinh_ttI = grp.Sum(r => r.Field<decimal>("chinh_ttI")),
                            chinh_ttII = grp.Sum(r => r.Field<decimal>("chinh_ttII")),
                            chinh_ttIII = grp.Sum(r => r.Field<decimal>("chinh_ttIII")),
                            tt_chinh_ptdb = grp.Sum(r => r.Field<decimal>("tt_chinh_ptdb")),
                            tt_chinh_ptI = grp.Sum(r => r.Field<decimal>("tt_chinh_ptI")),
                            tt_chinh_ptII = grp.Sum(r => r.Field<decimal>("tt_chinh_ptII")),
                            tt_chinh_ptIII = grp.Sum(r => r.Field<decimal>("tt_chinh_ptIII")),
                            tt_chinh_ttdb = grp.Sum(r => r.Field<decimal>("tt_chinh_ttdb")),
                            tt_chinh_ttI = grp.Sum(r => r.Field<decimal>("tt_chinh_ttI")),
                            tt_chinh_ttII = grp.Sum(r => r.Field<decimal>("tt_chinh_ttII")),
                            tt_chinh_ttIII = grp.Sum(r => r.Field<decimal>("tt_chinh_ttIII")),
                            chinh_tongtien = grp.Sum(r => r.Field<decimal>("chinh_tongtien")),

                            phu_ptdb = grp.Sum(r => r.Field<decimal>("phu_ptdb")),
                            phu_ptI = grp.Sum(r => r.Field<decimal>("phu_ptI")),
                            phu_ptII = grp.Sum(r => r.Field<decimal>("phu_ptII")),
                            phu_ptIII = grp.Sum(r => r.Field<decimal>("phu_ptIII")),
                            phu_ttdb = grp.Sum(r => r.Field<decimal>("phu_ttdb")),
                            phu_ttI = grp.Sum(r => r.Field<decimal>("phu_ttI")),
                            phu_ttII = grp.Sum(r => r.Field<decimal>("phu_ttII")),
                            phu_ttIII = grp.Sum(r => r.Field<decimal>("phu_ttIII")),

                            tt_phu_ptdb = grp.Sum(r => r.Field<decimal>("tt_phu_ptdb")),
                            tt_phu_ptI = grp.Sum(r => r.Field<decimal>("tt_phu_ptI")),
                            tt_phu_ptII = grp.Sum(r => r.Field<decimal>("tt_phu_ptII")),
                            tt_phu_ptIII = grp.Sum(r => r.Field<decimal>("tt_phu_ptIII")),
                            tt_phu_ttdb = grp.Sum(r => r.Field<decimal>("tt_phu_ttdb")),
                            tt_phu_ttI = grp.Sum(r => r.Field<decimal>("tt_phu_ttI")),
                            tt_phu_ttII = grp.Sum(r => r.Field<decimal>("tt_phu_ttII")),
                            tt_phu_ttIII = grp.Sum(r => r.Field<decimal>("tt_phu_ttIII")),
                            phu_tongtien = grp.Sum(r => r.Field<decimal>("phu_tongtien")),

                            giupviec_ptdb = grp.Sum(r => r.Field<decimal>("giupviec_ptdb")),
                            giupviec_ptI = grp.Sum(r => r.Field<decimal>("giupviec_ptI")),
                            giupviec_ptII = grp.Sum(r => r.Field<decimal>("giupviec_ptII")),
                            giupviec_ptIII = grp.Sum(r => r.Field<decimal>("giupviec_ptIII")),
                            giupviec_ttdb = grp.Sum(r => r.Field<decimal>("giupviec_ttdb")),
                            giupviec_ttI = grp.Sum(r => r.Field<decimal>("giupviec_ttI")),
                            giupviec_ttII = grp.Sum(r => r.Field<decimal>("giupviec_ttII")),
                            giupviec_ttIII = grp.Sum(r => r.Field<decimal>("giupviec_ttIII")),

                            tt_giupviec_ptdb = grp.Sum(r => r.Field<decimal>("tt_giupviec_ptdb")),
                            tt_giupviec_ptI = grp.Sum(r => r.Field<decimal>("tt_giupviec_ptI")),
                            tt_giupviec_ptII = grp.Sum(r => r.Field<decimal>("tt_giupviec_ptII")),
                            tt_giupviec_ptIII = grp.Sum(r => r.Field<decimal>("tt_giupviec_ptIII")),
                            tt_giupviec_ttdb = grp.Sum(r => r.Field<decimal>("tt_giupviec_ttdb")),
                            tt_giupviec_ttI = grp.Sum(r => r.Field<decimal>("tt_giupviec_ttI")),
                            tt_giupviec_ttII = grp.Sum(r => r.Field<decimal>("tt_giupviec_ttII")),
                            tt_giupviec_ttIII = grp.Sum(r => r.Field<decimal>("tt_giupviec_ttIII")),
                            giupviec_tongtien = grp.Sum(r => r.Field<decimal>("giupviec_tongtien")),
                        });
                    var datPhucapPttt = new DataTable();
                    datPhucapPttt = dt2.LINQToDataTable();
                    datPhucapPttt.TableName = "phucappttt";
                    ds.Tables.Add(datPhucapPttt);

                    var dt2cocchn = new DataTable();
                    // Rows are split on the certificate code. It was coalesced to '' in SQL, so
                    // each row lands in exactly one of the two tables.
                    datPhucapPttt.DefaultView.RowFilter = "macc_hanhnghe_cv2348 <> ''";
                    dt2cocchn = datPhucapPttt.DefaultView.ToTable().Copy();
                    dt2cocchn.TableName = "phucappttt_cocchn";
                    ds.Tables.Add(dt2cocchn);

                    var dt3 = new DataTable();
                    datPhucapPttt.DefaultView.RowFilter = "macc_hanhnghe_cv2348 = ''";
                    dt3 = datPhucapPttt.DefaultView.ToTable().Copy();
                    dt3.TableName = "phucappttt_khongcchn";
                    ds.Tables.Add(dt3);
                    // Clears the filter left by the split, so the phucappttt default view shows
                    // all rows again.
                    datPhucapPttt.DefaultView.RowFilter = "";
                }

                if (datInit != null && datInit.Rows.Count > 0)
                {
                    // Applies the same member filter to a fresh copy, so the tables built above
                    // are not affected.
                    var datFilter = datInit.Copy();
                    datFilter.DefaultView.RowFilter = "[manv] <> '' AND [hotennv] <> '' ";
                    datFilter = datFilter.DefaultView.ToTable();
                    // First pass, one row per surgery: slnhanvien counts the members and dongia
                    // sums their amounts. The count is also written into the tenloai label, so
                    // three members add " - (3 người/cas)".
                    var ctTiet = datFilter.AsEnumerable()
                        .GroupBy(row => new {
                            id = row.Field<string>("id"),
                            tenloai = row.Field<string>("tenloai"),
                            ptloai = row.Field<string>("ptloai"),
                            tendv = row.Field<string>("tendv"),
                            hinhthuc = row.Field<decimal>("hinhthuc"),
                        })
                        .OrderBy(grp => grp.Key.id)
                        .Select(grp => new
                        {
                            grp.Key.id,
                            tenloai = grp.Key.tenloai + " - (" + grp.Count().ToString() + " người/cas)",
                            grp.Key.ptloai,
                            grp.Key.tendv,
                            grp.Key.hinhthuc,
                            slnhanvien = grp.Count(),
                            dongia = grp.Sum(r => r.Field<decimal>("tien")),
                        });
                    var dat = ctTiet.LINQToDataTable().Copy();
                    // The flags mark each surgery's kind and grade, so the next grouping can count
                    // surgeries per category.
                    dat.Columns.Add("ptdb", typeof(decimal), "IIF([ptloai]='PT' AND [hinhthuc] = 0, 1, 0)");
                    dat.Columns.Add("ptI", typeof(decimal), "IIF([ptloai]='PT' AND [hinhthuc] = 1, 1, 0)");
                    dat.Columns.Add("ptII", typeof(decimal), "IIF([ptloai]='PT' AND [hinhthuc] = 2, 1, 0)");
                    dat.Columns.Add("ptIII", typeof(decimal), "IIF([ptloai]='PT' AND [hinhthuc] = 3, 1, 0)");
                    dat.Columns.Add("ttdb", typeof(decimal), "IIF([ptloai]='TT' AND [hinhthuc] = 0, 1, 0)");
                    dat.Columns.Add("ttI", typeof(decimal), "IIF([ptloai]='TT' AND [hinhthuc] = 1, 1, 0)");
                    dat.Columns.Add("ttII", typeof(decimal), "IIF([ptloai]='TT' AND [hinhthuc] = 2, 1, 0)");
                    dat.Columns.Add("ttIII", typeof(decimal), "IIF([ptloai]='TT' AND [hinhthuc] = 3, 1, 0)");
                    // The second pass groups surgeries with the same label, unit, member count and
                    // amount. tongtien sums dongia, and each flag sum counts surgeries. Example:
                    // two PT grade-1 surgeries, each with 3 members totalling 900000, give one row
                    // with dongia 900000, tongtien 1800000 and ptI = 2. Field<int> fits slnhanvien
                    // because Count() produced an int.
                    var ct = dat.AsEnumerable()
                        .GroupBy(row => new { tenloai = row.Field<string>("tenloai"), tendv = row.Field<string>("tendv"), slnhanvien = row.Field<int>("slnhanvien"), dongia = row.Field<decimal>("dongia") })
                        .OrderBy(grp => grp.Key.tenloai)
                        .Select(grp => new
                        {
                            grp.Key.tenloai,
                            grp.Key.tendv,
                            grp.Key.slnhanvien,
                            grp.Key.dongia,
                            tongtien = grp.Sum(r => r.Field<decimal>("dongia")),
                            ptdb = grp.Sum(r => r.Field<decimal>("ptdb")),
                            ptI = grp.Sum(r => r.Field<decimal>("ptI")),
                            ptII = grp.Sum(r => r.Field<decimal>("ptII")),
                            ptIII = grp.Sum(r => r.Field<decimal>("ptIII")),
                            ttdb = grp.Sum(r => r.Field<decimal>("ttdb")),
                            ttI = grp.Sum(r => r.Field<decimal>("ttI")),
                            ttII = grp.Sum(r => r.Field<decimal>("ttII")),
                            ttIII = grp.Sum(r => r.Field<decimal>("ttIII")),
                        }) 
                    ; 
                    var dt4 = new DataTable();
                    dt4 = ct.LINQToDataTable();
                    dt4.TableName = "tonghopphucappttt";
                    ds.Tables.Add(dt4);
                }


                // Runs only in bVTTH mode, because dongia and thanhtien_vtth exist only then.
                if (bVTTH)
                {
                    if (datInit != null && datInit.Rows.Count > 0)
                    {
                        // thanhtien_vtth is part of the key, not summed. Each member row carries
                        // the same voucher total for its surgery, so the key keeps it once, while
                        // tien is summed over the members into thanhtien_thuchien.
                        var dt = datInit.AsEnumerable().GroupBy(row => new { maba = row.Field<string>("maba"), mabn = row.Field<string>("mabn"), hoten = row.Field<string>("hoten"), diachi = row.Field<string>("diachi"), gioitinh = row.Field<string>("gioitinh"), tuoibn = row.Field<string>("tuoibn"), bhyt = row.Field<string>("bhyt"), tinhhinhpt = row.Field<string>("tinhhinhpt"), madv = row.Field<string>("madv"), tendv = row.Field<string>("tendv"), chandoan = row.Field<string>("chandoan"), ngaypt = row.Field<DateTime>("ngaypt"), macls = row.Field<string>("macls"), tencls = row.Field<string>("tencls"), tencls_tt50 = row.Field<string>("tencls_tt50"), maloai = row.Field<string>("maloai"), tenloai = row.Field<string>("tenloai"), tenppvc = row.Field<string>("tenppvc"), id = row.Field<string>("id"), dongia = row.Field<decimal>("dongia"), thanhtien_vtth = row.Field<decimal>("thanhtien_vtth") })
                       .OrderBy(grp => grp.Key.maba)
                       .Select(grp => new
                       {
                           grp.Key.maba,
                           grp.Key.mabn,
                           grp.Key.hoten,
                           grp.Key.diachi,
                           grp.Key.gioitinh,
                           grp.Key.tuoibn,
                           grp.Key.bhyt,
                           grp.Key.tinhhinhpt,
                           grp.Key.madv,
                           grp.Key.tendv,
                           grp.Key.chandoan,
                           grp.Key.ngaypt,
                           grp.Key.macls,
                           grp.Key.tencls,
                           grp.Key.tencls_tt50,
                           grp.Key.maloai,
                           grp.Key.tenloai,
                           grp.Key.tenppvc,
                           grp.Key.id,
                           grp.Key.dongia,
                           grp.Key.thanhtien_vtth,
                           thanhtien_thuchien = grp.Sum(r => r.Field<decimal>("tien"))
                       });
                        DataTable dtchiphi = new DataTable();
                        dtchiphi = dt.LINQToDataTable();
                        // The computed columns are added only when the conversion produced
                        // columns; the table is added under its name either way.
                        if (dtchiphi != null && dtchiphi.Columns.Count > 0)
                        {
                            // Example: dongia 2000000, with 800000 for the team and 1500000 for
                            // supplies, gives tongchiphi 2300000, thua 0 and thieu 300000.
                            dtchiphi.Columns.Add("tongchiphi", typeof(decimal), "[thanhtien_thuchien] + [thanhtien_vtth] ");
                            dtchiphi.Columns.Add("thua", typeof(decimal), "IIF([dongia] > [tongchiphi] , [dongia] -  [tongchiphi], 0)  ");
                            dtchiphi.Columns.Add("thieu", typeof(decimal), "IIF([dongia] < [tongchiphi] , [tongchiphi] -  [dongia], 0)  ");
                            // Surgeries whose team amounts total 0 are left out of chiphipttt.
                            dtchiphi.DefaultView.RowFilter = " [thanhtien_thuchien] > 0 ";
                            dtchiphi = dtchiphi.DefaultView.ToTable();
                        }
                        dtchiphi.TableName = "chiphipttt";
                        ds.Tables.Add(dtchiphi);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ds;
        }

        /// <summary>
        /// Sets up the banded grid over an empty list of phucap: four single-column bands, then one
        /// band per role with the eight kind-and-grade columns and a total. s is the instance
        /// passed with each selector lambda.
        /// </summary>
        public void initBandView(Control pParentControl)
        {
            phucap s = new phucap();
            
                PELBETOR.CtrlDev.PELBETORBandedGridView bd = new PELBETORBandedGridView(new List<phucap>());
                
                bd.AddGridBand("Mã NV", new List<string>[] { new List<string> { "", O2.OfName<phucap>(s, x => x.manv) } });
                bd.AddGridBand("Họ tên", new List<string>[] { new List<string> { "", O2.OfName<phucap>(s, x => x.hoten) } });
                bd.AddGridBand("CCHN", new List<string>[] { new List<string> { "", O2.OfName<phucap>(s, x => x.macc_hanhnghe_cv2348) } });
                bd.AddGridBand("Tổng tiền", new List<string>[] { new List<string> { "", O2.OfName<phucap>(s, x => x.tongtien) } });
                bd.AddGridBand("THỰC HIỆN CHÍNH", new List<string>[] { new List<string> { "PT ĐB", O2.OfName<phucap>(s, x => x.chinh_ptdb) }, new List<string> { "PT I", O2.OfName<phucap>(s, x => x.chinh_ptI) }, new List<string> { "PT II", O2.OfName<phucap>(s, x => x.chinh_ptII) }, new List<string> { "PT III", O2.OfName<phucap>(s, x => x.chinh_ptIII) }, new List<string> { "TT ĐB", O2.OfName<phucap>(s, x => x.chinh_ttdb) }, new List<string> { "TT I", O2.OfName<phucap>(s, x => x.chinh_ttI) }, new List<string> { "TT II", O2.OfName<phucap>(s, x => x.chinh_ttII) }, new List<string> { "TT III", O2.OfName<phucap>(s, x => x.chinh_ttIII) }, new List<string> { "Tổng", O2.OfName<phucap>(s, x => x.chinh_tongtien) } });
                bd.AddGridBand("THỰC HIỆN PHỤ", new List<string>[] { new List<string> { "PT ĐB", O2.OfName<phucap>(s, x => x.phu_ptdb) }, new List<string> { "PT I", O2.OfName<phucap>(s, x => x.phu_ptI) }, new List<string> { "PT II", O2.OfName<phucap>(s, x => x.phu_ptII) }, new List<string> { "PT III", O2.OfName<phucap>(s, x => x.phu_ptIII) }, new List<string> { "TT ĐB", O2.OfName<phucap>(s, x => x.phu_ttdb) }, new List<string> { "TT I", O2.OfName<phucap>(s, x => x.phu_ttI) }, new List<string> { "TT II", O2.OfName<phucap>(s, x => x.phu_ttII) }, new List<string> { "TT III", O2.OfName<phucap>(s, x => x.phu_ttIII) }, new List<string> { "Tổng", O2.OfName<phucap>(s, x => x.phu_tongtien) } });
                bd.AddGridBand("THỰC HIỆN GIÚP VIỆC", new List<string>[] { new List<string> { "PT ĐB", O2.OfName<phucap>(s, x => x.giupviec_ptdb) }, new List<string> { "PT I", O2.OfName<phucap>(s, x => x.giupviec_ptI) }, new List<string> { "PT II", O2.OfName<phucap>(s, x => x.giupviec_ptII) }, new List<string> { "PT III", O2.OfName<phucap>(s, x => x.giupviec_ptIII) }, new List<string> { "TT ĐB", O2.OfName<phucap>(s, x => x.giupviec_ttdb) }, new List<string> { "TT I", O2.OfName<phucap>(s, x => x.giupviec_ttI) }, new List<string> { "TT II", O2.OfName<phucap>(s, x => x.giupviec_ttII) }, new List<string> { "TT III", O2.OfName<phucap>(s, x => x.giupviec_ttIII) }, new List<string> { "Tổng", O2.OfName<phucap>(s, x => x.giupviec_tongtien) } });
                bd.showToFixLeft(pParentControl, 2);
        }
    }
}
