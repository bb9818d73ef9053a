/*
 * Holds process-wide, lazily filled caches of PostgreSQL reference lists and JSON option objects,
 * along with a few SQL helpers and routines that normalise diagnosis-code strings. Most cached
 * members share one shape: a private static field starts null, its public getter fills it on the
 * first read from findEntity.findList or from a coderun JSON code, and later reads return that
 * same object until a Reload method reassigns the field. Several getters build on others. The
 * dictionaries group the cached lists, the warehouse filters produce SQL fragments, and the
 * combined invoice option pulls in the provider-specific options through their cached properties.
 * The lock checks, the diagnosis joiners and the drug-name SQL helper query the database on each
 * call, except where a flag records that the work is already done.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using PELBETOR.Entity;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.VnptHddt;
using PELBETOR.Entity.HosPrinter;
using PELBETOR.Entity.HosQuality;
using PELBETOR.Entity.PAY.POS;
using PELBETOR.Entity.PAY.QR;
using PELBETOR.SQL;
using Hddt = PELBETOR.Entity.HosFees.Hddt;


namespace PELBETOR.Adapter.Common
{
    public static class HisObj
    {
        /// <summary>
        /// Cache for this workstation's configuration row. It is null until the first read of
        /// FindCauHinhMayAuto, and nothing here resets it, so a configuration change needs a
        /// process restart to be seen.
        /// </summary>
        private static cauhinhmay fFindCauHinhMayAuto = null;

        public static cauhinhmay FindCauHinhMayAuto
        {
            get
            {

                try
                {
                    // The query runs only on the first read. When no row matches, an empty
                    // cauhinhmay is cached instead of null, so later reads return that empty
                    // object without querying again.
                    if (fFindCauHinhMayAuto.IsNull())
                    {
                        string strSQL = "";
                        strSQL += " SELECT * FROM {0} ".toVFormat(currentObj.cauhinhmay.OfTable());
                        // A row matches when tenmayw equals the Windows machine name, ignoring
                        // case, and the running executable name contains the row's module value.
                        // Example: module 'fees' and executable 'PELBETOR.Fees.exe' give
                        // UPPER('PELBETOR.FEES.EXE') LIKE '%FEES%', which is true. With no ORDER
                        // BY, the database decides which row comes first when several match.
                        strSQL += " WHERE UPPER(tenmayw)=UPPER({0}) AND UPPER({1}) LIKE UPPER('%'||module||'%') ".toVFormat(ClsAppRun.tenMayWindow.toPgVAR(), ClsAppRun.nameExeRunning.toPgVAR());

                        DataTable dt = ClsPostgres.CmdPgSQL.GetDataTable(strSQL);
                        if (dt.IsNotNull() && dt.Rows.Count > 0)
                            fFindCauHinhMayAuto = dt.Rows[0].createEntityFromRow<cauhinhmay>();
                        else
                            fFindCauHinhMayAuto = new cauhinhmay();
                    }
                    return fFindCauHinhMayAuto;
                }
                catch (Exception ex)
                {
                    // CommonMethod.LogException returns an exception object, and throwing it here
                    // means the caller still sees the failure after it has been logged.
                    throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
                }
            }
        }

        /// <summary>
        /// Unlike the cached properties, this one queries on every read. It returns the row with
        /// the latest ngay, or a new empty ngaylv when the table has no rows.
        /// </summary>
        public static ngaylv FindMaxNgayLV
        {
            get
            {

                try
                {
                    string strSQL = "";
                    strSQL += " SELECT * FROM current.ngaylv ORDER BY ngay DESC";
                    DataRow dr = ClsPostgres.CmdPgSQL.getFirstRow(strSQL);
                    if (dr.IsNotNull())
                        return dr.createEntityFromRow<ngaylv>();
                    return new ngaylv();
                }
                catch (Exception ex)
                {
                    throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
                }
            }
        }


        private static List<dmphong> fDmphong;

        public static List<dmphong> Dmphong
        {
            get
            {
                // The check is IsNull, not IsNullOrNotAny, so an empty list from findList counts
                // as loaded and is not fetched again. The other plain list caches below behave the
                // same way, and Smsapi is the exception.
                if (fDmphong.IsNull()) fDmphong = findEntity.findList<dmphong>();
                return fDmphong;
            }
        }

        private static List<dmdonvi> fDmdonvi;

        public static List<dmdonvi> Dmdonvi
        {
            get
            {
                if (fDmdonvi.IsNull()) fDmdonvi = findEntity.findList<dmdonvi>();
                return fDmdonvi;
            }
        }

        /// <summary>
        /// Lookup of units by madv, built from the cached Dmdonvi list.
        /// </summary>
        private static Dictionary<string, dmdonvi> fDicDmdonvi;
        public static Dictionary<string, dmdonvi> DicDmdonvi
        {
            get
            {
                // An empty dictionary is rebuilt on each read. When Dmdonvi is null or empty, the
                // field stays null and callers get null.
                if (fDicDmdonvi.IsNullOrNotAny())
                {
                    List<dmdonvi> lstDmdonvi = Dmdonvi;
                    // GroupBy keeps only the first row of each madv, so duplicate codes do not
                    // make ToDictionary throw. Example: two rows with madv 'K01' give one entry
                    // holding whichever came first in Dmdonvi. A row with a null madv would make
                    // ToDictionary throw, because dictionary keys cannot be null.
                    if (lstDmdonvi.IsNotNullAndAny())
                        fDicDmdonvi = lstDmdonvi.GroupBy(x => x.madv)
                                                .ToDictionary(x => x.Key
                                                    , y => y.First()
                                                 );

                }
                return fDicDmdonvi;
            }
        }

        private static List<dmnhanvien> fDmnhanvien;

        public static List<dmnhanvien> Dmnhanvien
        {
            get
            {
                if (fDmnhanvien.IsNull()) fDmnhanvien = findEntity.findList<dmnhanvien>();
                return fDmnhanvien;
            }
        }

        private static Dictionary<string, dmnhanvien> fDicDmnhanvien;
        public static Dictionary<string, dmnhanvien> DicDmnhanvien
        {
            get
            {
                // Same rules as DicDmdonvi, keyed on manv: it stays null while Dmnhanvien is
                // empty, and the first row wins for a duplicate manv.
                if (fDicDmnhanvien.IsNullOrNotAny())
                {
                    List<dmnhanvien> lstDmnhanvien = Dmnhanvien;
                    if (lstDmnhanvien.IsNotNullAndAny())
                        fDicDmnhanvien = lstDmnhanvien.GroupBy(x => x.manv)
                                                .ToDictionary(x => x.Key
                                                    , y => y.First()
                                                 );

                }
                return fDicDmnhanvien;
            }
        }


        private static List<dmloaicls> fDmloaicls;

        public static List<dmloaicls> Dmloaicls
        {
            get
            {
                if (fDmloaicls.IsNull()) fDmloaicls = findEntity.findList<dmloaicls>();
                return fDmloaicls;
            }
        }

        private static List<dmkhocls> fDmkhocls;

        public static List<dmkhocls> Dmkhocls
        {
            get
            {
                if (fDmkhocls.IsNull()) fDmkhocls = findEntity.findList<dmkhocls>();
                return fDmkhocls;
            }
        }

        private static List<dmdonvihd> fDmdonvihd;

        public static List<dmdonvihd> Dmdonvihd
        {
            get
            {
                if (fDmdonvihd.IsNull()) fDmdonvihd = findEntity.findList<dmdonvihd>();
                return fDmdonvihd;
            }
        }

        private static List<dmmamay> fDmmamay;

        public static List<dmmamay> Dmmamay
        {
            get
            {
                if (fDmmamay.IsNull()) fDmmamay = findEntity.findList<dmmamay>();
                return fDmmamay;
            }
        }

        private static List<dmppvc> fDmppvc;

        public static List<dmppvc> Dmppvc
        {
            get
            {
                if (fDmppvc.IsNull()) fDmppvc = findEntity.findList<dmppvc>();
                return fDmppvc;
            }
        }

        private static List<dmnoigt> fDmnoigt;

        public static List<dmnoigt> Dmnoigt
        {
            get
            {
                if (fDmnoigt.IsNull()) fDmnoigt = findEntity.findList<dmnoigt>();
                return fDmnoigt;
            }
        }

        private static List<dmdoituong> fDmdoituong;

        public static List<dmdoituong> Dmdoituong
        {
            get
            {
                if (fDmdoituong.IsNull()) fDmdoituong = findEntity.findList<dmdoituong>();
                return fDmdoituong;
            }
        }

        private static Dictionary<string, dmdoituong> fDicDmdoituong;

        public static Dictionary<string, dmdoituong> DicDmdoituong
        {
            get
            {
                if (fDicDmdoituong.IsNullOrNotAny())
                {
                    // Unlike the two dictionaries above, this one is set to an empty dictionary
                    // before filling, so it is never null. An empty result is still rebuilt on
                    // each read because of the IsNullOrNotAny check.
                    fDicDmdoituong = new Dictionary<string, dmdoituong>();
                    if (Dmdoituong.IsNotNullAndAny())
                    {
                        fDicDmdoituong = Dmdoituong.GroupBy(x => x.madt)
                                                 .ToDictionary(grp => grp.Key, grp => grp.First());
                    }
                }


                return fDicDmdoituong;
            }
        }

        private static List<Entity.Sms.Smsapi> fSmsapi;

        public static List<Entity.Sms.Smsapi> Smsapi
        {
            get
            {
                // IsNullOrNotAny means an empty result is fetched again on the next read. The
                // second check guarantees that callers always get a list, even when findList
                // returns null.
                if (fSmsapi.IsNullOrNotAny()) fSmsapi = findEntity.findList<PELBETOR.Entity.Sms.Smsapi>();
                if (fSmsapi.IsNull()) fSmsapi = new List<Entity.Sms.Smsapi>();
                return fSmsapi;
            }
        }

        private static List<dmdonvi> fDsKhoaphong;
        public static List<dmdonvi> DsKhoaphong
        {
            get
            {
                if (fDsKhoaphong.IsNull())
                {
                    // Units whose loaidv converts to the decimal 1. The filter runs over the
                    // cached Dmdonvi once, so later changes to that list are not seen here.
                    fDsKhoaphong = Dmdonvi.Where(x => x.loaidv.toDecimal() == 1)
                                          .ToList();
                }
                return fDsKhoaphong;
            }
        }

        private static List<dmkhocp> fDsKhocp;
        public static List<dmkhocp> DsKhocp
        {
            get
            {
                if (fDsKhocp.IsNull())
                {
                    // Warehouse list shared by DsKhocpIsNhathuoc and DsKhocpIsKhoaduoc, and
                    // through them by the code lists and SQL fragments below.
                    fDsKhocp = findEntity.findList<PELBETOR.Entity.current.dmkhocp>();
                }
                return fDsKhocp;
            }
        }

        public static List<dmkhocp> DsKhocpIsNhathuoc
        {
            get
            {
                // Not cached: each read builds a new filtered list from the cached DsKhocp. Any
                // khoaduoc value other than 1 lands here, so the two lists split DsKhocp with no
                // overlap.
                return DsKhocp.Where(x => x.khoaduoc.toDecimal() != 1)
                              .ToList();
            }
        }

        public static List<dmkhocp> DsKhocpIsKhoaduoc
        {
            get
            {
                // Complement of DsKhocpIsNhathuoc: only rows whose khoaduoc converts to 1.
                return DsKhocp.Where(x => x.khoaduoc.toDecimal() == 1)
                              .ToList();
            }
        }

        /// <summary>
        /// The code list and the SQL fragment are cached separately. The fragment uses "" as its
        /// "not built" marker, while the list uses null.
        /// </summary>
        private static List<string> dsMakhocpIsNhathuoc;
        private static string sQLInKhoLeIsNhathuoc = "";

        public static List<string> DsMakhocpIsNhathuoc
        {
            get
            {
                if (dsMakhocpIsNhathuoc.IsNull())
                {
                    dsMakhocpIsNhathuoc = DsKhocpIsNhathuoc.Select(x => x.khocp)
                                                           .ToList();
                    // When no warehouse qualifies, a single placeholder code is used. The list and
                    // the fragment built from it therefore always have one entry, and that entry
                    // matches only a warehouse that actually has that code.
                    if (dsMakhocpIsNhathuoc.IsNullOrNotAny())
                        dsMakhocpIsNhathuoc = new List<string>() { "OTHCODENHATHUOC" };
                }
                return dsMakhocpIsNhathuoc;
            }
        }

        public static string SQLInKhoLeIsNhathuoc
        {
            get
            {
                if (sQLInKhoLeIsNhathuoc.IsEmpty())
                {
                    // Each code goes through addBothfixString with a single quote, and the results
                    // are joined with commas. The fragment is built once and reused for the rest
                    // of the process.
                    sQLInKhoLeIsNhathuoc = DsMakhocpIsNhathuoc.Select(x => x.addBothfixString("'"))
                                                              .ToStringJoin(",");
                }
                return sQLInKhoLeIsNhathuoc;
            }
        }

        private static List<string> dsMakhocpIsKhoaduoc;
        private static string sQLInKhoLeIsKhoaduoc = "";
        /// <summary>
        /// Khoaduoc counterpart of DsMakhocpIsNhathuoc, with its own placeholder code used when no
        /// warehouse qualifies.
        /// </summary>
        public static List<string> DsMakhocpIsKhoaduoc
        {
            get
            {
                if (dsMakhocpIsKhoaduoc.IsNull())
                {
                    dsMakhocpIsKhoaduoc = DsKhocpIsKhoaduoc.Select(x => x.khocp)
                                                           .ToList();
                    if (dsMakhocpIsKhoaduoc.IsNullOrNotAny())
                        dsMakhocpIsKhoaduoc = new List<string>() { "OTHCODEKHOADUOC" };
                }
                return dsMakhocpIsKhoaduoc;
            }
        }

        public static string SQLInKhoLeIsKhoaduoc
        {
            get
            {
                if (sQLInKhoLeIsKhoaduoc.IsEmpty())
                {
                    // Built the same way as SQLInKhoLeIsNhathuoc, but from the khoaduoc codes.
                    sQLInKhoLeIsKhoaduoc = DsMakhocpIsKhoaduoc.Select(x => x.addBothfixString("'"))
                                                              .ToStringJoin(",");
                }
                return sQLInKhoLeIsKhoaduoc;
            }
        }

        /// <summary>
        /// The nullable field marks whether the lowest working date has been read yet. The value is
        /// read once per process, so working days added later do not move it.
        /// </summary>
        private static DateTime? fMinNgayInNgayLV = null;

        public static DateTime MinNgayInNgayLV
        {
            get
            {
                if (fMinNgayInNgayLV.IsNull()) fMinNgayInNgayLV = ClsPostgres.CmdPgSQL.GetString("SELECT MIN(ngay) FROM current.ngaylv").toDateTime();
                return fMinNgayInNgayLV.toDateTime();
            }
        }

        private static DateTime? fMaxNgayInNgayLV = null;

        public static DateTime MaxNgayInNgayLV
        {
            get
            {
                // Read once per process, like MinNgayInNgayLV. A newly added later working day is
                // not reflected until restart.
                if (fMaxNgayInNgayLV.IsNull()) fMaxNgayInNgayLV = ClsPostgres.CmdPgSQL.GetString("SELECT MAX(ngay) FROM current.ngaylv").toDateTime();
                return fMaxNgayInNgayLV.toDateTime();
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, and turns
        /// null into "". Example: O'Brien becomes O''Brien. It only protects text placed between
        /// single quotes, not text used as an identifier or a number.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// The month lock is checked first and the day lock only if the month is open, so a locked
        /// month returns true without querying the day. showWarning only controls the message box;
        /// the return value is the same either way.
        /// </summary>
        public static bool CheckLockMonthAndDay(string namLv, string thangLv, DateTime ngayLV, bool showWarning, Form parentForm)
        {
            string strSQL = " ";
            strSQL += "   select COALESCE(dakhoa,false) as dakhoa ";
            strSQL += "   from current.thangkt ";
            strSQL += "   where thangkt = '" + EscapeSqlText(thangLv) + @"'";
            strSQL += "     and namkt   = '" + EscapeSqlText(namLv) + @"'";
            strSQL += "  ";
            object objResult = ClsPostgres.CmdPgSQL.ExecuteScalarSQL(strSQL);
            // A SQL NULL (DBNull) counts as not locked. A null result from the scalar call also
            // converts to false, so a month with no thangkt row is treated as open.
            bool blnResult = Convert.ToBoolean(objResult == System.DBNull.Value ? false : objResult);
            if (blnResult == true)
            {
                if (showWarning == true)
                {
                    XMsgBox.Warn("Tháng làm việc này đã bị khóa!", parentForm);
                }
                return true;
            }

            strSQL = " ";
            strSQL += " select COALESCE(dakhoa,false) as dakhoa ";
            strSQL += " from current.ngaylv ";
            // The day is matched on its day, month and year parts, so any time of day stored in
            // ngay does not matter. These parts are integers taken from the DateTime, which is why
            // they need no quoting.
            strSQL += " where date_part('day',ngay)  = " + ngayLV.Day.ToString();
            strSQL += "   and date_part('month',ngay)= " + ngayLV.Month.ToString();
            strSQL += "   and date_part('year',ngay) = " + ngayLV.Year.ToString();
            // thang is compared as text in the form thangLv + "/" + namLv. Callers must pass month
            // and year with exactly the same padding as the stored text, or no row matches and the
            // day counts as open.
            strSQL += "   and thang = '" + EscapeSqlText(thangLv + "/" + namLv) + @"'";
            objResult = ClsPostgres.CmdPgSQL.ExecuteScalarSQL(strSQL);
            blnResult = Convert.ToBoolean(objResult == System.DBNull.Value ? false : objResult);
            if (blnResult == true)
            {
                if (showWarning == true)
                {
                    XMsgBox.Warn("Ngày làm việc này đã bị khóa!", parentForm);
                }
                return true;
            }
            return false;
        }

        public static DataTable LoadDtThangkt()
        {
            try
            {
                // The structure check for the thangkt entity runs before the SELECT, so the table
                // is checked against the entity type first.
                ClsPostgres.ClsDBStruc.Check(typeof(thangkt));
                return ClsPostgres.CmdPgSQL.GetDataTable("SELECT * FROM current.thangkt");
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }


        /// <summary>
        /// Returns the first row whose tents matches, or FirstOrNew's result when none does. The
        /// migration initializer below calls this once per setting and reads giatri directly.
        /// </summary>
        private static system FindSYS(List<PELBETOR.Entity.current.system> allSys, string tents)
        {
            return allSys.Where(x => x.tents.forceEqual(tents))
                         .FirstOrNew();
        }

        /// <summary>
        /// The stored code "0" maps to v_SendInv.Yes and "1" maps to No. Any other value, including
        /// a missing code, gives v_SendInv.Null.
        /// </summary>
        private static v_SendInv FindVSendInvForVNPT()
        {
            string strCode = coderun.getCode("hddt_vnpt_send_portal");
            if (strCode.forceEqual("0")) return v_SendInv.Yes;
            if (strCode.forceEqual("1")) return v_SendInv.No;
            return v_SendInv.Null;
        }

        /// <summary>
        /// Resolution order for this e-invoice provider's options. First, the stored JSON option is
        /// used if it has a business service URL. Next, legacy system rows are migrated into that
        /// JSON. Otherwise the stored option is used as it is, or a new default one when none can be
        /// read. Every path that continues ends up with a provider type set.
        /// </summary>
        public static OptionHis LoadOptionHisForVNPT()
        {
            List<PELBETOR.Entity.current.system> allSys = HisSystemObj.GetAllSYS();

            string strJson = coderun.getCode(coderun.v_coderun.hddt_vnpt_option);

            OptionHis option = null;
            try
            {
                // A malformed JSON string is swallowed here and option stays null. The method then
                // falls through to the migration branch or to a new default option.
                option = strJson.ToJsonNewtonDeSerialize<OptionHis>();
            }
            catch { }

            if (option.IsNotNull() &&
                option.UrlBusinessService.IsNotEmpty())
            {
                // For one hospital code, while the database server date (DATESYS) is before a
                // fixed cutoff, the vienphi pattern and serial are forced to fixed values. The
                // check compares the concatenated pattern and serial, so the JSON is rewritten
                // only when they differ, not on every load.
                if (HisSystemObj.mabvbh.forceEqual("92015")
                    && ClsPostgres.CmdPgSQL.DATESYS < new DateTime(2018, 7, 5)
                    && option.SerialInvVienphi.Pattern + option.SerialInvVienphi.Serial != "02GTTT0/001AA/18E")
                {
                    option.SerialInvVienphi.Pattern = "02GTTT0/001";
                    option.SerialInvVienphi.Serial = "AA/18E";

                    coderun.setCode(coderun.v_coderun.hddt_vnpt_option,
                                    option.ToJsonNewtonSerialize());
                }

                return option;
            }

            // The migration branch runs only when the legacy system rows still include the
            // hddtvnpt.sudung setting. After a migration those rows are deleted, so later loads
            // skip this branch.
            if (allSys.IsNotNullAndAny() &&
                allSys.Where(x => x.tents.forceEqual("hddtvnpt.sudung"))
                      .Any())
            {
                OptionHis optionSys = new OptionHis
                {
                    sudung = FindSYS(allSys, "hddtvnpt.sudung").giatri.toDecimal().Equals(1m),
                    UrlPublishService = FindSYS(allSys, "hddtvnpt.url.PublishService").giatri,
                    UrlBusinessService = FindSYS(allSys, "hddtvnpt.url.BusinessService").giatri,
                    UrlPortalService = FindSYS(allSys, "hddtvnpt.url.PortalService").giatri,
                    CAdminpassword = FindSYS(allSys, "hddtvnpt.cadmin.password").giatri,
                    CAdminusername = FindSYS(allSys, "hddtvnpt.cadmin.username").giatri,
                    Wspassword = FindSYS(allSys, "hddtvnpt.ws.password").giatri,
                    Wsusername = FindSYS(allSys, "hddtvnpt.ws.username").giatri,
                    UrlPortal = FindSYS(allSys, "hddtvnpt.url.Portal").giatri,
                    UrlCAdmin = FindSYS(allSys, "hddtvnpt.url.CAdmin").giatri,

                    SerialInvNhathuoc = new SerialInv
                    {
                        Pattern = coderun.getCode("hddt_vnpt_invoice_nhathuoc_pattern"),
                        Serial = coderun.getCode("hddt_vnpt_invoice_nhathuoc_serial"),
                        Vatrate = ""
                    },

                    SerialInvVienphi = new SerialInv
                    {
                        Pattern = coderun.getCode("hddt_vnpt_invoice_vienphi_pattern"),
                        Serial = coderun.getCode("hddt_vnpt_invoice_vienphi_serial"),
                        Vatrate = coderun.getCode("hddt_vnpt_invoice_vatrate_vienphi")
                    },

                    VSendHddt = FindVSendInvForVNPT()
                };

                if (HisSystemObj.mabvbh.forceEqual("92015")
                    && ClsPostgres.CmdPgSQL.DATESYS < new DateTime(2018, 7, 5)
                    && optionSys.SerialInvVienphi.Pattern + optionSys.SerialInvVienphi.Serial != "02GTTT0/001AA/18E")
                {
                    optionSys.SerialInvVienphi.Pattern = "02GTTT0/001";
                    optionSys.SerialInvVienphi.Serial = "AA/18E";
                }

                string strOption = coderun.getCode(coderun.v_coderun.hddt_vnpt_option);
                // The migrated option is saved as JSON before any legacy row or code is deleted.
                // If a delete fails, the settings already exist in JSON, and if UrlBusinessService
                // was filled, the next load returns early from the first branch.
                coderun.setCode(coderun.v_coderun.hddt_vnpt_option,
                                optionSys.ToJsonNewtonSerialize());

                List<string> dsDeleteSYS = new List<string>() { "hddtvnpt.sudung",
                                                                "hddtvnpt.url.PublishService",
                                                                "hddtvnpt.url.BusinessService",
                                                                "hddtvnpt.url.PortalService",
                                                                "hddtvnpt.cadmin.password",
                                                                "hddtvnpt.cadmin.username",
                                                                "hddtvnpt.ws.password",
                                                                "hddtvnpt.ws.username",
                                                                "hddtvnpt.url.Portal",
                                                                "hddtvnpt.url.CAdmin"};
                // These keys are the same system rows read in the initializer above, so nothing
                // read by the migration is left behind in the system table.
                HisSystemObj.DeleteSYS(dsDeleteSYS);

                HOSSytem.DelThamSo("hddtvnpt_ws_username", "hddtvnpt_ws_password", "hddtvnpt_user_account", "hddtvnpt_user_password");

                // The per-invoice-book pattern, serial and VAT-rate codes, and the send-portal
                // flag, were copied into SerialInvNhathuoc, SerialInvVienphi and VSendHddt above,
                // so removing them here loses no setting.
                coderun.delCode("hddt_vnpt_invoice_nhathuoc_pattern");
                coderun.delCode("hddt_vnpt_invoice_nhathuoc_serial");

                coderun.delCode("hddt_vnpt_invoice_vienphi_pattern");
                coderun.delCode("hddt_vnpt_invoice_vienphi_serial");
                coderun.delCode("hddt_vnpt_invoice_vatrate_vienphi");

                coderun.delCode("hddt_vnpt_send_portal");

                // The provider type is set after the JSON was written above, so it is assigned on
                // the returned object rather than taken from the stored text.
                optionSys.v_UseHddtBy = Hddt.v_UseHddtBy.VnptEfy;
                return optionSys;
            }

            // Reached when there is no stored option, or one without a business service URL, and
            // no legacy rows. A stored option that is missing only the URL is returned as it is,
            // rather than replaced.
            if (option.IsNull()) option = new OptionHis();
            if (HisSystemObj.mabvbh.forceEqual("92015")
                && ClsPostgres.CmdPgSQL.DATESYS < new DateTime(2018, 7, 5)
                && option.SerialInvVienphi.Pattern + option.SerialInvVienphi.Serial != "02GTTT0/001AA/18E")
            {
                option.SerialInvVienphi.Pattern = "02GTTT0/001";
                option.SerialInvVienphi.Serial = "AA/18E";

                coderun.setCode(coderun.v_coderun.hddt_vnpt_option,
                                option.ToJsonNewtonSerialize());
            }
            option.v_UseHddtBy = Hddt.v_UseHddtBy.VnptEfy;
            return option;
        }

        /// <summary>
        /// Cache for LoadOptionHisForVNPT. The first read of OptionOnHisForVNPT may run the
        /// migration, with all its database writes and deletes.
        /// </summary>
        private static OptionHis fOptionOnHisForVNPT;

        public static OptionHis OptionOnHisForVNPT
        {
            get
            {
                if (fOptionOnHisForVNPT.IsNull())
                {
                    fOptionOnHisForVNPT = LoadOptionHisForVNPT();
                    if (fOptionOnHisForVNPT.IsNotNull())
                    {
                        // RemoveSplashTNRInfoPortal runs once, when the option is first cached.
                        // LoadOptionHisForVNPT itself does not call it, so callers of that method
                        // directly get the option without this step.
                        fOptionOnHisForVNPT.RemoveSplashTNRInfoPortal();
                    }
                }
                return fOptionOnHisForVNPT;
            }
        }

        private static PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option fOptionHddtViettel;

        /// <summary>
        /// The provider type is set on the deserialised option (an empty one stays null), and the cached property below
        /// runs RemoveSplashTNRInfoPortal a second time.
        /// </summary>
        public static PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option GetOptionHddtViettel()
        {
            string strJson = coderun.getCode(coderun.v_coderun.hddt_viettel_option);
            PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option option = strJson.ToJsonNewtonDeSerialize<PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option>();
            if (option.IsNotNull())
            {
                option.RemoveSplashTNRInfoPortal();
                option.v_UseHddtBy = Hddt.v_UseHddtBy.ViettelApi;
            }
            return option;
        }

        public static PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option OptionHddtViettel
        {
            get
            {
                if (fOptionHddtViettel.IsNull())
                {
                    fOptionHddtViettel = GetOptionHddtViettel();
                    if (fOptionHddtViettel.IsNotNull())
                    {
                        fOptionHddtViettel.RemoveSplashTNRInfoPortal();
                    }
                }
                return fOptionHddtViettel;
            }
        }

        /// <summary>
        /// Plain deserialisation of the stored JSON, with no defaults filled in.
        /// </summary>
        public static PELBETOR.Entity.HosBHXH.EBKChiPhiKCB.Option GetOptionBK6556()
        {
            string strJson = coderun.getCode(coderun.v_coderun.printer_bk6556_option);
            return strJson.ToJsonNewtonDeSerialize<PELBETOR.Entity.HosBHXH.EBKChiPhiKCB.Option>();
        }

        private static PELBETOR.Entity.HosBHXH.EBKChiPhiKCB.Option m_OptionBK6556;

        public static PELBETOR.Entity.HosBHXH.EBKChiPhiKCB.Option OptionBK6556
        {
            get
            {
                // If the stored code is missing or deserialises to null, the field stays null and
                // every read tries again. The same holds for each IsNull-guarded option cache in
                // this class.
                if (m_OptionBK6556.IsNull())
                    m_OptionBK6556 = GetOptionBK6556();
                return m_OptionBK6556;
            }
        }

        /// <summary>
        /// Unlike the other option loaders, this one fills in a missing token-expiry object, and it
        /// also forces KindToken to CustomMinutes on every load, whatever was stored.
        /// </summary>
        public static PELBETOR.Entity.HosFees.EOptionFees GetOptionFees()
        {
            string strJson = coderun.getCode(coderun.v_coderun.optionOnModuleFees);
            PELBETOR.Entity.HosFees.EOptionFees option = strJson.ToJsonNewtonDeSerialize<PELBETOR.Entity.HosFees.EOptionFees>();
            if (option.IsNotNull())
            {
                if (option.ExpiresTokenHddt.IsNull())
                    option.ExpiresTokenHddt = new Entity.Common.ExpiresToken();
                if (option.ExpiresTokenHddt.KindToken != Entity.Common.KindToken.CustomMinutes)
                    option.ExpiresTokenHddt.KindToken = Entity.Common.KindToken.CustomMinutes;

                string mabvbh = CommonHis.Mabvbh;
                // The hospital code picks the invoice provider, overriding the stored UseHddtBy.
                // The lists are checked in order and the first match wins. When the code appears
                // in none of them, the stored value is kept.
                if ("|92015|92120|87003|84006|83600|84133|87164|82242|".forceContains(mabvbh))
                    option.UseHddtBy = Hddt.v_UseHddtBy.VnptEfy.toVString();
                else if ("|92127|".forceContains(mabvbh))
                    option.UseHddtBy = Hddt.v_UseHddtBy.ViettelApi.toVString();
                else if ("|92118|92003|".forceContains(mabvbh))
                    option.UseHddtBy = Hddt.v_UseHddtBy.VnptPortal.toVString();
            }
            return option;
        }

        private static PELBETOR.Entity.HosFees.EOptionFees fOptionFees;

        public static PELBETOR.Entity.HosFees.EOptionFees OptionFees
        {
            get
            {
                // Cached copy of GetOptionFees. GetOptionHddtAllHis calls GetOptionFees directly,
                // so it reads the stored JSON fresh rather than this cached object.
                if (fOptionFees.IsNull()) fOptionFees = GetOptionFees();
                return fOptionFees;
            }
        }

        public static Entity.HosAdmin.Inputs.EDmclsOption_macls_byt GetOptionDmcls()
        {
            string strJson = coderun.getCode(coderun.v_coderun.dmcls_option_macls_byt);
            return strJson.ToJsonNewtonDeSerialize<Entity.HosAdmin.Inputs.EDmclsOption_macls_byt>();
        }

        private static PELBETOR.Entity.HosAdmin.Inputs.EDmclsOption_macls_byt fOptionDmcls;

        public static PELBETOR.Entity.HosAdmin.Inputs.EDmclsOption_macls_byt OptionDmcls
        {
            get
            {
                // Loaded on first read and kept for the rest of the process; there is no reload
                // method for this option.
                if (fOptionDmcls.IsNull()) fOptionDmcls = GetOptionDmcls();
                return fOptionDmcls;
            }
        }

        public static PELBETOR.Entity.HosBHXH.EOptionBHXH GetOptionBHXH()
        {
            string strJson = coderun.getCode(coderun.v_coderun.EOptionBHXH);
            return strJson.ToJsonNewtonDeSerialize<PELBETOR.Entity.HosBHXH.EOptionBHXH>();
        }

        private static PELBETOR.Entity.HosBHXH.EOptionBHXH fOptionBHXH;

        public static PELBETOR.Entity.HosBHXH.EOptionBHXH OptionBHXH
        {
            get
            {
                // Cached BHXH option. There is no reload method, so a changed stored value is seen
                // only after a restart.
                if (fOptionBHXH.IsNull()) fOptionBHXH = GetOptionBHXH();
                return fOptionBHXH;
            }
        }

        public static PELBETOR.Entity.DQG.Option GetOptionDQG()
        {
            string strJson = coderun.getCode(coderun.v_coderun.EOptionDQG);
            return strJson.ToJsonNewtonDeSerialize<PELBETOR.Entity.DQG.Option>();
        }

        private static PELBETOR.Entity.DQG.Option fOptionDQG;

        public static PELBETOR.Entity.DQG.Option OptionDQG
        {
            get
            {
                // Cached option for the DQG module, loaded from its coderun JSON on first read.
                if (fOptionDQG.IsNull()) fOptionDQG = GetOptionDQG();
                return fOptionDQG;
            }
        }

        public static PELBETOR.Entity.WiseEyeOn39.OptionWiseEyeOn39 GetOptionWiseEyeOn39()
        {
            string strJson = coderun.getCode(coderun.v_coderun.hrm_OptionWiseEyeOn39);
            return strJson.ToJsonNewtonDeSerialize<PELBETOR.Entity.WiseEyeOn39.OptionWiseEyeOn39>();
        }

        private static PELBETOR.Entity.WiseEyeOn39.OptionWiseEyeOn39 fOptionWiseEyeOn39;

        public static PELBETOR.Entity.WiseEyeOn39.OptionWiseEyeOn39 OptionWiseEyeOn39
        {
            get
            {
                // Cached option, loaded once from its coderun JSON with no defaults applied.
                if (fOptionWiseEyeOn39.IsNull()) fOptionWiseEyeOn39 = GetOptionWiseEyeOn39();
                return fOptionWiseEyeOn39;
            }
        }

        public static PELBETOR.Entity.Smscenter.OptionApi GetOptionSmscenter()
        {
            string strJson = coderun.getCode(coderun.v_coderun.option_smscenter);
            return strJson.ToJsonNewtonDeSerialize<PELBETOR.Entity.Smscenter.OptionApi>();
        }

        private static PELBETOR.Entity.Smscenter.OptionApi fOptionSmscenter;

        public static PELBETOR.Entity.Smscenter.OptionApi OptionSmscenter
        {
            get
            {
                // Cached SMS center option. A missing stored value leaves the field null and is
                // retried on each read.
                if (fOptionSmscenter.IsNull()) fOptionSmscenter = GetOptionSmscenter();
                return fOptionSmscenter;
            }
        }

        public static PELBETOR.Entity.HosQuality.Option GetOptionHosQuality()
        {
            string strJson = coderun.getCode(coderun.v_coderun.hosquality_option);
            return strJson.ToJsonNewtonDeSerialize<PELBETOR.Entity.HosQuality.Option>();
        }

        private static PELBETOR.Entity.HosQuality.Option fOptionHosQuality;

        public static PELBETOR.Entity.HosQuality.Option OptionHosQuality
        {
            get
            {
                // Cached quality-module option, deserialised as stored.
                if (fOptionHosQuality.IsNull()) fOptionHosQuality = GetOptionHosQuality();
                return fOptionHosQuality;
            }
        }

        public static PELBETOR.Entity.DQG.InfoAccount GetInfoAccountDQG()
        {
            string strJson = coderun.getCode(coderun.v_coderun.EGetAccountDQG);
            return strJson.ToJsonNewtonDeSerialize<PELBETOR.Entity.DQG.InfoAccount>();
        }

        private static PELBETOR.Entity.DQG.InfoAccount fInfoAccountDQG;

        public static PELBETOR.Entity.DQG.InfoAccount InfoAccountDQG
        {
            get
            {
                // Cached account information for the DQG module, read from its own coderun code,
                // separate from OptionDQG.
                if (fInfoAccountDQG.IsNull()) fInfoAccountDQG = GetInfoAccountDQG();
                return fInfoAccountDQG;
            }
        }


        public static Entity.HosFees.Hddt.NorviRa.EHis.Option GetOptionEasyInvoice()
        {
            string strJson = coderun.getCode(coderun.v_coderun.hddt_easyInvoice_option);
            Entity.HosFees.Hddt.NorviRa.EHis.Option option = strJson.ToJsonNewtonDeSerialize<Entity.HosFees.Hddt.NorviRa.EHis.Option>();
            if (option.IsNotNull())
            {
                option.RemoveSplashTNRInfoPortal();
                // is_sent_serial is set to true only when it is absent, meaning null. An explicit
                // false from the stored JSON is kept.
                if (option.OptionApiEasyInvoice.IsNotNull() && !option.OptionApiEasyInvoice.is_sent_serial.HasValue)
                {
                    option.OptionApiEasyInvoice.is_sent_serial = true;
                }
                option.v_UseHddtBy = Hddt.v_UseHddtBy.EasyInvoice;
            }
            return option;
        }

        private static Entity.HosFees.Hddt.NorviRa.EHis.Option fOptionEasyInvoice;

        public static Entity.HosFees.Hddt.NorviRa.EHis.Option OptionEasyInvoice
        {
            get
            {
                if (fOptionEasyInvoice.IsNull()) fOptionEasyInvoice = GetOptionEasyInvoice();
                return fOptionEasyInvoice;
            }
        }

        /// <summary>
        /// Replaces the cached option with a fresh read. GetOptionHddtAllHis pulls this provider's
        /// option through the OptionEasyInvoice property, so after changing both, reload this first
        /// and then call ReloadOptionHddtAllHis.
        /// </summary>
        public static void ReloadOptionEasyInvoice()
        {
            fOptionEasyInvoice = GetOptionEasyInvoice();
        }

        public static PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option GetOptionViettak()
        {
            string strJson = coderun.getCode(coderun.v_coderun.hddt_Viettak_option);
            PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option option = strJson.ToJsonNewtonDeSerialize<PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option>();
            if (option.IsNotNull())
            {
                option.RemoveSplashTNRInfoPortal();
                // The provider type is set in code, not taken from the stored JSON.
                option.v_UseHddtBy = Hddt.v_UseHddtBy.ViettakPos;
            }
            return option;
        }

        private static PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option fOptionViettak;

        public static PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option OptionViettak
        {
            get
            {
                if (fOptionViettak.IsNull()) fOptionViettak = GetOptionViettak();
                return fOptionViettak;
            }
        }

        public static void ReloadOptionViettak()
        {
            // Refreshes the cache read by OptionViettak, which GetOptionHddtAllHis also uses for
            // the ViettakPos provider.
            fOptionViettak = GetOptionViettak();
        }

        public static PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option GetOptionHddtAllHis()
        {
            string strJson = coderun.getCode(coderun.v_coderun.hddt_allhisoption);
            PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option option = strJson.ToJsonNewtonDeSerialize<PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option>();
            if (option.IsNotNull())
            {
                option.RemoveSplashTNRInfoPortal();
                // The active provider comes from the fees option, which GetOptionFees may have set
                // from the hospital code. When that option is null, None is used and no provider
                // option is imported.
                v_UseHddtBy v_UseHddtBy = GetOptionFees()?.V_UseHddtBy ?? Hddt.v_UseHddtBy.None;
                option.v_UseHddtBy = v_UseHddtBy;
                // CreateNewOptionIfNull runs before the switch, so ImportExistOption works on an
                // option whose nested objects have been prepared.
                option.CreateNewOptionIfNull();
                switch (v_UseHddtBy)
                {
                    case Hddt.v_UseHddtBy.VnptEfy:
                        // Reads through the cached provider property. On the first access this may
                        // run LoadOptionHisForVNPT, including its migration writes.
                        option.ImportExistOption(OptionOnHisForVNPT);
                        break;
                    case Hddt.v_UseHddtBy.VnptPortal:
                        // The portal provider has no cached property, so its JSON is read and
                        // deserialised here on every call. It is tagged with its provider type
                        // before import only when it is not null.
                        PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option optionVatProcess = coderun.getCode(coderun.v_coderun.hddt_norvira_option).ToJsonNewtonDeSerialize<PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option>();
                        if (optionVatProcess.IsNotNull()) optionVatProcess.v_UseHddtBy = Hddt.v_UseHddtBy.VnptPortal;
                        option.ImportExistOption(optionVatProcess);
                        break;
                    case Hddt.v_UseHddtBy.ViettelApi:
                        option.ImportExistOption(OptionHddtViettel);
                        break;
                    case Hddt.v_UseHddtBy.EasyInvoice:
                        option.ImportExistOption(OptionEasyInvoice);
                        break;
                    case Hddt.v_UseHddtBy.ViettakPos:
                        option.ImportExistOption(OptionViettak);
                        break;
                    // None, or any provider without a case, leaves the combined option with only
                    // its own stored JSON and the provider type set above.
                    default:
                        break;
                }
            }
            return option;
        }

        private static PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option fOptionHddtAllHis;

        public static PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option OptionHddtAllHis
        {
            get
            {
                if (fOptionHddtAllHis.IsNull()) fOptionHddtAllHis = GetOptionHddtAllHis();
                return fOptionHddtAllHis;
            }
        }

        public static void ReloadOptionHddtAllHis()
        {
            // Rebuilds the combined option from storage. The provider options it imports come from
            // their own caches, which this does not refresh.
            fOptionHddtAllHis = GetOptionHddtAllHis();
        }

        public static OptionPrinter GetOptionPrinter()
        {
            string strJson = coderun.getCode(coderun.v_coderun.printer_option);
            OptionPrinter optionPrinter = strJson.ToJsonNewtonDeSerialize<OptionPrinter>();
            if (optionPrinter.IsNotNull())
            {
                // Missing nested objects are created from the outside in, so callers can read
                // Khoaduoc.DsDoituong.DanhSach without null checks whenever the stored JSON
                // parsed. A null result from deserialisation is still returned as null.
                if (optionPrinter.Khoaduoc.IsNull()) optionPrinter.Khoaduoc = new OptionKhoaduoc();
                if (optionPrinter.Khoaduoc.DsDoituong.IsNull()) optionPrinter.Khoaduoc.DsDoituong = new DsConfigPrinterByDoituong();
                if (optionPrinter.Khoaduoc.DsDoituong.DanhSach.IsNull()) optionPrinter.Khoaduoc.DsDoituong.DanhSach = new List<ConfigPrinterByDoituong>();
            }
            return optionPrinter;
        }

        private static OptionPrinter fOptionPrinter;

        public static OptionPrinter OptionPrinter
        {
            get
            {
                if (fOptionPrinter.IsNull()) fOptionPrinter = GetOptionPrinter();
                return fOptionPrinter;
            }
        }

        public static void ReloadOptionPrinter()
        {
            fOptionPrinter = GetOptionPrinter();
        }

        /// <summary>
        /// Writes a JSON snapshot of the database server version and the hospital identity to the
        /// file at CommonVar.PathInfoDbPg, replacing any earlier file.
        /// </summary>
        public static void CheckInfoDbPg()
        {
            try
            {
                InfoDbPg infoDbPg = new InfoDbPg
                {
                    LastUpdate = DateTime.Now,
                    VersionPg = ClsPostgres.CmdPgSQL.GetString("SELECT version()"),
                    Mabvbh = HisSystemObj.mabvbh,
                    Tenbv = HisSystemObj.FindGiaTriSYS("tenbv")?.ToString() ?? "",
                };
                string strJson = infoDbPg.ToJsonNewtonSerialize();
                System.IO.File.WriteAllText(CommonVar.PathInfoDbPg, strJson);
            }
            catch (Exception ex)
            {
                // Unlike most methods here, a failure is only logged and not rethrown, so a failed
                // query or file write does not reach the caller.
                ex.LogException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Finds space-separated tokens with a digit on each side of their first '/', and maps each
        /// one to a new GUID string. The splitting routines use this so that such a '/' is not
        /// treated as a separator. Example: "J18.9/1 K29" yields one entry, for "J18.9/1".
        /// </summary>
        private static Dictionary<string, string> FindDicNeedReplaceKqcdoanOrMaicd(string kqcdoanOrMaicd)
        {
            Dictionary<string, string> dicReplace = new Dictionary<string, string>();
            if (kqcdoanOrMaicd.IsNotEmpty())
            {
                var dsSplit = kqcdoanOrMaicd.Split(' ');
                if (dsSplit.IsNotNullAndAny())
                {
                    // The checks on the '/' position guarantee that a character exists on both
                    // sides before they are read, so a token such as "/5" or "5/" is skipped
                    // without an index error.
                    List<string> dsPossibleReplace = dsSplit.Where(x => x.Contains("/") && x.IndexOf('/') != 0
                                                                        && x.IndexOf('/') != x.Length - 1 && x.Length > x.IndexOf('/') + 1
                                                                        && Char.IsNumber(x[x.IndexOf('/') - 1]) && Char.IsNumber(x[(x.IndexOf('/') + 1)])).Distinct().ToList();

                    if (dsPossibleReplace.IsNotNullAndAny())
                    {
                        dsPossibleReplace.ForEach(x =>
                        {
                            dicReplace.Add(x, Guid.NewGuid().ToString());
                        });
                    }
                }
            }
            return dicReplace;
        }

        public static string FixChuanhoaKqcdoanMaicd(string kqcdoanOrMaicd)
        {
            try
            {
                // toVString is applied before any string operation, so the rest of the method
                // works on that converted value.
                kqcdoanOrMaicd = kqcdoanOrMaicd.toVString();
                Dictionary<string, string> dicReplaceKQ = FindDicNeedReplaceKqcdoanOrMaicd(kqcdoanOrMaicd);
                if (dicReplaceKQ.IsNotNullAndAny())
                {
                    dicReplaceKQ.ForEachIfNotNull(x =>
                    {
                        // Each protected token is swapped for its GUID before splitting. This step
                        // has to come before the split, or the '/' inside the token would break it
                        // apart.
                        kqcdoanOrMaicd = kqcdoanOrMaicd.Replace(x.Key, x.Value);
                    });
                }


                string sep = HOSSytem.GetThamSo("pcchandoan");
                // Splitting happens on the configured separator, ';' and '/'. Distinct removes the
                // duplicate when the configured separator is already ';' or '/'.
                List<string> dsSep = new List<string>() { sep, ";", "/" };
                dsSep = dsSep.Distinct().ToList();
                // Empty pieces are dropped and trimming happens before Distinct, so " A00" and
                // "A00" collapse into one. Order is kept from the first occurrence.
                var qrySplit = kqcdoanOrMaicd.Split(dsSep.ToArray(),
                                                    StringSplitOptions.None)
                                             .Where(x => x.IsNotEmpty())
                                             .Select(x => x.trimStartEndForce(" "))
                                             .Distinct()
                                             .ToArray();

                string sKQ = String.Join(sep, qrySplit
                                                     .Select(x => Array.IndexOf(qrySplit, x).Equals(1) ? x + " " : x)
                                                     .ToArray());

                if (dicReplaceKQ.IsNotNullAndAny())
                {
                    dicReplaceKQ.ForEachIfNotNull(x =>
                    {
                        // GUIDs are turned back into their original tokens after the join, so the
                        // protected '/' survives into the result.
                        sKQ = sKQ.Replace(x.Value, x.Key);
                    });
                }

                // This second pass splits on each character of sep, then trims and removes
                // duplicates again. Example with sep ";": "A00; B01 ;A00/C02" splits into A00, B01
                // and C02, and the result is "A00;B01;C02".
                qrySplit = sKQ.Split(sep.ToCharArray(),
                                                    StringSplitOptions.None)
                                             .Where(x => x.IsNotEmpty())
                                             .Select(x => x.trimStartEndForce(" "))
                                             .Distinct()
                                             .ToArray();


                sKQ = String.Join(sep, qrySplit
                                        .Select(x => x)
                                        .ToArray());

                return sKQ;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod(), kqcdoanOrMaicd);
            }
        }

        public static string JoinChinhVaPhuOfKqcdoanOrMaicd(string kqcdoanOrMaicd, string kqcdoanOrMaicd_p, string exclusionIcd = "")
        {
            try
            {
                // The placeholder matches no real code, so the exclusion filter removes nothing
                // when no exclusion is given.
                if (exclusionIcd.IsEmpty())
                    exclusionIcd = "OTHOTHOTHOTH";

                // The main and secondary strings are joined with ';' so both lists go through one
                // split. An empty secondary string only adds an empty piece, which the filter
                // drops.
                string maicd = kqcdoanOrMaicd + ";" + kqcdoanOrMaicd_p;
                Dictionary<string, string> dicReplaceKQ = FindDicNeedReplaceKqcdoanOrMaicd(maicd);
                if (dicReplaceKQ.IsNotNullAndAny())
                {
                    dicReplaceKQ.ForEachIfNotNull(x =>
                    {
                        maicd = maicd.Replace(x.Key, x.Value);
                    });
                }

                string sep = HOSSytem.GetThamSo("pcchandoan");
                // Unset (a new database), the parts are joined by ";": an empty one would run them together.
                if (sep.IsEmpty()) sep = ";";
                List<string> dsSep = new List<string>() { sep, ";", "/" };
                dsSep = dsSep.Distinct().ToList();
                // The excluded code is dropped during the split, as are empty pieces. Example:
                // main "A00;B01", secondary "B01;C02" and exclusion "C02" leave A00 and B01.
                var qrySplit = maicd.Split(dsSep.ToArray(), StringSplitOptions.None)
                                    .Where(x => x.IsNotEmpty() && x.forceEqualIsFalse(exclusionIcd))
                                    .Select(x => x.trimStartEndForce(" "))
                                    .Distinct()
                                    .ToArray();
                if (qrySplit.IsNotNullAndAny())
                {
                    List<string> dsSplit_2 = new List<string>();
                    // This keeps the first of any pieces that String.Compare reports as equal. The
                    // comparison is culture-sensitive, unlike the ordinal Distinct above, so this
                    // pass may merge pieces that Distinct kept apart.
                    qrySplit.ForEachIfNotNull(x =>
                    {
                        var ieDataRowsExits = dsSplit_2.Where(y => String.Compare(y, x) == 0);
                        if (ieDataRowsExits.IsNullOrNotAny()) dsSplit_2.Add(x);
                    });
                    qrySplit = dsSplit_2.ToArray();
                }

                string sKQ = String.Join(sep, qrySplit
                                                    .Select(x => x)
                                                    .ToArray());
                if (dicReplaceKQ.IsNotNullAndAny())
                {
                    dicReplaceKQ.ForEachIfNotNull(x =>
                    {
                        sKQ = sKQ.Replace(x.Value, x.Key);
                    });
                }

                // After the protected tokens are restored, the string is split again on each
                // character of sep, with the exclusion applied once more.
                qrySplit = sKQ.Split(sep.ToCharArray(), StringSplitOptions.None)
                                             .Where(x => x.IsNotEmpty() && x.forceEqualIsFalse(exclusionIcd))
                                             .Select(x => x.trimStartEndForce(" "))
                                             .Distinct()
                                             .ToArray();
                if (qrySplit.Any() == true)
                {
                    List<string> rsNews = new List<string>();

                    for (int i = 0; i < qrySplit.Length; i++)
                    {
                        var item = qrySplit[i];
                        // A piece is dropped when another piece contains it in square brackets.
                        // Example: "A00" and "Benh X [A00]" leave only "Benh X [A00]".
                        IEnumerable<string> dataRows = qrySplit.Where(x => x.Contains("[" + item + "]"));
                        if (!dataRows.Any()) rsNews.Add(item);
                    }
                    qrySplit = rsNews.ToArray();
                }


                sKQ = String.Join(sep, qrySplit
                                        .Select(x => x)
                                        .ToArray());



                // The result uses sep between codes. With no pieces left, it is an empty string.
                return sKQ;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod(), kqcdoanOrMaicd, kqcdoanOrMaicd_p);
            }
        }

        /// <summary>
        /// Cached drug-name layout setting passed as the first argument of the SQL function below.
        /// Null and "" both mean "not loaded yet".
        /// </summary>
        private static string _MauBHYT_TenHH = "";

        public static string MauBHYT_TenHH
        {
            get
            {
                if (_MauBHYT_TenHH == null || _MauBHYT_TenHH == "")
                {
                    _MauBHYT_TenHH = HisSystemObj.FindGiaTriSYSSring("maubhyt.tenhh");
                    // An empty setting becomes "0", which the SQL function treats as the plain
                    // drug name. A null from the lookup stays null and is looked up again on the
                    // next read.
                    if (_MauBHYT_TenHH == "") _MauBHYT_TenHH = "0";
                }
                return _MauBHYT_TenHH;
            }
        }

        /// <summary>
        /// PL/pgSQL source for format_maubhyt_tenhh. sys chooses how tenhh, tenhc and hamluong are
        /// combined, and dachat = 1 blanks tenhc and hamluong first. Example: sys '7', tenhh 'Thuoc
        /// A', tenhc 'Chat B', hamluong '500mg' gives 'Thuoc A 500mg (Chat B)', because hamluong
        /// gets a leading space.
        /// </summary>
        private static string function_format_maubhyt_tenhh
        {
            get
            {
                string stt = "";
                stt += @" CREATE OR REPLACE FUNCTION current.format_maubhyt_tenhh( ";
                stt += @"   sys varchar, ";
                stt += @"   tenhh varchar, ";
                stt += @"   tenhc varchar, ";
                stt += @"   hamluong varchar, ";
                stt += @"   dachat numeric ";
                stt += @" ) ";
                stt += @" RETURNS text AS ";
                stt += @" $body$ ";
                stt += @"   BEGIN ";
                stt += @"       sys = COALESCE(sys, '0'); ";
                stt += @"                 tenhh = COALESCE(tenhh, ''); ";
                stt += @"                 tenhc = COALESCE(tenhc, ''); ";
                stt += @"                 hamluong = COALESCE(hamluong, ''); ";
                stt += @"                 dachat = COALESCE(dachat, 0); ";
                stt += @"                 IF dachat = 1 THEN tenhc = ''; hamluong = ''; END IF; ";
                stt += @"                 IF(hamluong<>'') THEN hamluong = ' '||hamluong; END IF; ";
                // '0', '1' and any value not listed return tenhh as it is, so an unknown setting
                // falls back to the plain name.
                stt += @"                 IF sys IN('0', '1') THEN RETURN COALESCE(tenhh, ''); ";
                stt += @"                 ELSEIF sys = '2' THEN /*[tên hoạt chất chính]([tên thuốc])*/ ";
                stt += @"     	IF tenhc = '' THEN RETURN tenhh; ELSE RETURN tenhc || ' ' || tenhh; END IF; ";
                stt += @"                 ELSEIF sys = '3' THEN /*[tên thuốc][hàm lượng]*/ ";
                stt += @"         RETURN TRIM(tenhh||hamluong); ";
                stt += @"                 ELSEIF sys = '4' THEN /*[tên hoạt chất chính][hàm lượng]([tên thuốc])*/ ";
                stt += @"     	IF TRIM(tenhc||hamluong)='' THEN RETURN tenhh; ELSE RETURN TRIM(tenhc ||hamluong) || ' ' || tenhh; END IF; ";
                stt += @"                 ELSEIF sys = '5' THEN /*[tên hoạt chất chính]([tên thuốc][hàm lượng])*/ ";
                stt += @"     	IF tenhc = '' THEN RETURN tenhh ||hamluong; ELSE RETURN tenhc || ' (' || tenhh ||hamluong || ')'; END IF; ";
                stt += @"                 ELSEIF sys = '6' THEN /*[tên thuốc]([tên hoạt chất chính])*/ ";
                stt += @"     	IF tenhc = '' THEN RETURN tenhh; ELSE RETURN tenhh || ' (' || tenhc || ')'; END IF; ";
                stt += @"                 ELSEIF sys = '7' THEN /*[tên thuốc][hàm lượng]([tên hoạt chất chính])*/ ";
                stt += @"     	IF tenhc = '' THEN RETURN tenhh ||hamluong; ELSE RETURN tenhh ||hamluong || ' (' || tenhc || ')'; END IF; ";
                stt += @"                 ELSEIF sys = '8' THEN /*[tên thuốc]([tên hoạt chất chính][hàm lượng] )*/ ";
                stt += @"     	IF tenhc||hamluong = '' THEN RETURN tenhh; ELSE RETURN tenhh || ' (' || tenhc ||hamluong || ')'; END IF; ";
                stt += @"                 ELSEIF sys = '9' THEN /*[tên hoạt chất chính]([tên thuốc]) [hàm lượng]*/ ";
                stt += @"             IF tenhc='' THEN RETURN tenhh||hamluong; ELSE RETURN tenhc|| ' ('||tenhh||')'||hamluong; END IF; ";
                stt += @"         ELSE RETURN tenhh; ";
                stt += @"     END IF; ";
                stt += @"         END; ";
                stt += @" $body$ ";
                stt += @" LANGUAGE 'plpgsql' ";
                stt += @" VOLATILE ";
                stt += @" CALLED ON NULL INPUT ";
                stt += @" SECURITY INVOKER ";
                stt += @" COST 100; ";

                return stt;
            }
        }

        private static bool fIsCheckformat_maubhyt_tenhh = false;
        /// <summary>
        /// Checks information_schema once per process and creates the function only when it is
        /// missing. An existing function is never replaced by this text, even though it says CREATE
        /// OR REPLACE.
        /// </summary>
        private static bool IsCheckformat_maubhyt_tenhh
        {
            get
            {
                if (fIsCheckformat_maubhyt_tenhh == false)
                {
                    string strSQL = "SELECT routine_name FROM information_schema.routines ";
                    strSQL += "WHERE UPPER(routine_type)=UPPER('FUNCTION') AND UPPER(specific_schema)=UPPER('current') AND UPPER(routine_name)=UPPER('format_maubhyt_tenhh');";
                    if (ClsPostgres.CmdPgSQL.GetString(strSQL) == "")
                        ClsPostgres.CmdPgSQL.ExecuteSQL(function_format_maubhyt_tenhh);
                    // The flag is set after the check, whether or not the function had to be
                    // created. A failed query throws before this point, so the check is tried
                    // again on the next read.
                    fIsCheckformat_maubhyt_tenhh = true;
                }
                return fIsCheckformat_maubhyt_tenhh;
            }
        }

        public static string SQL_TenHH(string nameAsDmthuoc, string nameASColKQ)
        {
            // Reading the property makes sure the function exists before the returned SQL is run.
            // The local variable only triggers the getter.
            bool blnCheck = IsCheckformat_maubhyt_tenhh;
            // nameAsDmthuoc is a table alias and nameASColKQ a column alias, both inserted as is.
            // Example: ("t", "ten") with setting "6" gives
            // current.format_maubhyt_tenhh('6',t.tenhh,t.tenhc,t.hamluong,t.dachat) AS ten.
            return @" current.format_maubhyt_tenhh('" + MauBHYT_TenHH + "'," + nameAsDmthuoc + ".tenhh," + nameAsDmthuoc + ".tenhc," + nameAsDmthuoc + ".hamluong," + nameAsDmthuoc + ".dachat) AS " + nameASColKQ + " ";
        }

        /// <summary>
        /// Public cache of drug rows keyed by code. Only rows that were found are stored, so a
        /// missing code is queried again on each call.
        /// </summary>
        public static Dictionary<string, PELBETOR.Entity.DQG.dmthuocquocgia> fDicDmthuocquocgia = new Dictionary<string, PELBETOR.Entity.DQG.dmthuocquocgia>();

        public static PELBETOR.Entity.DQG.dmthuocquocgia FindDmthuocquocgia(string mathuoc_duocquocgia)
        {
            if (fDicDmthuocquocgia.ContainsKey(mathuoc_duocquocgia))
                return fDicDmthuocquocgia[mathuoc_duocquocgia];
            else
            {
                // This query goes to the separate Duocquocgia connection, not CmdPgSQL, and the
                // row is mapped through Newtonsoft JSON rather than createEntityFromRow.
                DataRow dr = ClsPostgres.CmdOver.Duocquocgia.getFirstRow(" SELECT * FROM duocquocgia.dmthuocquocgia WHERE mathuoc=" + mathuoc_duocquocgia.toPgVAR());
                if (dr.IsNotNull())
                {
                    PELBETOR.Entity.DQG.dmthuocquocgia rs = dr.ToEntityByNewtonJson<PELBETOR.Entity.DQG.dmthuocquocgia>();
                    fDicDmthuocquocgia.Add(mathuoc_duocquocgia, rs);
                    return rs;
                }
                else
                {
                    return null;
                }
            }
        }

        private static bool fIsCheckPgDQG = false;
        /// <summary>
        /// Creates the Duocquocgia database and its tables once per process. The flag is set only
        /// after every table check returns, so an exception means the checks run again on the next
        /// call.
        /// </summary>
        public static void CheckPgDQG()
        {
            if (fIsCheckPgDQG == false)
            {
                ClsPostgres.CmdOver.Duocquocgia.createForceDatabase();
                new PgCheckType(ClsPostgres.CmdOver.Duocquocgia, typeof(PELBETOR.Entity.DQG.historyws)).CheckPgTable();
                new PgCheckType(ClsPostgres.CmdOver.Duocquocgia, typeof(PELBETOR.Entity.DQG.senddonthuoc)).CheckPgTable();
                new PgCheckType(ClsPostgres.CmdOver.Duocquocgia, typeof(PELBETOR.Entity.DQG.sendhoadongpp)).CheckPgTable();
                new PgCheckType(ClsPostgres.CmdOver.Duocquocgia, typeof(PELBETOR.Entity.DQG.sendphieunhap)).CheckPgTable();
                new PgCheckType(ClsPostgres.CmdOver.Duocquocgia, typeof(PELBETOR.Entity.DQG.sendphieuxuat)).CheckPgTable();
                new PgCheckType(ClsPostgres.CmdOver.Duocquocgia, typeof(PELBETOR.Entity.DQG.dmthuocquocgia)).CheckPgTable();
            }
            fIsCheckPgDQG = true;
        }

        public static int GetThuesuatHddt(string kyhieu, string quyen)
        {
            // Returns thuesuathddt for the book matching kyhieu and quyen, ignoring case. A SQL
            // NULL in the column comes back as -1.
            return ClsPostgres.CmdPgSQL.GetString("SELECT COALESCE(thuesuathddt,-1) FROM current.dmquyenbl WHERE UPPER(kyhieu)=UPPER('" + EscapeSqlText(kyhieu) + "') AND UPPER(quyen)=UPPER('" + EscapeSqlText(quyen) + "')").toInt16();
        }
        #region QRAD

        private static List<dmloainguonkhac> fDmloainguonkhac;

        public static List<dmloainguonkhac> Dmloainguonkhac
        {
            get
            {
                // Cached list of the other-source type table, loaded once and kept even when
                // empty.
                if (fDmloainguonkhac.IsNull()) fDmloainguonkhac = findEntity.findList<dmloainguonkhac>();
                return fDmloainguonkhac;
            }
        }

        public static PELBETOR.Entity.PAY.QR.Option GetOptionQRCode()
        {
            // When the hospital is not enabled for QR payment, a new empty option is returned and
            // the stored JSON is not read.
            if (HisPrivateCode.MabvIsUseQRCode.IsFasle()) return new PELBETOR.Entity.PAY.QR.Option();
            string strJson = coderun.getCode(coderun.v_coderun.pay_qrcode_option);
            // The ForceNew variant is used here, and the next line reads BankConnect without a
            // null check on option.
            PELBETOR.Entity.PAY.QR.Option option = strJson.ToJsonNewtonDeSerializeForceNew<PELBETOR.Entity.PAY.QR.Option>();
            // Built-in bank settings are filled in only for a stored connection that has no
            // terminalId, and only for the two hospital codes listed. Any other hospital keeps
            // what was stored.
            if (option.BankConnect.IsNotNull() && option.BankConnect.terminalId.IsEmpty())
            {
                if (HisSystemObj.mabvbh == "92118")
                {
                    option.BankConnect = new Entity.PAY.QR.BankConnect("0000000001", "SAMPLE HOSPITAL ONE", "000000000011");
                    option.APIUrl = "http://172.16.1.144:3999";
                }
                else if (HisSystemObj.mabvbh == "92001")
                {
                    option.BankConnect = new Entity.PAY.QR.BankConnect("0000000002", "SAMPLE HOSPITAL TWO", "000000000021");
                    option.APIUrl = "http://192.168.1.4:3999";
                    // nha thuoc
                    option.BankConnectNhaThuoc = new Entity.PAY.QR.BankConnect("0000000002", "SAMPLE HOSPITAL TWO", "000000000022");
                    option.APIUrl = "http://192.168.1.4:3999";
                }
            }
            // On the named development machine the API URL is always redirected to the local host,
            // after any hospital defaults are applied.
            if (ClsAppRun.machineName == "devpc.example")//Dev
                option.APIUrl = "http://127.0.0.1:3999";
            return option;
        }

        private static PELBETOR.Entity.PAY.QR.Option fOptionQRCode;

        public static PELBETOR.Entity.PAY.QR.Option OptionQRCode
        {
            get
            {
                if (fOptionQRCode.IsNull()) fOptionQRCode = GetOptionQRCode();
                return fOptionQRCode;
            }
        }

        /// <summary>
        /// Refreshes the cached QR option; the feature gate and the defaults above run again.
        /// </summary>
        public static void ReloadOptionQRCode()
        {
            fOptionQRCode = GetOptionQRCode();
        }

        public static PELBETOR.Entity.PAY.POS.Option GetOptionPOS()
        {
            // Same feature gate as QR: hospitals not enabled for POS get a new empty option.
            if (HisPrivateCode.MabvIsUsePOS.IsFasle()) return new PELBETOR.Entity.PAY.POS.Option();
            string strJson = coderun.getCode(coderun.v_coderun.pay_pos_option);
            PELBETOR.Entity.PAY.POS.Option option = strJson.ToJsonNewtonDeSerializeForceNew<PELBETOR.Entity.PAY.POS.Option>();
            return option;
        }

        private static PELBETOR.Entity.PAY.POS.Option fOptionPOS;

        public static PELBETOR.Entity.PAY.POS.Option OptionPOS
        {
            get
            {
                if (fOptionPOS.IsNull()) fOptionPOS = GetOptionPOS();
                return fOptionPOS;
            }
        }

        public static void ReloadGetOptionPOS()
        {
            fOptionPOS = GetOptionPOS();
        }

        /// <summary>
        /// When running inside the main application, the local POS app on port 18082 is tried
        /// first. A failed request or any exception falls through to the configured per-machine
        /// list, and "" means no address was found.
        /// </summary>
        public static string GetPOSAddress()
        {
            List<PosAddress> posAddresses;

            // runByPELBETOR -> app POS local port : only from 18082
            // runBySale -> app POS is service
            if (ClsAppRun.IsRunByPELBETOR)
            {
                try
                {
                    string urlPos = "http://localhost:18082";
                    IRestResponse responePos = Fetch.Response("GET", urlPos, "", "");
                    if (Fetch.IsSuccess(responePos.StatusCode))
                        return urlPos;
                }
                catch { }
            }
            posAddresses = OptionPOS.PosAddresses;
            if (posAddresses.IsNotNullAndAny())
            {
                // A configured entry matches when its tenmayw contains this Windows machine name,
                // ignoring case. The first match wins.
                var ieData = posAddresses.Where(x => x.tenmayw.ContainsIgnoreCase(ClsAppRun.tenMayWindow));
                if (ieData.Any())
                    return ieData.First().ip.trimEndForce("/") + "/" + OptionPOS.SaleUrlPath.trimStartForce("/");
            }
            return "";
        }

        /// <summary>
        /// Loaded with the ForceNew deserialiser, like the QR and POS options. It has no feature
        /// gate and no defaults.
        /// </summary>
        public static PELBETOR.PAY.EvsaVio.Hos.Option GetOptionViettinPayTheKB()
        {
            string strJson = coderun.getCode(coderun.v_coderun.pay_viettin_thekb);
            PELBETOR.PAY.EvsaVio.Hos.Option option = strJson.ToJsonNewtonDeSerializeForceNew<PELBETOR.PAY.EvsaVio.Hos.Option>();
            return option;
        }

        private static PELBETOR.PAY.EvsaVio.Hos.Option fOptionViettinPayTheKB;

        public static PELBETOR.PAY.EvsaVio.Hos.Option OptionViettinPayTheKB
        {
            get
            {
                if (fOptionViettinPayTheKB.IsNull()) fOptionViettinPayTheKB = GetOptionViettinPayTheKB();
                return fOptionViettinPayTheKB;
            }
        }

        public static void ReloadOptionViettinPayTheKB()
        {
            // Replaces the cached card-payment option with a fresh read of its stored JSON.
            fOptionViettinPayTheKB = GetOptionViettinPayTheKB();
        }

        #endregion

        #region LOAITAIKHOAN
        private static List<dmdoituongkhocp> fDmdoituongkhocp;

        public static List<dmdoituongkhocp> Dmdoituongkhocp
        {
            get
            {
                // Link rows between warehouses and patient categories, cached once and kept even
                // when empty.
                if (fDmdoituongkhocp.IsNull()) fDmdoituongkhocp = findEntity.findList<dmdoituongkhocp>();
                return fDmdoituongkhocp;
            }
        }

        /// <summary>
        /// Returns the madt codes linked to the warehouse, matched by exact ordinal string
        /// equality. The result is null, not an empty list, when there are no links, so callers
        /// must check for null.
        /// </summary>
        public static List<string> GetDmdoituongByKhocp(string makhocp)
        {
            if (Dmdoituongkhocp.IsNotNullAndAny())
            {
                var ieKhocp = Dmdoituongkhocp.Where(x => x.khocp == makhocp);
                if (ieKhocp.Any())
                {
                    return ieKhocp.Select(x => x.madt).ToList();
                }
            }
            return null;
        }
        #endregion

        #region Dmloaicpnoibo

        private static List<dmloaicpnoibo> fDmloaicpnoibo;

        public static List<dmloaicpnoibo> Dmloaicpnoibo
        {
            get
            {
                // Cached list of internal cost types, loaded once and kept even when empty.
                if (fDmloaicpnoibo.IsNull()) fDmloaicpnoibo = findEntity.findList<dmloaicpnoibo>();
                return fDmloaicpnoibo;
            }
        }

        #endregion

        #region MISA AMIS
        public static PELBETOR.Entity.Misa.Amis.Option GetOptionMisaAmis()
        {
            string strJson = coderun.getCode(coderun.v_coderun.option_misa_amis);
            // Deserialised as stored, with no defaults; a null result is retried on each read of
            // OptionMisaAmis.
            return strJson.ToJsonNewtonDeSerialize<PELBETOR.Entity.Misa.Amis.Option>();
        }

        private static PELBETOR.Entity.Misa.Amis.Option fOptionMisaAmis;

        public static PELBETOR.Entity.Misa.Amis.Option OptionMisaAmis
        {
            get
            {
                if (fOptionMisaAmis.IsNull()) fOptionMisaAmis = GetOptionMisaAmis();
                return fOptionMisaAmis;
            }
        }



        /// <summary>
        /// Returns true when any table of that name in any schema has the column, since the query
        /// has no schema filter. PostgreSQL stores unquoted identifiers in lower case, so callers
        /// must pass the names in the case they are stored in.
        /// </summary>
        public static bool CheckExistTableCollumn(string tenbang, string tencot)
        {
            string strShare = @"SELECT 1 
                        FROM information_schema.columns 
                        WHERE table_name = '" + EscapeSqlText(tenbang) + @"'
                        AND column_name = '" + EscapeSqlText(tencot) + @"'";
            object csTable = ClsPostgres.CmdPgSQL.ExecuteScalarSQL(strShare);
            // The scalar result is null when no row matches, which gives false. A row gives 1, so
            // any found column gives true.
            int i = csTable == null ? 0 : 1;
            return i > 0;
        }
        #endregion


        #region BADT Option

        public static PELBETOR.Entity.BADT.Option GetOptionBADT()
        {
            string strJson = coderun.getCode(coderun.v_coderun.badt);
            PELBETOR.Entity.BADT.Option option = strJson.ToJsonNewtonDeSerialize<PELBETOR.Entity.BADT.Option>();
            // The exact stored JSON text is kept on the parsed option alongside its fields.
            if (option.IsNotNull()) option.RawJson = strJson;
            return option;
        }

        private static PELBETOR.Entity.BADT.Option fOptionBADT;

        public static PELBETOR.Entity.BADT.Option OptionBADT
        {
            get
            {
                if (fOptionBADT.IsNull()) fOptionBADT = GetOptionBADT();
                return fOptionBADT;
            }
        }

        public static void ReloadOptionBADT()
        {
            // Re-reads the stored JSON, replacing both the parsed fields and the saved RawJson.
            fOptionBADT = GetOptionBADT();
        }
        #endregion
    }
}
