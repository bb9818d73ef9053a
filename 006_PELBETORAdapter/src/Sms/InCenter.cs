/*
 * Sends SMS messages and keeps each message as a content row in the smscenter PostgreSQL schema,
 * reached through the SmsCenter connection that the constructor loads with OptionApi and that the
 * other InCenter members share. CreateSms inserts a row in Sending state. SendSmsByContent sends
 * it through SendSms and writes back Success or Fail with the database time, and SendSMSByTimer
 * does this for every due Timer row. SendSms checks a cached licence result, then routes by
 * OptionApi.KindApi either to the first online host in a fixed list or to a request built from the
 * facility code. SmsIVF builds one default template per LoaiIVF value and inserts the missing ones
 * into current.smsmau.
 */
using PELBETOR.Adapter.Sms.Viettel;
using PELBETOR.Adapter.Sms.Vnpt;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using PELBETOR.Entity.Sms;
using PELBETOR.Entity.Smscenter;
using PELBETOR.Entity.Smscenter.RooDb;
using PELBETOR.SQLPg;
using PELBETOR.WebServices.Roo.Sms.Viettel;
using Roo.Exe;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static PELBETOR.SQLPg.GenerateSelect;

namespace PELBETOR.Adapter.Sms
{
    public partial class InCenter
    {
        /// <summary>
        /// Backing list for DsOtherHost; it stays null until the first read.
        /// </summary>
        private List<HostApi> dsOtherHost = null;
        /// <summary>
        /// Built once on first read and then reused; the list order is the order in which
        /// HostViettel tries the hosts.
        /// </summary>
        public List<HostApi> DsOtherHost
        {
            get
            {
                if (dsOtherHost.IsNull())
                {
                    dsOtherHost = new List<HostApi>()
                    {
                        new HostApi("203.190.170.43"),
                        new HostApi("203.190.170.41"),
                        new HostApi("203.190.170.42"),
                        new HostApi("125.235.4.202"),
                        new HostApi("apismsbrand.viettel.vn"),
                    };
                }
                return dsOtherHost;
            }
        }

        /// <summary>
        /// Probes the hosts in list order on every read and returns the first whose IsOnline() is
        /// true. Two reads can therefore return different hosts, and it returns null when none
        /// answers.
        /// </summary>
        public HostApi HostViettel
        {
            get
            {
                foreach (var hostApi in DsOtherHost)
                {
                    if (hostApi.IsOnline()) { return hostApi; }
                }
                return null;
            }
        }

        /// <summary>
        /// Loaded in the constructor. KindApi chooses the SendSms branch, and OpVina, when it has a
        /// USERNAME, replaces the built-in VNPT credentials.
        /// </summary>
        public Entity.Smscenter.OptionApi OptionApi { get; set; }

        /// <summary>
        /// The exact text of the exception SendSms throws when IsCanUse fails; SendSMSByTimer
        /// compares exception messages with it to tell a licence refusal from other errors.
        /// </summary>
        private string MESSISUSE
        {
            get
            {
                return "ĐÃ QUÁ HẠN SỬ DỤNG";
            }
        }


        /// <summary>
        /// Shared by every send, insert, select and delete in this class; it is the SmsCenter
        /// connection taken in the constructor.
        /// </summary>
        public ClsPostgres.CmdPgSQLOver PgConn { get; set; }
        public InCenter()
        {
            OptionApi = PELBETOR.Adapter.Common.HisObj.GetOptionSmscenter();
            PgConn = ClsPostgres.CmdOver.SmsCenter;
            // The database, and the activity, content, dmfields and dmtemplates tables, are created or checked
            // only when the SmsCenter connection exists. Other members still use PgConn without
            // checking for null.
            if (PgConn.IsNotNull())
            {
                PgConn.createForceDatabase();
                new PELBETOR.Adapter.Common.PgCheckType(PgConn, typeof(Entity.Smscenter.RooDb.activity)).CheckPgTable();
                new PELBETOR.Adapter.Common.PgCheckType(PgConn, typeof(Entity.Smscenter.RooDb.content)).CheckPgTable();
                new PELBETOR.Adapter.Common.PgCheckType(PgConn, typeof(Entity.Smscenter.RooDb.dmfields)).CheckPgTable();
                new PELBETOR.Adapter.Common.PgCheckType(PgConn, typeof(Entity.Smscenter.RooDb.dmtemplates)).CheckPgTable();
            }
        }

