/*
 * Builds the HIV/AIDS care-and-treatment record (XML6) for the current visit and returns it inside
 * the one-item list container the caller expects, or null when the section should be left out.
 * Header fields are copied from the already-loaded TONG_HOP and XML014750 objects. Every other
 * field is read from the lorrinor schema through ClsPostgres.CmdPgSQL, and local codes are turned
 * into ma4750 codes through lookup tables such as lorrinor_phacdo, lorrinor_dmchon and
 * lorrinor_dmxutri. The order of steps matters: the lorrinor_dieutriarv row supplies mabenhan, the
 * lorrinor_qtdieutri row supplies the visit date dt1, and later queries filter on both. Several
 * fields are assigned more than once, so the returned value is whichever assignment runs last.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using PELBETOR.Entity.HosBHXH.QD130;
using PELBETOR.WebServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        /// <summary>
        /// Prepares a value for use inside a single-quoted SQL literal by doubling each single
        /// quote, so "a'b" becomes "a''b". Convert.ToString gives an empty string for null or
        /// DBNull, so a missing value becomes ''. Every text value this method puts into SQL passes
        /// through here; numeric values go in through toInt16 or toDecimalForce0 instead.
        /// </summary>
        private static string SqlTextXml06(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Returns null when XML06 is neither being loaded nor enabled for export, when the patient
        /// is flagged IsBenhNhanHIVKhamThuong, or when lorrinor_dieutriarv has no row for
        /// TONG_HOP.MA_BN. Otherwise it returns a container that holds exactly one XML6. Before it
        /// runs, TONG_HOP, XML014750 and the class fields mabn and makb must already be set.
        /// </summary>
        CHI_TIEU_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS gen4750_XML06()
        {
            // The record is built only when the caller is loading XML06 itself or
            // optionBHXH.HasExportXML06 is set. Returning null leaves this section out of the
            // export.
            if ((vLoadDataFor != v_LoadDataFor.XML06) && (!optionBHXH.HasExportXML06)) return null;
            // This flag is checked after the option test, and it also ends the build with null
            // whatever the option says.
            if (IsBenhNhanHIVKhamThuong) return null;

            XML6 xml;
            // The header fields come from TONG_HOP and XML014750, which are already loaded. Only
            // the HIV-specific fields below come from the lorrinor schema.
            xml = new XML6()
            {
                MA_LK = TONG_HOP.MA_LK,
                MA_THE_BHYT = TONG_HOP.MA_THE,
                SO_CCCD = TONG_HOP.dmbenhnhan_cmnd,
                NGAY_SINH = XML4750_NGAY_SINH(),
                GIOI_TINH = TONG_HOP.GIOI_TINH.toVString(),
                DIA_CHI = TONG_HOP.dmbenhnhan_diachi,
                MATINH_CU_TRU = XML014750.MATINH_CU_TRU,
                MAHUYEN_CU_TRU = XML014750.MAHUYEN_CU_TRU,
                MAXA_CU_TRU = XML014750.MAXA_CU_TRU,
                MA_CSKCB = TONG_HOP.MA_CSKCB
            };
            // mabenhan and loaibenhnhan4750 stay empty unless the lorrinor_dieutriarv row sets
            // them. An empty mabenhan skips the whole second stage of lookups.
            string sql = "";
            string mabenhan = "";
            string loaibenhnhan4750 = "";
            // Dates are formatted as YYYYMMDD text in SQL, so they can be copied straight into the
            // XML strings. COALESCE turns NULLs into '' or 0 before toVString reads them. The
            // constant chuan_sql column comes last so that each earlier select line can end with a
            // comma.
            sql += " SELECT   TO_CHAR(dieutriarv.ngaykhangdinhhiv,'YYYYMMDD') AS NGAYKD_HIV, ";
            sql += "          TO_CHAR(dieutriarv.ngaykhoilieuarv,'YYYYMMDD') AS BDDT_ARV, ";
            sql += "          dieutriarv.maphacdobandau AS MA_PHAC_DO_DIEU_TRI_BD, ";
            // MA_BAC_PHAC_DO_BD falls back to 1 when the initial regimen has no matching
            // lorrinor_phacdo row.
            sql += "          COALESCE(phacdo.kieu,1) AS MA_BAC_PHAC_DO_BD, ";
            sql += "          COALESCE(dieutriarv.mabenhan,'') AS mabenhan, ";
            sql += "          COALESCE(dieutriarv.loaibenhnhan,'') AS MA_LOAI_BN, ";
            sql += "          COALESCE(dmnoikhangdinhhiv.ma4750,'') AS NOI_XN_KD, ";
            sql += "          COALESCE(dieutriarv.pcrlan1,0) AS pcrlan1, ";
            sql += "          COALESCE(dieutriarv.pcrlan2,0) AS pcrlan2, ";
            // A missing PCR date becomes '' rather than NULL, which lets the later IsNotEmpty
            // checks choose which PCR test to report.
            sql += "          CASE WHEN dieutriarv.ngaypcrlan1 IS NOT NULL THEN TO_CHAR(dieutriarv.ngaypcrlan1,'YYYYMMDD') ELSE '' END AS ngaypcrlan1, ";
            sql += "          CASE WHEN dieutriarv.ngaypcrlan2 IS NOT NULL THEN TO_CHAR(dieutriarv.ngaypcrlan2,'YYYYMMDD') ELSE '' END AS ngaypcrlan2, ";
            sql += "          COALESCE(dieutriarv.mabvkb,'') AS mabvkb, ";
            sql += "          COALESCE(dieutriarv.loaibenhnhan4750,'') AS loaibenhnhan4750, ";
            sql += "          '' AS chuan_sql ";
            sql += " FROM lorrinor.lorrinor_dieutriarv AS dieutriarv ";
            sql += " LEFT JOIN lorrinor.lorrinor_phacdo AS phacdo ON phacdo.maphacdo = dieutriarv.maphacdobandau ";
            sql += " LEFT JOIN lorrinor.lorrinor_dmnoikhangdinhhiv AS dmnoikhangdinhhiv ON dmnoikhangdinhhiv.manoikhangdinhhiv = dieutriarv.manoikhangdinhhiv ";
            // The patient is matched on TONG_HOP.MA_BN only, and later only Rows[0] of the result
            // is read.
            sql += $" WHERE dieutriarv.mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' ";
            DataTable dt = null;
            // A failed query is written to the console together with its SQL. It is rethrown
            // unless isErrorDoesnotexist accepts the exception, and in that case dt stays null.
            try
            {
                dt = ClsPostgres.CmdPgSQL.GetDataTable(sql);
            }
            catch (Exception ex)
            {
                Console.WriteLine("ERRORSQL: " + ex.toVString());
                Console.WriteLine(sql);
                if (!isErrorDoesnotexist(ex)) throw ex;
            }
            // Without a lorrinor_dieutriarv row there is nothing to report, so no XML6 section is
            // produced.
            if (!dt.IsRowCountGreater0()) return null;
            if (dt.IsRowCountGreater0())
            {
                xml.NGAYKD_HIV = dt.Rows[0]["NGAYKD_HIV"].toVString();
                // Any '$' characters are stripped from the HIV confirmation date text.
                xml.NGAYKD_HIV = xml.NGAYKD_HIV.replaceForce("$", "");
                xml.NOI_XN_KD = dt.Rows[0]["NOI_XN_KD"].toVString();

                xml.BDDT_ARV = dt.Rows[0]["BDDT_ARV"].toVString();
                xml.MA_PHAC_DO_DIEU_TRI_BD = dt.Rows[0]["MA_PHAC_DO_DIEU_TRI_BD"].toVString();
                // The local regimen code read above is replaced by its national ma4750 code from
                // lorrinor_phacdo.
                xml.MA_PHAC_DO_DIEU_TRI_BD = ClsPostgres.CmdPgSQL.GetString($"SELECT ma4750 FROM lorrinor.lorrinor_phacdo WHERE maphacdo = '{SqlTextXml06(xml.MA_PHAC_DO_DIEU_TRI_BD)}';");
                // This is phacdo.kieu of the initial regimen, or 1 through the COALESCE in the
                // query.
                xml.MA_BAC_PHAC_DO_BD = dt.Rows[0]["MA_BAC_PHAC_DO_BD"].toVString();

                mabenhan = dt.Rows[0]["mabenhan"].toVString();
                loaibenhnhan4750 = dt.Rows[0]["loaibenhnhan4750"].toVString();
                xml.mabenhan = mabenhan;
                xml.MA_LOAI_BN = dt.Rows[0]["MA_LOAI_BN"].toVString();
                // The local patient-type id is mapped through lorrinor_dmchon category loai=3. At
                // the end of the method it may be replaced by the lorrinor_dmloaibn mapping when
                // loaibenhnhan4750 is set.
                xml.MA_LOAI_BN = ClsPostgres.CmdPgSQL.GetString($"SELECT ma4750 FROM lorrinor.lorrinor_dmchon WHERE loai=3 AND id = '{SqlTextXml06(xml.MA_LOAI_BN)}';");

                // Only one PCR test is reported. If the second test has a date it wins. Otherwise
                // the first test is used if it has a date. If neither has a date, the four PCR
                // fields keep the values XML6 starts with.
                var pcrlan2 = dt.Rows[0]["ngaypcrlan2"].toVString();
                var pcrlan1 = dt.Rows[0]["ngaypcrlan1"].toVString();
                if (pcrlan2.IsNotEmpty())
                {
                    xml.LAN_XN_PCR = "2";
                    xml.NGAY_XN_PCR = pcrlan2;
                    // The table holds one date per PCR test, so the test date and the result date
                    // are the same value.
                    xml.NGAY_KQ_XN_PCR = pcrlan2;
                    // The result is the pcrlan2 column, which reads as 0 when it is NULL because
                    // of the COALESCE in the query.
                    xml.MA_KQ_XN_PCR = dt.Rows[0]["pcrlan2"].toVString();
                }
                else if (pcrlan1.IsNotEmpty())
                {
                    xml.LAN_XN_PCR = "1";
                    xml.NGAY_XN_PCR = pcrlan1;
                    xml.NGAY_KQ_XN_PCR = pcrlan1;
                    xml.MA_KQ_XN_PCR = dt.Rows[0]["pcrlan1"].toVString();
                }

                xml.NOI_BDDT_ARV = dt.Rows[0]["mabvkb"].toVString();
                // The treatment-start site code mabvkb is looked up in the same
                // lorrinor_dmnoikhangdinhhiv table as the confirmation site to get its ma4750
                // code.
                xml.NOI_BDDT_ARV = ClsPostgres.CmdPgSQL.GetString($"SELECT ma4750 FROM lorrinor.lorrinor_dmnoikhangdinhhiv WHERE manoikhangdinhhiv = '{SqlTextXml06(xml.NOI_BDDT_ARV)}';");
            }

            // Everything from here on needs the record code from lorrinor_dieutriarv. With an empty
            // code only the header, HIV confirmation, initial regimen, PCR and patient type fields
            // are filled.
            if (mabenhan != "")
            {
                // This query uses the class fields mabn and makb, not TONG_HOP.MA_BN, so it is
                // tied to the current visit record.
                string sqlExt = "";
                sqlExt += " SELECT ngaydt, gdlamsang, ttdangky, sllao, kqsllao, maicdp ";
                sqlExt += " FROM lorrinor.lorrinor_qtdieutri ";
                sqlExt += $" WHERE mabn='{SqlTextXml06(mabn)}' AND makb='{SqlTextXml06(makb)}'; ";

                // This query has no try/catch, so a database error here propagates to the caller.
                var dtExt = ClsPostgres.CmdPgSQL.GetDataTable(sqlExt);
                // dt1 is the treatment-visit date that all later date windows use. It stays
                // DateTime.MinValue when lorrinor_qtdieutri has no row for this mabn/makb, and the
                // window filters are then built from that value.
                DateTime dt1 = DateTime.MinValue;
                if (dtExt.IsRowCountGreater0())
                {
                    // From here on, dt1 is the reference date for every window filter that
                    // follows.
                    dt1 = dtExt.Rows[0]["ngaydt"].toDateTime();
                    xml.GIAI_DOAN_LAM_SANG = dtExt.Rows[0]["gdlamsang"].toVString();
                    var ttdangky = dtExt.Rows[0]["ttdangky"].toVString();
                    if (ttdangky.IsNotEmpty())
                    {
                        // The whole loai=4 list is loaded so that each id can be checked against
                        // ttdangky in memory.
                        var dtTTDangKy = ClsPostgres.CmdPgSQL.GetDataTable("SELECT * FROM lorrinor.lorrinor_dmchon WHERE loai=4;");
                        if (dtTTDangKy.IsRowCountGreater0())
                        {
                            xml.MA_TINH_TRANG_DK = "";
                            // Matches are by substring, so each lorrinor_dmchon loai=4 id that appears
                            // anywhere inside ttdangky adds its ma4750, joined by ";". For
                            // example, ttdangky "1,3" with ids 1 and 3 mapped to A and B gives
                            // "A;B". An id "1" would also match inside "12".
                            dtTTDangKy.AsEnumerable().ForEachIfNotNull(r => { if (ttdangky.Contains(r["id"].toVString())) xml.MA_TINH_TRANG_DK += (xml.MA_TINH_TRANG_DK.IsNotEmpty() ? ";" : "") + r["ma4750"].toVString(); });
                        }
                    }
                    // SANG_LOC_LAO is "2" only when sllao equals 1. Any other value, or a missing
                    // one, gives "1".
                    xml.SANG_LOC_LAO = "1";
                    if (dtExt.Rows[0]["sllao"].toDecimalForce0() == 1) xml.SANG_LOC_LAO = "2";
                    xml.KQ_SANG_LOC_LAO = dtExt.Rows[0]["kqsllao"].toDecimalForce0().toVString();
                    // The value kept is the raw kqsllao text. If reading it throws, the field
                    // stays empty.
                    xml.KQ_SANG_LOC_LAO = ""; try { xml.KQ_SANG_LOC_LAO = dtExt.Rows[0]["kqsllao"].toVString(); } catch { }
                }

                sql = "";
                // The gdxutri_auto_ngaykt value taken from lorrinor_gddieutri is later used to
                // narrow the lorrinor_gdxutri window query to rows with the same value.
                string GDXUTRI_AUTO_NGAYKT = "";
                DataTable dtExt1 = null;
                sql += " SELECT     gddieutri.malydovao AS MA_LYDO_DTRI, ";
                sql += "            CASE WHEN gddieutri.ngaybd IS NOT NULL THEN TO_CHAR(gddieutri.ngaybd,'YYYYMMDD') ELSE '' END AS NGAYBD_DTRI_LAO, ";
                sql += "            CASE WHEN gddieutri.ngaykt IS NOT NULL THEN TO_CHAR(gddieutri.ngaykt,'YYYYMMDD') ELSE '' END AS NGAYKT_DTRI_LAO, ";
                sql += "            COALESCE(gddieutri.malydora,'') AS KQ_DTRI_LAO, ";
                sql += "            COALESCE(gddieutri.gdxutri_auto_ngaykt,'') AS gdxutri_auto_ngaykt, ";
                sql += "            COALESCE(gddieutri.manoichuyendi,'') AS manoichuyendi, ";
                sql += "            gddieutri.malydora, ";
                sql += "            '' AS chuan_sql ";
                sql += " FROM lorrinor.lorrinor_gddieutri AS gddieutri ";
                // Treatment-stage rows are matched on both patient code and record code, and only
                // the first returned row is read.
                sql += $" WHERE gddieutri.mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND gddieutri.mabenhan='{SqlTextXml06(mabenhan)}' ";
                try
                {
                    dtExt1 = ClsPostgres.CmdPgSQL.GetDataTable(sql);
                    if (dtExt1.IsRowCountGreater0())
                    {
                        xml.MA_LYDO_DTRI = dtExt1.Rows[0]["MA_LYDO_DTRI"].toVString();
                        // The treatment reason id is mapped through lorrinor_dmchon category
                        // loai=3, the same category used for the patient type.
                        xml.MA_LYDO_DTRI = ClsPostgres.CmdPgSQL.GetString($"SELECT ma4750 FROM lorrinor.lorrinor_dmchon WHERE loai=3 AND id = '{SqlTextXml06(xml.MA_LYDO_DTRI)}';");
                        xml.NGAYBD_DTRI_LAO = dtExt1.Rows[0]["NGAYBD_DTRI_LAO"].toVString();
                        xml.NGAYKT_DTRI_LAO = dtExt1.Rows[0]["NGAYKT_DTRI_LAO"].toVString();
                        xml.KQ_DTRI_LAO = "";
                        GDXUTRI_AUTO_NGAYKT = dtExt1.Rows[0]["gdxutri_auto_ngaykt"].toVString();
                        // This writes MA_NOI_DI onto the shared XML014750 object, not onto the
                        // XML6. It does so only when building for XML06 and manoichuyendi is
                        // non-empty.
                        if (dtExt1.Rows[0]["manoichuyendi"].toVString().IsNotEmpty() && vLoadDataFor == v_LoadDataFor.XML06)
                        {
                            XML014750.MA_NOI_DI = dtExt1.Rows[0]["manoichuyendi"].toVString();
                        }

                        xml.LY_DO_KET_THUC_DIEU_TRI = dtExt1.Rows[0]["malydora"].toVString();
                        // The end-of-treatment reason uses lorrinor_dmchon category loai=6. Treatment
                        // reasons use loai=3.
                        xml.LY_DO_KET_THUC_DIEU_TRI = ClsPostgres.CmdPgSQL.GetString($"SELECT ma4750 FROM lorrinor.lorrinor_dmchon WHERE loai=6 AND id = '{SqlTextXml06(xml.LY_DO_KET_THUC_DIEU_TRI)}';");
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("ERRORSQL: " + ex.toVString());
                    Console.WriteLine(sql);
                    if (!isErrorDoesnotexist(ex)) throw ex;
                }

                sql = "";
                // The start date comes from the lorrinor_gdxutri row with maxutri=4 for this
                // patient and record. GetString supplies the first value returned.
                xml.NGAY_BAT_DAU_DT_CTX = ClsPostgres.CmdPgSQL.GetString(
                    $" SELECT TO_CHAR(tungay,'YYYYMMDD') FROM lorrinor.lorrinor_gdxutri WHERE mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND mabenhan='{SqlTextXml06(mabenhan)}' AND maxutri=4; ");

                DataTable dtExt2 = null;
                // This selects the lorrinor_gdxutri rows whose tungay and denngay are compared
                // against dt1 by the toSQLLessEqualDate and toSQLGreaterEqualDate helpers, so a
                // NULL denngay counts as open-ended. If qtdieutri had no row, those comparisons
                // use DateTime.MinValue.
                sql += " SELECT     CASE WHEN gdxutri.tungay IS NOT NULL THEN TO_CHAR(gdxutri.tungay,'YYYYMMDD') ELSE '' END AS NGAY_BAT_DAU_XU_TRI, ";
                sql += "            CASE WHEN gdxutri.denngay IS NOT NULL THEN TO_CHAR(gdxutri.denngay,'YYYYMMDD') ELSE '' END AS NGAY_KET_THUC_XU_TRI, ";
                sql += "            COALESCE(gdxutri.maphacdo,'') AS MA_PHAC_DO_DIEU_TRI, ";
                sql += "            COALESCE(phacdo.kieu,1) AS MA_BAC_PHAC_DO, ";
                // MA_XU_TRI falls back to '8' when lorrinor_dmxutri has no row for the maxutri.
                sql += "            COALESCE(dmxutri.ma4750,'8') AS MA_XU_TRI, ";
                sql += "            COALESCE(gdxutri.malydo,'') AS LY_DO_CHUYEN_PHAC_DO, ";
                // The day count is denngay minus tungay, computed in SQL, and it is 0 when either
                // end is NULL.
                sql += "            CASE WHEN gdxutri.denngay IS NOT NULL AND gdxutri.tungay IS NOT NULL THEN gdxutri.denngay-gdxutri.tungay ELSE 0 END AS SO_NGAY_CAP_THUOC_ARV, ";
                sql += "            '' AS chuan_sql ";
                sql += " FROM lorrinor.lorrinor_gdxutri AS gdxutri ";
                sql += " LEFT JOIN lorrinor.lorrinor_phacdo AS phacdo ON phacdo.maphacdo = gdxutri.maphacdo ";
                sql += " LEFT JOIN lorrinor.lorrinor_dmxutri AS dmxutri ON dmxutri.maxutri = gdxutri.maxutri ";
                sql += $" WHERE gdxutri.mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND gdxutri.mabenhan='{SqlTextXml06(mabenhan)}' ";
                sql += $"      AND {dt1.toSQLLessEqualDate("gdxutri.tungay")}";
                sql += $"      AND (gdxutri.denngay IS NULL OR {dt1.toSQLGreaterEqualDate("gdxutri.denngay")}) ";
                // When gddieutri supplied gdxutri_auto_ngaykt, only gdxutri rows carrying the same
                // value qualify.
                if (GDXUTRI_AUTO_NGAYKT.IsNotEmpty())
                {
                    sql += $" AND gdxutri.gdxutri_auto_ngaykt = '{SqlTextXml06(GDXUTRI_AUTO_NGAYKT)}' ";
                }
                try
                {
                    dtExt2 = ClsPostgres.CmdPgSQL.GetDataTable(sql);
                    if (dtExt2.IsRowCountGreater0())
                    {
                        xml.NGAY_BAT_DAU_XU_TRI = dtExt2.Rows[0]["NGAY_BAT_DAU_XU_TRI"].toVString();
                        xml.NGAY_KET_THUC_XU_TRI = dtExt2.Rows[0]["NGAY_KET_THUC_XU_TRI"].toVString();
                        xml.MA_PHAC_DO_DIEU_TRI = dtExt2.Rows[0]["MA_PHAC_DO_DIEU_TRI"].toVString();
                        xml.NGAY_CHUYEN_PHAC_DO = xml.NGAY_KET_THUC_XU_TRI;
                        xml.MA_XU_TRI = dtExt2.Rows[0]["MA_XU_TRI"].toVString();
                        xml.MA_BAC_PHAC_DO = dtExt2.Rows[0]["MA_BAC_PHAC_DO"].toVString();
                        // The regimen change date is set to the start date of the same row.
                        xml.NGAY_CHUYEN_PHAC_DO = dtExt2.Rows[0]["NGAY_BAT_DAU_XU_TRI"].toVString();
                        xml.LY_DO_CHUYEN_PHAC_DO = dtExt2.Rows[0]["LY_DO_CHUYEN_PHAC_DO"].toVString();
                        xml.SO_NGAY_CAP_THUOC_ARV = dtExt2.Rows[0]["SO_NGAY_CAP_THUOC_ARV"].toVString();
                        // A day count of zero is written as an empty string instead of "0".
                        if (xml.SO_NGAY_CAP_THUOC_ARV.toDecimalForce0() == 0) xml.SO_NGAY_CAP_THUOC_ARV = "";
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("ERRORSQL: " + ex.toVString());
                    Console.WriteLine(sql);
                    if (!isErrorDoesnotexist(ex)) throw ex;
                }

                // Start and end dates are taken from the earliest lorrinor_gdxutri row with
                // maxutri 2 or 3. The end date also requires that row's denngay to compare equal
                // to dt1 through toSQLEqualDate.
                xml.NGAYBD_DTRI_LAO = ClsPostgres.CmdPgSQL.GetString(
                    $" SELECT CASE WHEN tungay IS NOT NULL THEN TO_CHAR(tungay,'YYYYMMDD') ELSE '' END FROM lorrinor.lorrinor_gdxutri WHERE mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND mabenhan='{SqlTextXml06(mabenhan)}' AND maxutri IN (2,3) ORDER BY tungay LIMIT 1;");
                xml.NGAYKT_DTRI_LAO = ClsPostgres.CmdPgSQL.GetString(
                    $" SELECT CASE WHEN denngay IS NOT NULL THEN TO_CHAR(denngay,'YYYYMMDD') ELSE '' END FROM lorrinor.lorrinor_gdxutri WHERE mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND mabenhan='{SqlTextXml06(mabenhan)}' AND maxutri IN (2,3)  AND {dt1.toSQLEqualDate("denngay")}  ORDER BY tungay LIMIT 1;");
                // The type is looked up only when a start date was found. The raw maxutri is sent
                // through toInt16 and inserted into the SQL as a number, not as quoted text.
                if (xml.NGAYBD_DTRI_LAO.IsNotEmpty())
                {
                    xml.LOAI_DTRI_LAO = ClsPostgres.CmdPgSQL.GetString(
                        $" SELECT maxutri FROM lorrinor.lorrinor_gdxutri WHERE mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND mabenhan='{SqlTextXml06(mabenhan)}' AND maxutri IN (2,3,10) AND {dt1.toSQLLessEqualDate("tungay")} AND (denngay IS NULL OR {dt1.toSQLGreaterEqualDate("denngay")})  ORDER BY tungay LIMIT 1;");
                    if (xml.LOAI_DTRI_LAO.IsNotEmpty())
                    {
                        xml.LOAI_DTRI_LAO = ClsPostgres.CmdPgSQL.GetString(string.Format("SELECT ma4750 FROM lorrinor.lorrinor_dmxutri WHERE maxutri = {0};", xml.LOAI_DTRI_LAO.toInt16()));
                    }
                }

                // dtEM holds every maxutri=1 row for the record, sorted by tungay from earliest to
                // latest. Both the regimen-change date and the regimen code below depend on that
                // order.
                DataTable dtEM = ClsPostgres.CmdPgSQL.GetDataTable(
                    $" SELECT * FROM lorrinor.lorrinor_gdxutri WHERE mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND mabenhan='{SqlTextXml06(mabenhan)}' AND maxutri=1 ORDER BY tungay;");
                xml.NGAY_CHUYEN_PHAC_DO = "";
                if (dtEM.IsRowCountGreater0())
                {
                    // Nếu ngày bắt đầu phác đồ nhỏ hơn ngày đăng ký thì hiển thị ngày bắt đầu phác đồ mới là ngày chuyển phác đồ
                    if (dtEM.Rows[0]["tungay"].toDateTime() < dt1)
                    {
                        // A change date exists only when there is a second row. For example, rows
                        // starting before dt1 and then later give the second row's start as the
                        // change date.
                        if (dtEM.Rows.Count >= 2)
                        {
                            xml.NGAY_CHUYEN_PHAC_DO = dtEM.Rows[1]["tungay"].toDateTime().toStringChuan("yyyyMMdd");
                        }
                    }
                    //Lấy ngày mã phác đồ điều trị
                    for (int i = 0; i < dtEM.Rows.Count; i++)
                    {
                        try
                        {
                            DateTime tungay = dtEM.Rows[i]["tungay"].toDateTime();
                            DateTime denngay = dtEM.Rows[i]["denngay"].toDateTime();
                            if (dt1 >= tungay && (denngay.IsNullDateInDB() || dt1 <= denngay))
                            {
                                xml.MA_PHAC_DO_DIEU_TRI = dtEM.Rows[i]["maphacdo"].toVString();
                                break;
                            }
                        }
                        catch { }
                    }
                }

                xml.PHACDO_DTRI_LAO = "";
                // The regimen comes from the earliest maxutri=2 row, and its local code is mapped
                // to ma4750 through lorrinor_phacdo only when present.
                var MAPHACDO = ClsPostgres.CmdPgSQL.GetString($" SELECT COALESCE(maphacdo,'') FROM lorrinor.lorrinor_gdxutri WHERE mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND mabenhan='{SqlTextXml06(mabenhan)}' AND maxutri IN (2) ORDER BY tungay LIMIT 1;");
                if (MAPHACDO.IsNotEmpty()) xml.PHACDO_DTRI_LAO = ClsPostgres.CmdPgSQL.GetString($"SELECT ma4750 FROM lorrinor.lorrinor_phacdo WHERE maphacdo = '{SqlTextXml06(MAPHACDO)}';");

                xml.LY_DO_CHUYEN_PHAC_DO = "";
                DataTable dtEM1 = ClsPostgres.CmdPgSQL.GetDataTable(
                    $" SELECT * FROM lorrinor.lorrinor_gdxutri WHERE mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND mabenhan='{SqlTextXml06(mabenhan)}' AND maxutri IN (1) ORDER BY tungay;");
                if (dtEM1.IsRowCountGreater0())
                {
                    // The reason is read from the second regimen row, the first change after the
                    // initial regimen, using lorrinor_dmchon category loai=16.
                    if (dtEM1.Rows.Count >= 2)
                    {
                        // Passing the raw cell through SqlTextXml06 turns a DBNull malydo into an
                        // empty id.
                        object MALYDO = dtEM1.Rows[1]["malydo"];
                        xml.LY_DO_CHUYEN_PHAC_DO = ClsPostgres.CmdPgSQL.GetString(string.Format("SELECT ma4750 FROM lorrinor.lorrinor_dmchon WHERE loai=16 AND id = '{0}';", SqlTextXml06(MALYDO)));
                    }
                }
                // Số ngày cấp thuốc
                xml.SO_NGAY_CAP_THUOC_ARV = "";
                if (dtEM1.IsRowCountGreater0())
                {
                    // The day count comes from the maxutri=1 row whose start date, in
                    // toStringChuan form, equals dt1 and whose denngay is set. For example, a row
                    // starting on dt1 and ending 30 days later gives "30". TotalDays can be
                    // fractional when the two times of day differ.
                    for (int i = 0; i < dtEM1.Rows.Count; i++)
                    {
                        DateTime tungay = dtEM1.Rows[i]["tungay"].toDateTime();
                        if (tungay.toStringChuan() == dt1.toStringChuan())
                        {
                            DateTime denngay = dtEM1.Rows[i]["denngay"].toDateTime();
                            if (denngay.IsNotNull())
                            {
                                xml.SO_NGAY_CAP_THUOC_ARV = (denngay - tungay).TotalDays.toVString();
                                break;
                            }
                        }
                    }

                    // These start and end dates come from the earliest maxutri=1 row. A date equal
                    // to DateTime.MinValue is treated as missing and leaves the field empty.
                    xml.NGAY_BAT_DAU_XU_TRI = "";
                    xml.NGAY_KET_THUC_XU_TRI = "";
                    var tungay1 = dtEM1.Rows[0]["tungay"].toDateTime();
                    if (tungay1.IsNotNull() && tungay1.toStringChuan() != DateTime.MinValue.toStringChuan())
                    {
                        xml.NGAY_BAT_DAU_XU_TRI = tungay1.toStringChuan("yyyyMMdd");
                    }
                    var denngay1 = dtEM1.Rows[0]["denngay"].toDateTime();
                    if (denngay1.IsNotNull() && denngay1.toStringChuan() != DateTime.MinValue.toStringChuan())
                    {
                        xml.NGAY_KET_THUC_XU_TRI = denngay1.toStringChuan("yyyyMMdd");
                    }
                    xml.MA_XU_TRI = dtEM1.Rows[0]["maxutri"].toVString();
                    // The local maxutri is inserted into the SQL as a number through toInt16 and
                    // replaced by its ma4750 code.
                    xml.MA_XU_TRI = ClsPostgres.CmdPgSQL.GetString(string.Format("SELECT ma4750 FROM lorrinor.lorrinor_dmxutri WHERE maxutri = {0};", xml.MA_XU_TRI.toInt16()));
                }

                sql = "";
                DataTable dtExt3 = null;
                // Reads the XNTL_VR test fields from lorrinor_xetnghiem rows whose test type in
                // lorrinor_dmxetnghiem has maloai '2' and whose ngaykcb compares equal to dt1.
                // Only the first matching row is used.
                sql += " SELECT     CASE WHEN xetnghiem.ngaykcb IS NOT NULL THEN TO_CHAR(xetnghiem.ngaykcb,'YYYYMMDD') ELSE '' END AS NGAY_XN_TLVR, ";
                sql += "            COALESCE(xetnghiem.tinhtrang,0) AS MA_LYDO_XNTL_VR, ";
                sql += "            COALESCE(xetnghiem.ketqua,'') AS KQ_XNTL_VR, ";
                sql += "            CASE WHEN xetnghiem.ngayxn IS NOT NULL THEN TO_CHAR(xetnghiem.ngayxn,'YYYYMMDD') ELSE '' END AS NGAY_KQ_XN_TLVR, ";
                sql += "            '' AS chuan_sql ";
                sql += " FROM lorrinor.lorrinor_xetnghiem AS xetnghiem ";
                sql += " INNER JOIN lorrinor.lorrinor_dmxetnghiem AS dmxetnghiem ON dmxetnghiem.macls = xetnghiem.macls AND dmxetnghiem.maloai='2' ";
                sql += $" WHERE xetnghiem.mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND xetnghiem.mabenhan='{SqlTextXml06(mabenhan)}' ";
                sql += $"      AND {dt1.toSQLEqualDate("xetnghiem.ngaykcb")}";
                try
                {
                    dtExt3 = ClsPostgres.CmdPgSQL.GetDataTable(sql);
                    if (dtExt3.IsRowCountGreater0())
                    {
                        xml.NGAY_XN_TLVR = dtExt3.Rows[0]["NGAY_XN_TLVR"].toVString();
                        xml.MA_LYDO_XNTL_VR = dtExt3.Rows[0]["MA_LYDO_XNTL_VR"].toVString();
                        // The reason code is mapped through lorrinor_dmchon category loai=14 only when
                        // it is present.
                        if (xml.MA_LYDO_XNTL_VR.IsNotEmpty())
                        {
                            xml.MA_LYDO_XNTL_VR = ClsPostgres.CmdPgSQL.GetString($"SELECT ma4750 FROM lorrinor.lorrinor_dmchon WHERE loai=14 AND id = '{SqlTextXml06(xml.MA_LYDO_XNTL_VR)}';");
                        }
                        xml.KQ_XNTL_VR = dtExt3.Rows[0]["KQ_XNTL_VR"].toVString();
                        xml.NGAY_KQ_XN_TLVR = dtExt3.Rows[0]["NGAY_KQ_XN_TLVR"].toVString();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("ERRORSQL: " + ex.toVString());
                    Console.WriteLine(sql);
                    if (!isErrorDoesnotexist(ex)) throw ex;
                }

                // The follow-up date is taken from TONG_HOP and formatted as yyyyMMdd.
                xml.NGAY_TAI_KHAM = TONG_HOP.psdangky_ngaytaikham.toStringChuan("yyyyMMdd");

                // Bệnh nhân điều trị tại cơ sở KCB khác
                if (dtExt.IsRowCountGreater0())
                {
                    // MA_BENH_KT is filled only when lorrinor_qtdieutri returned a row.
                    xml.MA_BENH_KT = dtExt.Rows[0]["maicdp"].toVString();
                }

                // Số ngày cấp thuốc ARV
                xml.SO_NGAY_CAP_THUOC_ARV = "0";
                if (TONG_HOP.dsach_chi_tiet_thuoc.IsNotNull() && TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNullAndAny())
                {
                    xml.SO_NGAY_CAP_THUOC_ARV = TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Max(x => x.ngayuong).toDecimalForce0().toVString();
                }

                xml.MA_PHAC_DO_DIEU_TRI = ClsPostgres.CmdPgSQL.GetString($"SELECT ma4750 FROM lorrinor.lorrinor_phacdo WHERE maphacdo = '{SqlTextXml06(xml.MA_PHAC_DO_DIEU_TRI)}';");

                // The four DTRI_LAO fields are cleared and then refilled from the most recent
                // maxutri 2 or 3 row (tungay DESC). They stay empty when no such row exists.
                xml.LOAI_DTRI_LAO = "";
                xml.PHACDO_DTRI_LAO = "";
                xml.NGAYBD_DTRI_LAO = "";
                xml.NGAYKT_DTRI_LAO = "";
                sql = "";
                sql += " SELECT maxutri, COALESCE(maphacdo,'') AS maphacdo, ";
                sql += "        CASE WHEN tungay IS NOT NULL THEN TO_CHAR(tungay,'YYYYMMDD') ELSE '' END AS tungay, ";
                sql += "        CASE WHEN denngay IS NOT NULL THEN TO_CHAR(denngay,'YYYYMMDD') ELSE '' END AS denngay, ";
                sql += "        '' AS chuan_sql ";
                sql += " FROM lorrinor.lorrinor_gdxutri ";
                sql += $" WHERE mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND mabenhan='{SqlTextXml06(mabenhan)}' AND maxutri IN (2,3) ORDER BY tungay DESC LIMIT 1;";
                // getFirstRow result is checked with IsNotNull, so an empty result leaves the
                // fields cleared just above.
                var dtLOAI_DTRI_LAO = ClsPostgres.CmdPgSQL.getFirstRow(sql);
                if (dtLOAI_DTRI_LAO.IsNotNull())
                {
                    xml.LOAI_DTRI_LAO = dtLOAI_DTRI_LAO["maxutri"].toVString();
                    if (xml.LOAI_DTRI_LAO.IsNotEmpty())
                    {
                        // Only a non-empty maxutri is mapped, and it is inserted as a number
                        // through toInt16.
                        xml.LOAI_DTRI_LAO = ClsPostgres.CmdPgSQL.GetString(string.Format("SELECT ma4750 FROM lorrinor.lorrinor_dmxutri WHERE maxutri = {0};", xml.LOAI_DTRI_LAO.toInt16()));
                    }
                    xml.PHACDO_DTRI_LAO = ClsPostgres.CmdPgSQL.GetString($"SELECT ma4750 FROM lorrinor.lorrinor_phacdo WHERE maphacdo = '{SqlTextXml06(dtLOAI_DTRI_LAO["maphacdo"].toVString())}';");
                    xml.NGAYBD_DTRI_LAO = dtLOAI_DTRI_LAO["tungay"].toVString();
                    xml.NGAYKT_DTRI_LAO = dtLOAI_DTRI_LAO["denngay"].toVString();
                }

                // The regimen fields are cleared and refilled from the latest maxutri=1 row whose
                // period, compared against dt1 by the date helpers, covers the visit.
                xml.MA_XU_TRI = "";
                xml.NGAY_BAT_DAU_XU_TRI = "";
                xml.NGAY_KET_THUC_XU_TRI = "";
                xml.MA_PHAC_DO_DIEU_TRI = "";
                xml.MA_BAC_PHAC_DO = "";
                sql = "";
                sql += " SELECT gdxutri.maxutri, COALESCE(gdxutri.maphacdo,'') AS maphacdo, ";
                sql += "        CASE WHEN gdxutri.tungay IS NOT NULL THEN TO_CHAR(gdxutri.tungay,'YYYYMMDD') ELSE '' END AS tungay, ";
                sql += "        CASE WHEN gdxutri.denngay IS NOT NULL THEN TO_CHAR(gdxutri.denngay,'YYYYMMDD') ELSE '' END AS denngay, ";
                // phacdo.kieu has no COALESCE here, unlike the earlier queries that defaulted it
                // to 1.
                sql += "        phacdo.kieu AS MA_BAC_PHAC_DO, ";
                sql += "        '' AS chuan_sql ";
                sql += " FROM lorrinor.lorrinor_gdxutri AS gdxutri ";
                sql += " LEFT JOIN lorrinor.lorrinor_phacdo AS phacdo ON phacdo.maphacdo = gdxutri.maphacdo ";
                sql += $" WHERE gdxutri.mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND gdxutri.mabenhan='{SqlTextXml06(mabenhan)}' AND gdxutri.maxutri IN (1) ";
                sql += $"      AND {dt1.toSQLLessEqualDate("gdxutri.tungay")}";
                sql += $"      AND (gdxutri.denngay IS NULL OR {dt1.toSQLGreaterEqualDate("gdxutri.denngay")}) ";
                sql += " ORDER BY gdxutri.tungay DESC LIMIT 1;";
                var dtMA_XU_TRI = ClsPostgres.CmdPgSQL.getFirstRow(sql);
                if (dtMA_XU_TRI.IsNotNull())
                {
                    xml.MA_XU_TRI = ClsPostgres.CmdPgSQL.GetString(string.Format("SELECT ma4750 FROM lorrinor.lorrinor_dmxutri WHERE maxutri = {0};", dtMA_XU_TRI["maxutri"].toInt16()));
                    xml.MA_PHAC_DO_DIEU_TRI = ClsPostgres.CmdPgSQL.GetString($"SELECT ma4750 FROM lorrinor.lorrinor_phacdo WHERE maphacdo = '{SqlTextXml06(dtMA_XU_TRI["maphacdo"].toVString())}';");
                    xml.NGAY_BAT_DAU_XU_TRI = dtMA_XU_TRI["tungay"].toVString();
                    xml.NGAY_KET_THUC_XU_TRI = dtMA_XU_TRI["denngay"].toVString();
                    xml.MA_BAC_PHAC_DO = dtMA_XU_TRI["MA_BAC_PHAC_DO"].toVString();
                }

                // The change date and its reason come from the latest maxutri=1 row with no dt1
                // filter. The reason id is mapped through lorrinor_dmchon category loai=16.
                xml.NGAY_CHUYEN_PHAC_DO = "";
                xml.LY_DO_CHUYEN_PHAC_DO = "";
                sql = "";
                sql += " SELECT gdxutri.malydo, ";
                sql += "        CASE WHEN gdxutri.tungay IS NOT NULL THEN TO_CHAR(gdxutri.tungay,'YYYYMMDD') ELSE '' END AS tungay, ";
                sql += "        '' AS chuan_sql ";
                sql += " FROM lorrinor.lorrinor_gdxutri AS gdxutri ";
                sql += $" WHERE gdxutri.mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND gdxutri.mabenhan='{SqlTextXml06(mabenhan)}' AND gdxutri.maxutri IN (1) ORDER BY gdxutri.tungay DESC LIMIT 1;";
                var dtNGAY_CHUYEN_PHAC_DO = ClsPostgres.CmdPgSQL.getFirstRow(sql);
                if (dtNGAY_CHUYEN_PHAC_DO.IsNotNull())
                {
                    xml.NGAY_CHUYEN_PHAC_DO = dtNGAY_CHUYEN_PHAC_DO["tungay"].toVString();
                    xml.LY_DO_CHUYEN_PHAC_DO = ClsPostgres.CmdPgSQL.GetString($"SELECT ma4750 FROM lorrinor.lorrinor_dmchon WHERE loai=16 AND id = '{SqlTextXml06(dtNGAY_CHUYEN_PHAC_DO["malydo"].toVString())}';");
                }

                // Start and end dates are replaced by ngaybd and ngaykt of a lorrinor_gddieutri
                // row compared against dt1. Both stay empty when no row qualifies.
                xml.NGAY_BAT_DAU_XU_TRI = "";
                xml.NGAY_KET_THUC_XU_TRI = "";
                sql = "";
                sql += " SELECT ";
                sql += "        CASE WHEN gddieutri.ngaybd IS NOT NULL THEN TO_CHAR(gddieutri.ngaybd,'YYYYMMDD') ELSE '' END AS ngaybd, ";
                sql += "        CASE WHEN gddieutri.ngaykt IS NOT NULL THEN TO_CHAR(gddieutri.ngaykt,'YYYYMMDD') ELSE '' END AS ngaykt, ";
                sql += "        '' AS chuan_sql ";
                sql += " FROM lorrinor.lorrinor_gddieutri AS gddieutri ";
                sql += $" WHERE gddieutri.mabn = '{SqlTextXml06(TONG_HOP.MA_BN)}' AND gddieutri.mabenhan='{SqlTextXml06(mabenhan)}' ";
                sql += $"      AND {dt1.toSQLLessEqualDate("gddieutri.ngaybd")}";
                sql += $"      AND (gddieutri.ngaykt IS NULL OR {dt1.toSQLGreaterEqualDate("gddieutri.ngaykt")}) ";
                sql += " LIMIT 1;";
                var dtTUNGAY = ClsPostgres.CmdPgSQL.getFirstRow(sql);
                if (dtTUNGAY.IsNotNull())
                {
                    xml.NGAY_BAT_DAU_XU_TRI = dtTUNGAY["ngaybd"].toVString();
                    xml.NGAY_KET_THUC_XU_TRI = dtTUNGAY["ngaykt"].toVString();
                }

                // loaibenhnhan4750 was read from the lorrinor_dieutriarv row and is sent to
                // lorrinor_dmloaibn as a number through toDecimalForce0.
                if (loaibenhnhan4750.IsNotEmpty())
                {
                    // The national patient type from lorrinor_dmloaibn replaces the lorrinor_dmchon mapping
                    // only when it gives a non-empty code.
                    var MA_LOAI_BN_LOAIBENHNHAN4750 = ClsPostgres.CmdPgSQL.GetString($"SELECT ma4750 FROM lorrinor.lorrinor_dmloaibn WHERE id={loaibenhnhan4750.toDecimalForce0()};");
                    if (MA_LOAI_BN_LOAIBENHNHAN4750.IsNotEmpty()) xml.MA_LOAI_BN = MA_LOAI_BN_LOAIBENHNHAN4750;
                }
            }

            // Each call produces one XML6, wrapped as the only item of LISTXML6 inside the
            // returned container.
            CHI_TIEU_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS r = new CHI_TIEU_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS()
            {
                DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS = new DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS()
                {
                    LISTXML6 = new List<XML6>() {
                        xml
                    },
                },
            };

            return r;
        }
    }
}