        /// <summary>
        /// Used by LoadContents to build its date condition, so it must be assigned before
        /// LoadContents is called; nothing in this class sets it.
        /// </summary>
        public Entity.Common.ELogin Login = null;

        /// <summary>
        /// Caches the licence check; null means not checked yet.
        /// </summary>
        private bool? f_IsCanUse = null;
        /// <summary>
        /// Returns whether the smscenter token allows the feature. The first successful check is
        /// cached in f_IsCanUse, so later calls do not repeat the token check.
        /// </summary>
        private bool IsCanUse()
        {
            try
            {
                // A missing OptionApi gives false without caching, so it is tested again on each
                // call.
                if (OptionApi.IsNull()) return false;
                // If IsUseFeatureByToken throws, f_IsCanUse stays null, the catch returns false,
                // and the next call retries the check.
                if (f_IsCanUse.IsNull())
                {
                    f_IsCanUse = Adapter.Common.HisPrivateCode.IsUseFeatureByToken(Adapter.Common.coderun.v_coderun.smscenter_token);
                }
                return f_IsCanUse.toBool();
            }
            catch (Exception ex)
            {
                Roo.Exe.Utils.LogException(ex, "Lỗi kiểm tra hạn sử dụng Smscenter", new System.Diagnostics.StackFrame().GetMethod(), null);
                return false;
            }
        }

        /// <summary>
        /// Puts a number into 84 form: "0912345678" becomes "840912345678", then the 0 at index 2
        /// is removed to give "84912345678"; "912345678" becomes "84912345678"; "84912345678" is
        /// kept. Trailing spaces are trimmed.
        /// </summary>
        private string ValidatePhoneNumber(string phone)
        {
            try
            {
                string result = phone.toVString();
                if (result.startsWith("84").IsFasle())
                {
                    result = "84" + result;
                }
                if (result.startsWith("84"))
                {
                    List<char> ds = result.ToCharArray().ToList();
                    // Index 2 is the first digit after the 84 prefix. Input that is empty or only
                    // "84" has no index 2, so the catch returns the original phone.
                    if (ds[2] == '0')
                    {
                        ds.RemoveAt(2);
                    }
                    return new string(ds.ToArray()).trimEndForce(" ");
                }
                else
                {
                    return result.trimEndForce(" ");
                }
            }
            catch (Exception ex)
            {
                // On any error the unchanged input is returned, so the request still goes out with
                // the phone as given.
                Roo.Exe.Utils.LogException(ex, "", new System.Diagnostics.StackFrame().GetMethod(), new object[] { phone });
                return phone;
            }
        }

        /// <summary>
        /// Checks the licence, then sends by OptionApi.KindApi. It throws on a failed licence or an
        /// empty phone. It returns null when no Viettel host is online, when the facility code has
        /// no VNPT request, or when KindApi matches neither case.
        /// </summary>
        public result SendSms(string phone, string smsContent, content contentSms = null)
        {
            //kiểm tra mã kích hoạt
            if (IsCanUse().IsFasle()) throw new Exception(MESSISUSE);
            if (phone.IsEmpty()) throw new Exception("SỐ ĐIỆN THOẠI KHÔNG THỂ RỖNG.");
            switch (OptionApi.KindApi)
            {
                case KindApi.Viettel:
                    // HostViettel probes the hosts again here, so each send may reach a different
                    // host.
                    HostApi host = this.HostViettel;
                    if (host.IsNotNull())
                    {
                        return host.SendSms(PgConn, OptionApi.OpViettel, phone, smsContent);
                    }
                    // Reached only when no host is online; SendSms then returns null.
                    break;
                case KindApi.VNPT:
                    // The VNPT branch reads contentSms.paraInfo, so contentSms must not be null
                    // here. paraInfo is the JSON that CreateSms stores from dicParas, and the keys
                    // hotenbenhnhan and ngayhentaikham are expected in it. A missing key gives an
                    // empty string.
                    string hoten = contentSms.paraInfo.JSON_GetStringValueOrEmpty("hotenbenhnhan");
                    DateTime ngaytaikham = contentSms.paraInfo.JSON_GetStringValueOrEmpty("ngayhentaikham").toDateTime();
                    SMSDATA req = new SMSDATA();
                    // Only these facility codes (CommonHis.Mabvbh) build a VNPT request; any
                    // other code falls through to the outer break and SendSms returns null, which
                    // SendSmsByContent records as Fail.
                    if (PELBETOR.Common.ClsExtensionMethods.forceContains("|96133|70071|96148|96152|", CommonHis.Mabvbh))
                    {
                        switch (CommonHis.Mabvbh)
                        {
                            case "96133":
                                // The name with Vietnamese marks removed and the revisit date go
                                // in as two numbered template parameters, PARAM 1 and PARAM 2,
                                // with DATACODING "8".
                                req.RQST = new RQST()
                                {
                                    APIPASS = "<API_PASSWORD>",
                                    CONTRACTID = "<CONTRACT_ID>",
                                    CONTRACTTYPEID = "1",
                                    LABELID = "<LABEL_ID>",
                                    MOBILELIST = ValidatePhoneNumber(phone),
                                    PARAMS = new List<PARAM>()
                                    {
                                        new PARAM()
                                        {
                                            NUM="1",
                                            CONTENT =  hoten.RemoveSign4VietnameseString()
                                        },
                                        new PARAM()
                                        {
                                            NUM="2",
                                            CONTENT = ngaytaikham.toStringChuan()
                                        }
                                    },
                                    TEMPLATEID = "<TEMPLATE_ID>",
                                    APIUSER = "<API_USER>",
                                    USERNAME = "<USERNAME>",
                                    DATACODING = "8",
                                    AGENTID = "<AGENT_ID>"
                                };
                                break;
                            case "70071":
                                // The whole message text is built here, with the name and date
                                // inserted, and sent as a single PARAM 1 with DATACODING "0".
                                req.RQST = new RQST()
                                {
                                    APIPASS = "<API_PASSWORD>",
                                    CONTRACTID = "<CONTRACT_ID>",
                                    CONTRACTTYPEID = "1",
                                    LABELID = "<LABEL_ID>",
                                    MOBILELIST = ValidatePhoneNumber(phone),
                                    PARAMS = new List<PARAM>()
                                    {
                                        new PARAM()
                                        {
                                            NUM="1",
                                            CONTENT ="TTYT DEMO moi benh nhan " +  hoten.RemoveSign4VietnameseString()+ " ngay " + ngaytaikham.toStringChuan() + " den tai kham, Cam on quy khach tin tuong TTYT DEMO! Moi lien he vui long goi so 0900000000!"
                                        }
                                    },
                                    TEMPLATEID = "<TEMPLATE_ID>",
                                    APIUSER = "<API_USER>",
                                    USERNAME = "<USERNAME>",
                                    DATACODING = "0",
                                    AGENTID = "<AGENT_ID>"
                                };
                                break;
                            case "96148":
                            case "96152":
                                // These two codes set only the phone and the two parameters, and
                                // the name keeps its marks. Credentials come only from the OpVina
                                // block below; without them the request carries none.
                                req.RQST = new RQST()
                                {
                                    MOBILELIST = ValidatePhoneNumber(phone),
                                    PARAMS = new List<PARAM>()
                                    {
                                        new PARAM()
                                        {
                                            NUM="1",
                                            CONTENT =  hoten
                                        },
                                        new PARAM()
                                        {
                                            NUM="2",
                                            CONTENT = ngaytaikham.toStringChuan()
                                        }
                                    }
                                };
                                break;
                            default:
                                break;
                        }
                        // When OpVina has a USERNAME, all nine credential fields are overwritten
                        // with its values for every facility code. MOBILELIST and PARAMS are left
                        // as built above.
                        if (OptionApi.IsNotNull()
                            && OptionApi.OpVina.IsNotNull()
                            && OptionApi.OpVina.USERNAME.IsNotEmpty())
                        {
                            req.RQST.APIPASS = OptionApi.OpVina.APIPASS;
                            req.RQST.CONTRACTID = OptionApi.OpVina.CONTRACTID;
                            req.RQST.CONTRACTTYPEID = OptionApi.OpVina.CONTRACTTYPEID;
                            req.RQST.LABELID = OptionApi.OpVina.LABELID;
                            req.RQST.TEMPLATEID = OptionApi.OpVina.TEMPLATEID;
                            req.RQST.APIUSER = OptionApi.OpVina.APIUSER;
                            req.RQST.USERNAME = OptionApi.OpVina.USERNAME;
                            req.RQST.DATACODING = OptionApi.OpVina.DATACODING;
                            req.RQST.AGENTID = OptionApi.OpVina.AGENTID;
                        }
                        // A new HostApi is made for each VNPT send instead of using the
                        // DsOtherHost list; the request req carries the phone and the parameters.
                        HostApi hostVnpt = new HostApi(true);
                        return hostVnpt.SendSmsVNPT(PgConn, this.OptionApi.OpViettel, phone, smsContent, req);
                    }
                    break;
            }
            // Null here is read by SendSmsByContent as a failed send.
            return null;
        }

        /// <summary>
        /// Sends one stored row and records the outcome on it. A row that is already Success is not
        /// sent again and gets a made-up result with result1 = 1.
        /// </summary>
        public result SendSmsByContent(content contentSms)
        {
            if (contentSms.resultsend == ResultSend.Success)
            {
                return new result()
                {
                    message = "Đã gửi thành công.",
                    result1 = 1
                };
            }
            else
            {
                // If SendSms throws, for a licence refusal or an empty phone, the exception leaves
                // this method before the row is updated, so its state stays Sending.
                var st = SendSms(contentSms.phone, contentSms.rawcontent, contentSms);
                // Only result1 == 1 counts as success; a null result or any other value marks the
                // row Fail.
                if (st.IsNotNull() && st.result1 == 1)
                {
                    contentSms.resultsend = ResultSend.Success;
                }
                else
                {
                    contentSms.resultsend = ResultSend.Fail;
                }
                // The send time is taken from the database clock through PgConn, not the local
                // clock.
                contentSms.resultsendtime = PgConn.DATESYS;
                // Only resultsendstr and resultsendtime are written, matched by oid, so contentSms
                // must carry the oid it was loaded with.
                var sqlUpdate = contentSms.CreateSQLUpdateOfFieldsByOid(v_Datetime.Now, "resultsendstr", "resultsendtime");
                PgConn.ExecuteSQL(sqlUpdate);
                return st;
            }
        }

        /// <summary>
        /// Fills default values and inserts the row in Sending state. It returns a new content
        /// parsed from the inserted row, including its oid. It returns null when PgConn is null or
        /// the insert returns no row.
        /// </summary>
        public content CreateSms(content contentSms, Dictionary<string, object> dicParas)
        {
            DataTable dt = null;
            try
            {
                if (PgConn.IsNotNull())
                {
                    // userhis and createdate are filled only when the caller left them empty, so
                    // values the caller sets are kept.
                    if (contentSms.userhis.IsEmpty() && CommonHis.LoginHis.IsNotNull()) contentSms.userhis = CommonHis.LoginHis.taikhoanlv;
                    if (contentSms.createdate.IsNull()) contentSms.createdate = PgConn.DATESYS;

                    // paraInfo is replaced only when dicParas has items; SendSms reads the patient
                    // name and revisit date from this JSON.
                    if (dicParas.IsNotNullAndAny()) contentSms.paraInfo = dicParas.ToJsonNewtonSerialize();
                    contentSms.PgMabvbh = CommonHis.Mabvbh;
                    // Every new row starts as Sending; SendSMSByTimer later picks it up if its
                    // kindsend is Timer and its timersend date has arrived.
                    contentSms.resultsend = ResultSend.Sending;

                    string sql = contentSms.CreateSQLInsertAllFields(v_Datetime.Now);
                    // Any trailing semicolon is trimmed so that RETURNING *,oid can be appended,
                    // returning the stored row with the oid needed by later updates and deletes.
                    dt = PgConn.ExecuteReturnDataTable(sql.trimStartEndForce(";") + " RETURNING *,oid;");
                    if (dt.IsRowCountGreater0())
                    {
                        // A content read back from the inserted row is returned; the object passed
                        // in is not it.
                        return dt.ToListByNewtonJson<content>().First();
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw Roo.Exe.Utils.LogException(ex, "", new System.Diagnostics.StackFrame().GetMethod(), new object[] { contentSms });
            }
            finally
            {

            }
        }

        /// <summary>
        /// Returns all dmfields rows; errors are logged and rethrown.
        /// </summary>
        public List<PELBETOR.Entity.Smscenter.RooDb.dmfields> GetDmfields()
        {
            try
            {
                return PELBETOR.Adapter.Common.findEntity.FindListBy<PELBETOR.Entity.Smscenter.RooDb.dmfields>(PgConn, v_Compare.And, v_Datetime.Now);
            }
            catch (Exception ex)
            {
                throw Roo.Exe.Utils.LogException(ex, "", new System.Diagnostics.StackFrame().GetMethod(), null);
            }
        }

        /// <summary>
        /// Inserts each default field from SmsCenter.DsDefaultFields whose idfield, compared
        /// without case, is not yet in the table. It returns true if at least one row was inserted.
        /// </summary>
        public bool CheckDefaultDmfields()
        {
            try
            {
                var result = false;
                List<PELBETOR.Entity.Smscenter.RooDb.dmfields> dsFieldsOnPg = GetDmfields();
                // A null result is treated as an empty table, so every default is inserted.
                if (dsFieldsOnPg.IsNull()) dsFieldsOnPg = new List<Entity.Smscenter.RooDb.dmfields>();
                var defaultFields = PELBETOR.Entity.SmsCenter.DsDefaultFields;
                if (defaultFields.IsNotNullAndAny())
                {
                    defaultFields.ForEachIfNotNull(defaultField =>
                    {
                        // dsFieldsOnPg is read once and not refreshed, so two defaults sharing an
                        // idfield would both be inserted.
                        var ds = dsFieldsOnPg.Where(y => y.idfield.EqualsIgnoreCase(defaultField.idfield));
                        if (ds.IsNullOrNotAny())
                        {
                            PgConn.ExecuteSQL(defaultField.CreateSQLInsertAllFields());
                            result = true;
                        }
                    });
                }
                return result;
            }
            catch (Exception ex)
            {
                throw Roo.Exe.Utils.LogException(ex, "", new System.Diagnostics.StackFrame().GetMethod(), null);
            }
        }

        /// <summary>
        /// Returns all dmtemplates rows; errors are logged and rethrown.
        /// </summary>
        public List<PELBETOR.Entity.Smscenter.RooDb.dmtemplates> GetDmtemplates()
        {
            try
            {
                return PELBETOR.Adapter.Common.findEntity.FindListBy<PELBETOR.Entity.Smscenter.RooDb.dmtemplates>(PgConn, v_Compare.And, v_Datetime.Now);
            }
            catch (Exception ex)
            {
                throw Roo.Exe.Utils.LogException(ex, "", new System.Diagnostics.StackFrame().GetMethod(), null);
            }
        }

        /// <summary>
        /// Returns the content rows whose mabn, kindhissmsstr and makb equal those of contentSms,
        /// all three joined with AND. It returns an empty list, not null, when nothing matches.
        /// </summary>
        public List<content> GetDsContents(content contentSms)
        {
            string sql = null;
            try
            {
                // The oid is added to the select so the returned rows can be passed to
                // SendSmsByContent or DeleteContents, which work by oid.
                sql = contentSms.CreateSQLSelectAllFieldsByFields(v_Compare.And, PELBETOR.Common.O2.OfParaName<content>(contentSms, x=> new { x.mabn, x.kindhissmsstr, x.makb }))
                    .AddOidInSingleSelect("");
                using (DataTable dt = PgConn.GetDataTable(sql))
                {
                    if (dt.IsRowCountGreater0())
                    {
                        return dt.ToListByNewtonJson<content>();
                    }
                }
                return new List<content>();
            }
            catch (Exception ex)
            {
                throw Roo.Exe.Utils.LogException(ex, "", new System.Diagnostics.StackFrame().GetMethod(), new object[] { contentSms });
            }
        }

        /// <summary>
        /// Deletes the row by its oid. It returns false only for a null argument; database errors
        /// are logged and rethrown.
        /// </summary>
        public bool DeleteContents(content contentSms)
        {
            try
            {
                if (contentSms.IsNull()) return false;
                PgConn.ExecuteSQL(contentSms.CreateSQLDeleteByOid());
                return true;
            }
            catch (Exception ex)
            {
                throw Roo.Exe.Utils.LogException(ex, "", new System.Diagnostics.StackFrame().GetMethod(), new object[2]);
            }
        }

        public enum v_LoadContents
        {
            NeedSends,
            CreateDate,
            Sended
        }
        /// <summary>
        /// Loads content rows whose date column falls in the period given by Login.timeBC. The mode
        /// picks the column and the order, and an empty list is returned when nothing matches.
        /// </summary>
        public List<content> LoadContents(v_LoadContents v_LoadContents = v_LoadContents.NeedSends)
        {
            try
            {
                string columnName = "timersend";
                string sqlOtherCondition = "";
                // NeedSends filters timersend and keeps only Timer rows without checking the send
                // state. CreateDate filters createdate and Sended filters resultsendtime, each
                // ordered by that date.
                switch (v_LoadContents)
                {
                    case v_LoadContents.NeedSends:
                        columnName = "timersend";
                        sqlOtherCondition += " AND UPPER(kindsendstr)=UPPER('Timer') ";
                        sqlOtherCondition += " ORDER BY createdate ";
                        break;
                    case v_LoadContents.CreateDate:
                        columnName = "createdate";
                        sqlOtherCondition += " ORDER BY createdate ";
                        break;
                    case v_LoadContents.Sended:
                        columnName = "resultsendtime";
                        sqlOtherCondition += " ORDER BY resultsendtime ";
                        break;
                }
                string sql = "";
                sql += $" SELECT *,oid FROM smscenter.{"content"} ";
                sql += " WHERE   1=1 ";
                // Login is read here with no null check, so Login and its timeBC must be set
                // before the call.
                sql += $"     AND {Login.timeBC.xCreateConditionLoaiBC(columnName)} ";
                sql += sqlOtherCondition;
                DataTable dt = PgConn.GetDataTable(sql);
                if (dt.IsRowCountGreater0())
                    return dt.ToListByNewtonJson<content>();
                return new List<content>();
            }
            catch (Exception ex)
            {
                throw PELBETOR.Common.Gas.CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Sends every due Timer row still marked Sending, oldest createdate first.
        /// </summary>
        public void SendSMSByTimer()
        {
            // The cut-off is the database time, so a row is due by the server clock rather than
            // the local clock.
            DateTime now = PgConn.DATESYS;
            string columnName = "timersend";
            string sql = "";
            sql += $" SELECT *,oid FROM smscenter.{"content"} ";
            sql += " WHERE   1=1 ";
            // Selects Timer rows whose timersend date is on or before the database date. They are
            // sent one at a time in createdate order, and each send updates its own row.
            sql += $"  AND {GenerateCommon.CreateSQLCompareInWhere(v_Compare.isLE, v_Coalesce.None, v_Datetime.None, columnName, typeof(DateTime), now)} ";
            // Only rows still Sending are picked up. Rows already marked Success or Fail are left
            // alone, so a failed send is not retried by the timer.
            sql += $" AND UPPER(resultsendstr)=UPPER('{ResultSend.Sending.ToString()}') ";
            sql += " AND UPPER(kindsendstr)=UPPER('Timer') ";
            sql += " ORDER BY createdate ";
            DataTable dt = PgConn.GetDataTable(sql);
            if (dt.IsRowCountGreater0())
            {
                List<content> ds = dt.ToListByNewtonJson<content>();
                if (ds.IsNotNullAndAny())
                {
                    ds.ForEachIfNotNull(x =>
                    {
                        try
                        {
                            SendSmsByContent(x);
                        }
                        catch (Exception ex)
                        {
                            // The licence refusal still ends the run; another row's error (e.g. an
                            // empty phone) is logged and the next rows are sent.
                            if (ex.Message == MESSISUSE) throw;
                            Roo.Exe.Utils.LogException(ex, "", new System.Diagnostics.StackFrame().GetMethod(), new object[] { x });
                        }
                    });
                }
            }
        }

    }
    /// <summary>
    /// Default IVF SMS templates and access to their rows in current.smsmau.
    /// </summary>
    public static class SmsIVF
    {
        /// <summary>
        /// Builds the template code from the enum name, for example LoaiIVF.thu_thai gives
        /// "ivf.thu_thai"; LoadSMSMau finds rows by this "ivf." prefix.
        /// </summary>
        public static string CreateMaSMSBy(LoaiIVF loaiIVF)
        {
            return "ivf." + loaiIVF.ToString();
        }

        /// <summary>
        /// Cache for Smsmaus; it stays null until the first read.
        /// </summary>
        static List<Smsmau> fSmsmaus;

        /// <summary>
        /// Makes the default template for one LoaiIVF value. The {pHoTenKhachHang}, {pGioTaiKham}
        /// and {pNgayTaiKham} placeholders are left in the text as they stand.
        /// </summary>
        static Smsmau createDefault(LoaiIVF loaiIVF)
        {
            Smsmau x = new Smsmau()
            {
                masms = CreateMaSMSBy(loaiIVF),
            };
            switch (loaiIVF)
            {
                case LoaiIVF.choc_hut_noan:
                    x.loaisms = "Chọc hút noãn";
                    x.templatebv = "BV DEMO kinh moi quy khach {pHoTenKhachHang} den choc hut noan vao luc {pGioTaiKham} ngay {pNgayTaiKham} tai khoa Ho tro sinh san. HOTLINE: 19000000.Tran trong!";
                    break;
                case LoaiIVF.chuyen_phoi:
                    x.loaisms = "Chuyển phôi";
                    x.templatebv = "BV DEMO kinh moi quy khach {pHoTenKhachHang} den chuyen phoi vao luc {pGioTaiKham} ngay {pNgayTaiKham} tai khoa Ho tro sinh san. HOTLINE: 19000000.Tran trong!";
                    break;
                case LoaiIVF.bom_tinh_trung_vao_buong_tu_cung:
                    x.loaisms = "Bơm tinh trùng vào buồng tử cung";
                    x.templatebv = "BV DEMO kinh moi quy khach {pHoTenKhachHang} den bom tinh trung vao buong tu cung vao luc {pGioTaiKham} ngay {pNgayTaiKham} tai khoa Ho tro sinh san. HOTLINE: 19000000.Tran trong!";
                    break;
                case LoaiIVF.thu_beta_hcg:
                    x.loaisms = "Thử beta hCG";
                    x.templatebv = "IVF DEMO kinh moi quy khach {pHoTenKhachHang} den thu beta hCG vao ngay {pNgayTaiKham}. HOTLINE: 19000000. Tran trong!";
                    break;
                case LoaiIVF.kham_thai:
                    x.loaisms = "Khám thai";
                    x.templatebv = "IVF DEMO kinh moi quy khach {pHoTenKhachHang} den kham thai vao ngay {pNgayTaiKham}. HOTLINE: 19000000. Tran trong!";
                    break;
                case LoaiIVF.dong_tien_gia_han_tru_phoi:
                    x.loaisms = "Đóng tiền gia hạn trữ phôi";
                    x.templatebv = "BV DEMO kinh moi quy khach {pHoTenKhachHang} den dong tien gia han tru phoi vao ngay {pNgayTaiKham} tai khoa Ho tro sinh san. HOTLINE: 19000000.Tran trong!";
                    break;
                case LoaiIVF.dong_tien_gia_han_tru_noan:
                    x.loaisms = "Đóng tiền gia hạn trữ noãn";
                    x.templatebv = "BV DEMO kinh moi quy khach {pHoTenKhachHang} den dong tien gia han tru noan vao ngay {pNgayTaiKham} tai khoa Ho tro sinh san. HOTLINE: 19000000.Tran trong!";
                    break;
                case LoaiIVF.dong_tien_gia_han_tru_tinh_trung:
                    x.loaisms = "Đóng tiền gia hạn trữ tinh trùng";
                    x.templatebv = "BV DEMO kinh moi quy khach {pHoTenKhachHang} den dong tien gia han tru tinh trung vao ngay  {pNgayTaiKham} tai khoa Ho tro sinh san. HOTLINE: 19000000.Tran trong!";
                    break;
                case LoaiIVF.tiem_thuoc_rung_trung:
                    x.loaisms = "Tiêm thuốc rụng trứng";
                    x.templatebv = "BV DEMO xin nhac quy khach {pHoTenKhachHang} vui long tiem thuoc dung {pGioTaiKham} ngay {pNgayTaiKham} theo toa bac si. HOTLINE: 19000000.Tran tong!";
                    break;
                case LoaiIVF.thu_thai:
                    x.loaisms = "Thử thai";
                    x.templatebv = "BV DEMO kinh moi quy khach {pHoTenKhachHang} den thu thu thai vao ngay {pNgayTaiKham} tai khoa Ho tro sinh san. HOTLINE: 19000000.Tran trong!";
                    break;
                // A value outside the enum gets an empty Smsmau with no masms.
                default:
                    return new Smsmau();
            }
            // The editable content starts as a copy of the template text.
            x.noidung = x.templatebv;
            return x;
        }

        /// <summary>
        /// Built once on first read with one template per LoaiIVF value, ten in all, in the order
        /// Enum.GetValues returns, which is ascending value.
        /// </summary>
        public static List<Smsmau> Smsmaus
        {
            get
            {
                if (fSmsmaus.IsNull())
                {
                    fSmsmaus = new List<Smsmau>();
                    foreach (var item in Enum.GetValues(typeof(LoaiIVF)))
                    {
                        fSmsmaus.Add(createDefault((LoaiIVF)item));
                    }
                }
                return fSmsmaus;
            }
        }

        /// <summary>
        /// Inserts each default template whose masms is not already in current.smsmau; existing
        /// rows are not changed.
        /// </summary>
        public static void ImportDefault()
        {
            var dsCurrent = new List<Smsmau>();
            try
            {
                // Only masms is selected, since only the code is compared; the read goes through
                // CmdPgSQL while the inserts go through CmdOver.Current.
                dsCurrent = ClsPostgres.CmdPgSQL.GetDataTable("SELECT masms FROM current.smsmau").ToList<Smsmau>();
            }
            catch
            {
                // If the read fails, the current list is treated as empty and all ten defaults are
                // inserted.
                dsCurrent = new List<Smsmau>();
            }
            Smsmaus.ForEach(x =>
            {
                // The masms match is exact and case-sensitive.
                if (!dsCurrent.Where(y => y.masms == x.masms).Any())
                {
                    ClsPostgres.CmdOver.Current.ExecuteSQL(x.CreateSQLInsertAllFields());
                }
            });
        }

        /// <summary>
        /// Returns every current.smsmau row whose masms begins with "ivf.", that is, the codes made
        /// by CreateMaSMSBy.
        /// </summary>
        public static DataTable LoadSMSMau()
        {
            return
            ClsPostgres.CmdPgSQL.GetDataTable("SELECT * FROM current.smsmau WHERE masms LIKE 'ivf.%' ");
        }

        /// <summary>
        /// Same rows as LoadSMSMau as entities; it returns an empty list when there are no rows.
        /// </summary>
        public static List<Smsmau> LoadSMSMau2()
        {
            var smsCauMau = LoadSMSMau();
            if (smsCauMau.IsRowCountGreater0()) return smsCauMau.ToListEntity<Smsmau>();
            return new List<Smsmau>();
        }

        /// <summary>
        /// IVF message kinds numbered from 1 to 10. Each value's name becomes part of its masms
        /// code, so renaming a member changes that code.
        /// </summary>
        public enum LoaiIVF
        {
            choc_hut_noan = 1,
            chuyen_phoi = 2,
            bom_tinh_trung_vao_buong_tu_cung = 3,
            thu_beta_hcg = 4,
            kham_thai = 5,
            dong_tien_gia_han_tru_phoi = 6,
            dong_tien_gia_han_tru_noan = 7,
            dong_tien_gia_han_tru_tinh_trung = 8,
            tiem_thuoc_rung_trung = 9,
            thu_thai = 10
        }
    }
}
