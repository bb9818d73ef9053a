/*
 * Wraps three web-service proxies (publish, business and portal) behind one object whose
 * constructor reads their URLs and two credential pairs from OptionOnHis and prepares the local
 * tables. Each public operation first checks OptionOnHis.sudung and returns a sentinel when it is
 * false; otherwise it calls the matching proxy operation, directly or through another overload,
 * and records the result through excuteSQLHistoryWeb. Logging flows from createHistoryWeb, which
 * builds a historyweb row and raises a dialog for results starting with ERR, to
 * createSQLHistoryWeb, which turns the row into an insert, to execution on
 * ClsPostgres.CmdOver.hddtvnpt. Logged argument arrays carry MaskedSecret in place of passwords.
 * Every operation reads OptionOnHis, so the constructor must have taken its configured branch
 * first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.VnptHddt;

namespace PELBETOR.Adapter.HosFees.VnptHddt
{
    /// <summary>
    /// Instances keep no per-call state beyond the lazily built error table, so one instance can
    /// serve any number of successive operations once constructed.
    /// </summary>
    public class AOnPortal
    {
        /// <summary>
        /// Substituted for every password in the argument arrays handed to excuteSQLHistoryWeb, so
        /// the stored callmethodvalue text never holds the real credential while the proxies still
        /// receive it.
        /// </summary>
        private const string MaskedSecret = "******";

        /// <summary>
        /// Credential pair sent with every proxy call; it is filled from OptionOnHis in the
        /// constructor and can be overwritten afterwards by callers since the setters are public.
        /// </summary>
        public string UsernameWS { get; set; }
        public string PasswordWS { get; set; }
        /// <summary>
        /// Second credential pair, passed ahead of the first pair only by ImportAndPublishInv, both
        /// adjustInv paths, replaceInv and cancelInv.
        /// </summary>
        public string UsernameCAdmin { get; set; }
        public string PasswordCAdmin { get; set; }

        /// <summary>
        /// Proxies stay null unless the constructor's configured branch runs; every operation
        /// dereferences one of them after the sudung check.
        /// </summary>
        public PELBETOR.WebServices.peldarel_PublishService.PublishService hddt_Publish = null;
        public PELBETOR.WebServices.peldarel_BusinessServices.BusinessService hddt_Business = null;
        public PELBETOR.WebServices.peldarel_PortalService.PortalService hddt_Portal = null;
        /// <summary>
        /// Supplies parentForm as the owner of the warning dialogs raised in createHistoryWeb and
        /// showMessErr.
        /// </summary>
        public ELogin login = null;
        /// <summary>
        /// Starts as the same connection object that the logging and insert code reaches directly
        /// through ClsPostgres.CmdOver.hddtvnpt, so the tables checked here are the ones written to
        /// later.
        /// </summary>
        public ClsPostgres.CmdPgSQLOver OverData = ClsPostgres.CmdOver.hddtvnpt;
        /// <summary>
        /// Holds the URLs, credentials and the sudung switch; every operation reads sudung, so a
        /// null value here makes any call throw.
        /// </summary>
        public OptionHis OptionOnHis = null;
        /// <summary>
        /// Backing field for DsErrors; null until the first read of that property fills it.
        /// </summary>
        private List<DetailError> fDsErrors = null;

        /// <summary>
        /// Does all setup only when the configured selector matches; otherwise every field except
        /// OverData stays null and the object cannot serve calls.
        /// </summary>
        public AOnPortal(ELogin login)
        {
            // The comparison decides whether anything below runs at all; with any other value the
            // caller gets an instance whose proxies and options are null.
            if (PELBETOR.Adapter.Common.HisPrivateCode.GetHddtUseBy() == v_UseHddtBy.VNPT)
            {
                this.login = login;
                OptionOnHis = PELBETOR.Adapter.Common.HisObj.LoadOptionHisForVNPT();
                // Proxies are created with their default URLs first; the configured URLs below
                // replace them only when present.
                hddt_Publish = new PELBETOR.WebServices.peldarel_PublishService.PublishService();
                hddt_Business = new PELBETOR.WebServices.peldarel_BusinessServices.BusinessService();
                hddt_Portal = new PELBETOR.WebServices.peldarel_PortalService.PortalService();
                // Checks the structure of the thuchi table regardless of the sudung switch.
                ClsPostgres.ClsDBStruc.ReCheck(typeof(PELBETOR.Entity.current.thuchi));
                // Each URL is applied only when non-empty, and a failing assignment is swallowed
                // so the proxy keeps its default URL rather than aborting construction; the same
                // pattern repeats for all three proxies.
                if (ClsExtensionMethods.IsNotEmpty(OptionOnHis.UrlPublishService))
                {
                    try
                    {
                        hddt_Publish.Url = OptionOnHis.UrlPublishService;
                    }
                    catch
                    {
                    }
                }
                if (ClsExtensionMethods.IsNotEmpty(OptionOnHis.UrlBusinessService))
                {
                    try
                    {
                        hddt_Business.Url = OptionOnHis.UrlBusinessService;
                    }
                    catch
                    {
                    }
                }
                if (ClsExtensionMethods.IsNotEmpty(OptionOnHis.UrlPortalService))
                {
                    try
                    {
                        hddt_Portal.Url = OptionOnHis.UrlPortalService;
                    }
                    catch
                    {
                    }
                }
                // Credentials are copied once here, so later changes to OptionOnHis do not reach
                // these properties.
                UsernameWS = OptionOnHis.Wsusername;
                PasswordWS = OptionOnHis.Wspassword;
                UsernameCAdmin = OptionOnHis.CAdminusername;
                PasswordCAdmin = OptionOnHis.CAdminpassword;
                // Database preparation runs only when the feature is switched on, matching the
                // operations, which also do nothing when sudung is false.
                if (ClsExtensionMethods.IsTrue(OptionOnHis.sudung))
                {
                    // Creates the database first so that the table checks that follow have a
                    // target; the checked types cover both rows inserted elsewhere in this class,
                    // Customer from UpdateCus and historyweb from logging.
                    OverData.createForceDatabase();
                    OverData.check(typeof(Customer));
                    OverData.check(typeof(Product));
                    OverData.check(typeof(Invoice));
                    OverData.check(typeof(historyweb));
                }
            }
        }

        /// <summary>
        /// Builds one historyweb row describing a remote call and, as a side effect, shows a dialog
        /// when callkq starts with ERR; method names the operation whose signature and arguments
        /// are recorded, and argParaValue must already have passwords masked.
        /// </summary>
        public historyweb createHistoryWeb(string callkq, string callxml, MethodBase method, params object[] argParaValue)
        {
            try
            {
                var history = new historyweb();
                history.callkq = callkq;
                // Renders the argument values through toStringMethod against method's parameters,
                // so argParaValue is expected to line up with that signature in order.
                history.callmethodvalue = ClsExtensionMethods.toVFormat("{0}", new object[] { ClsExtensionMethods.toStringMethod(method, argParaValue) });
                // Produces text such as "Namespace.Type.Name(System.String fkey,System.String
                // userName)": the declaring type's full name, the method name, then each
                // parameter's type and name joined by commas, with newIfNull guarding a null
                // parameter array.
                history.callmethod = string.Format("{0}.{1}({2})",
                    method.ReflectedType.FullName,
                    method.Name,
                    string.Join(",", Lamdba.newIfNull(method.GetParameters())
                        .Select(p => string.Format("{0} {1}", ClsExtensionMethods.toVString((object)p.ParameterType), ClsExtensionMethods.toVString((object)p.Name)))
                        .ToArray()));
                history.callxml = callxml;
                history.clientapp = ClsAppRun.nameExeRunning;
                history.clientname = ClsAppRun.tenMayWindow;
                history.clientversion = ClsAppRun.versionExeRunning;
                // The timestamp comes from the database connection's DATESYS rather than the
                // client clock.
                history.datesys = ClsPostgres.CmdOver.hddtvnpt.DATESYS;
                history.clientip = ClsAppRun.addressIp;
                history.clientversionassembly = ClsExtensionMethods.toVString((object)ClsExtensionMethods.versionOfClass((object)this));

                // Only results beginning with ERR produce a dialog; other results, including
                // negative integers rendered as text, are stored without any message.
                if (ClsExtensionMethods.startsWith(callkq, "ERR"))
                {
                    IEnumerable<DetailError> knownErrors = null;
                    // Reading DsErrors here builds the table on first use.
                    if (Lamdba.IsNotNullAndAny<DetailError>(DsErrors))
                    {
                        // A known error matches when its MethodName equals method.Name ignoring
                        // case and its Content contains callkq ignoring case; for example callkq
                        // "ERR:6" under ImportAndPublishInv selects the entry whose text starts
                        // with "ERR:6".
                        knownErrors = DsErrors.Where(x => CommonMethod.EqualsIgnoreCase(x.MethodName, method.Name) && CommonMethod.ContainsIgnoreCase(x.Content, callkq));
                    }
                    // With matches, an error dialog shows the matched texts and carries the call
                    // details as an exception chain; without matches, a warning lists the raw
                    // details instead.
                    if (Lamdba.IsNotNullAndAny<DetailError>(knownErrors))
                    {
                        string errorText = ClsExtensionMethods.ToStringJoin(knownErrors.Select(x => x.Content + ";"), ";");
                        // The chain is built innermost first, so the outermost exception carries
                        // callkq and walking InnerException yields callmethodvalue, callmethod and
                        // finally callxml.
                        Exception detail = new Exception("callxml:" + history.callxml);
                        detail = new Exception("callmethod:" + history.callmethod, detail);
                        detail = new Exception("callmethodvalue:" + history.callmethodvalue, detail);
                        detail = new Exception("callkq:" + history.callkq, detail);
                        XMsgBox.Error("Lỗi thực hiện nghiệp vụ HĐĐT VNPT [" + method.Name + "]:" + errorText, detail);
                    }
                    else
                    {
                        // The fallback warning lists callkq, callmethodvalue, callmethod and
                        // callxml in that order, owned by login.parentForm.
                        XMsgBox.Warn(ClsExtensionMethods.toVFormat("Lỗi thực hiện nghiệp vụ HĐĐT VNPT [{0}].\n - {1}\n - {2}\n - {3}", new object[] { history.callkq, history.callmethodvalue, history.callmethod, history.callxml }), login.parentForm);
                    }
                }
                return history;
            }
            catch (Exception ex)
            {
                // Any failure while building the row, including a null method, is rethrown wrapped
                // with this method's identity, so createSQLHistoryWeb below receives it.
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Converts the row from createHistoryWeb into an insert statement; any failure is shown to
        /// the user and yields an empty string instead of an exception.
        /// </summary>
        public string createSQLHistoryWeb(string callkq, string callxml, MethodBase method, params object[] argParaValue)
        {
            try
            {
                return ClsPostgres.CmdSQL.getCMDInsert((object)createHistoryWeb(callkq, callxml, method, argParaValue));
            }
            catch (Exception ex)
            {
                // The logged context includes callkq, callxml and the already masked argument
                // array.
                XMsgBox.Error("Lỗi ghi nhật ký thao tác.", CommonMethod.LogException(ex, new StackFrame().GetMethod(), new object[] { callkq, callxml, argParaValue }));
                return "";
            }
        }

        /// <summary>
        /// Writes one history row for a remote call; every operation calls it after its proxy call
        /// returns, and it never throws, so a logging failure shows an error dialog but does not
        /// undo or abort the operation that called it.
        /// </summary>
        public void excuteSQLHistoryWeb(string callkq, string callxml, MethodBase method, params object[] argParaValue)
        {
            try
            {
                // Runs on ClsPostgres.CmdOver.hddtvnpt with no parameter table, because
                // getCMDInsert yields a complete statement.
                ClsPostgres.CmdOver.hddtvnpt.ExecuteSQL(createSQLHistoryWeb(callkq, callxml, method, argParaValue), (Hashtable)null);
            }
            catch (Exception ex)
            {
                XMsgBox.Error("Lỗi ghi nhật ký thao tác.", CommonMethod.LogException(ex, new StackFrame().GetMethod(), new object[] { callkq, callxml, argParaValue }));
            }
        }

        /// <summary>
        /// Table of known error texts keyed by method name, consulted only by createHistoryWeb; it
        /// is built on first read and reused afterwards.
        /// </summary>
        private List<DetailError> DsErrors
        {
            get
            {
                // Fills the list once; later reads return the same instance, so entries added by
                // other code would persist.
                if (ClsExtensionMethods.IsNull((object)fDsErrors))
                {
                    fDsErrors = new List<DetailError>();
                    fDsErrors.Add(new DetailError("UpdateCus", "-1 Tài khoản đăng nhập sai hoặc không có quyền"));
                    fDsErrors.Add(new DetailError("UpdateCus", "-2 Không import được khách hàng vào db Có rollback db"));
                    fDsErrors.Add(new DetailError("UpdateCus", "-3 Dữ liệu xml đầu vào không đúng quy định Chỉ cần 1 customer trong chuỗi xml không hợp lệ,không thực hiện update trên tất cả dữ liệu đưa vào"));
                    fDsErrors.Add(new DetailError("UpdateCus", "-5 Có khách hàng đã tồn tại Có rollback db"));
                    fDsErrors.Add(new DetailError("ImportAndPublishInv", "ERR:1 Tài khoản đăng nhập sai hoặc không có quyền"));
                    fDsErrors.Add(new DetailError("ImportAndPublishInv", "ERR:3 Dữ liệu xml đầu vào không đúng quy định Chỉ cần 1 invoice trong chuỗi xml không hợp lệ, không thực hiện phát hành trên tất cả dữ liệu đưa vào"));
                    fDsErrors.Add(new DetailError("ImportAndPublishInv", "ERR:5 Không phát hành được DB roll back hóa đơn"));
                    fDsErrors.Add(new DetailError("ImportAndPublishInv", "ERR:6 Không đủ số hóa đơn cho lô phát hành"));
                    fDsErrors.Add(new DetailError("ImportAndPublishInv", "ERR:7 User name không phù hợp, không tìm thấy company tương ứng cho user"));
                    fDsErrors.Add(new DetailError("ImportAndPublishInv", "ERR:10 Lô có số hóa đơn vượt quá max cho phép"));
                    fDsErrors.Add(new DetailError("ImportAndPublishInv", "ERR:20 Pattern và serial không phù hợp, hoặc không tồn tại hóa đơn đ ã đăng kí, có sử dụng Pattern và serial truyền vào Chỉ chấp nhận đồng thời nhập cả Pattern và serial, hoặc đồng thời để trống cả pattern và serial "));
                }
                return fDsErrors;
            }
        }

        /// <summary>
        /// Shows a warning when the given result contains ERR anywhere, which is looser than the
        /// prefix test in createHistoryWeb; the result is shown in bold.
        /// </summary>
        public void showMessErr(string kqCallWs)
        {
            if (ClsExtensionMethods.forceContains(kqCallWs, "ERR"))
            {
                XMsgBox.Warn(ClsExtensionMethods.toVFormat("Lỗi nghiệp vụ HĐĐT VNPT {0}", new object[] { ClsExtensionMethods.ToHTMLBold(kqCallWs) }), login.parentForm);
            }
        }

        /// <summary>
        /// Sends one customer to the publish service, stores the same customer locally and logs the
        /// call; returns int.MaxValue when sudung is false, which no service result is
        /// distinguished from by this code.
        /// </summary>
        public int UpdateCus(Customer customer)
        {
            // int.MaxValue is the switched-off sentinel for this integer operation, where the
            // string operations use an empty string.
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return int.MaxValue;
            try
            {
                // Address is adjusted before serialization, and because the same object is
                // inserted below, the local row carries the adjusted value too.
                if (ClsExtensionMethods.IsNotNull((object)customer)) customer.Address = ClsExtensionMethods.AddCDDATAIfNotExist(customer.Address);
                var customers = new Customers();
                customers.Customer.Add(customer);
                // The single customer is wrapped in a Customers collection and serialized, so the
                // service always receives a one-element list.
                string xml = ClsExtensionMethods.toSerializeXmlBHXH(customers, false, false, (List<string>)null);
                // The trailing 0 is passed through unchanged, and the same 0 is recorded in the
                // logged arguments.
                int result = hddt_Publish.UpdateCus(xml, UsernameWS, PasswordWS, 0);
                // The local insert happens after the remote call regardless of the returned code;
                // only an exception from the call skips it.
                ClsPostgres.CmdOver.hddtvnpt.ExecuteSQL(ClsPostgres.CmdSQL.getCMDInsert((object)customer), (Hashtable)null);
                // Logged under this wrapper's own method rather than the proxy's, with the
                // customer object in place of the XML argument; callxml still receives the
                // serialized XML.
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), xml, new StackFrame().GetMethod(), new object[] { customer, UsernameWS, MaskedSecret, 0 });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Passes a certificate serial, certificate text and customer code to the publish service
        /// with the regular credentials and logs under the proxy's setCusCert.
        /// </summary>
        public int setCusCert(string certSerial, string certString, string cusCode)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return int.MaxValue;
            try
            {
                int result = hddt_Publish.setCusCert(certSerial, certString, cusCode, UsernameWS, PasswordWS);
                // O.GetMethodByName resolves the proxy's method so the history shows the proxy
                // signature, which is why the logged array follows the proxy's parameter order
                // with the password masked.
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Publish, "setCusCert"), new object[] { certSerial, certString, cusCode, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { certSerial, certString, cusCode });
            }
        }

        /// <summary>
        /// Imports and publishes invoice XML with both credential pairs; for two specific error
        /// codes it looks the invoice up by key and, when found, returns a synthesized OK result
        /// instead of the error.
        /// </summary>
        public string ImportAndPublishInv(string xmlInvData, string pattern, string serial)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                // Both credential pairs go to the service, the privileged pair first; pattern and
                // serial are passed unchanged, and the final 0 is fixed.
                string result = hddt_Publish.ImportAndPublishInv(UsernameCAdmin, PasswordCAdmin, xmlInvData, UsernameWS, PasswordWS, pattern, serial, 0);
                // Matching is case-insensitive containment of either code anywhere in the result,
                // not an exact comparison.
                if (CommonMethod.ContainsIgnoreCaseByOr(result, new string[] { "ERR:13", "ERR:5" }))
                {
                    // Takes the text between the first <key> and </key> in the submitted XML;
                    // without a key the error result is kept.
                    string key = ClsExtensionMethods.getStringBetweenFrist(xmlInvData, "<key>", "</key>");
                    if (ClsExtensionMethods.IsNotEmpty(key))
                    {
                        // This lookup is itself logged by listInvByCusFkey, so its history row is
                        // written before this call's own row; null dates are passed, leaving the
                        // date range to the service.
                        string invList = listInvByCusFkey(key, null, null);
                        if (ClsExtensionMethods.IsNotEmpty(invList))
                        {
                            // Only an invNum in the lookup response turns the error into success;
                            // an empty list or a missing number leaves the original error.
                            string invNum = ClsExtensionMethods.getStringBetweenFrist(invList, "<invNum>", "</invNum>");
                            if (ClsExtensionMethods.IsNotEmpty(invNum))
                            {
                                string invPattern = ClsExtensionMethods.getStringBetweenFrist(invList, "<pattern>", "</pattern>");
                                string invSerial = ClsExtensionMethods.getStringBetweenFrist(invList, "<serial>", "</serial>");
                                // With pattern "P", serial "S", key "K1" and invNum "12" the
                                // result becomes "OK:P;S-K1_12".
                                result = "OK:" + invPattern + ";" + invSerial + "-" + key + "_" + invNum;
                            }
                        }
                    }
                }
                // The logged result is the possibly rewritten one, so a rewritten call is stored
                // as OK and raises no ERR dialog; both passwords are masked in the argument array.
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), xmlInvData, O.GetMethodByName((object)hddt_Publish, "ImportAndPublishInv"), new object[] { UsernameCAdmin, MaskedSecret, xmlInvData, UsernameWS, MaskedSecret, pattern, serial, 0 });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { xmlInvData, pattern, serial });
            }
        }

        /// <summary>
        /// Sends a list of fkeys to the business service and logs under the proxy's
        /// confirmPaymentFkey; the list format is passed through unchanged.
        /// </summary>
        public string confirmPaymentFkey(string lstFkey)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Business.confirmPaymentFkey(lstFkey, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Business, "confirmPaymentFkey"), new object[] { lstFkey, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { lstFkey });
            }
        }

        /// <summary>
        /// Same flow as confirmPaymentFkey but with a list of invoice tokens and the proxy's
        /// confirmPayment.
        /// </summary>
        public string confirmPayment(string lstInvToken)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Business.confirmPayment(lstInvToken, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Business, "confirmPayment"), new object[] { lstInvToken, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { lstInvToken });
            }
        }

        /// <summary>
        /// Sends a list of fkeys to the business service's UnConfirmPaymentFkey and logs under that
        /// proxy method.
        /// </summary>
        public string UnconfirmPaymentFkey(string lstFkey)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Business.UnConfirmPaymentFkey(lstFkey, UsernameWS, PasswordWS);
                // Resolves the logged method with Type.GetMethod by name instead of
                // O.GetMethodByName; GetMethod throws AmbiguousMatchException if the proxy type
                // has overloads of that name, and that exception would surface from the logging
                // step.
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", hddt_Business.GetType().GetMethod("UnConfirmPaymentFkey"), new object[] { lstFkey, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { lstFkey });
            }
        }

        /// <summary>
        /// Sends adjustment XML with both credential pairs to the business service; Account and
        /// ACpass appear only in the wrapped exception's context, where the password slot holds
        /// MaskedSecret.
        /// </summary>
        public string adjustInv(string xmlInvData, string fkey, string Account = "", string ACpass = "")
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                // Both credential pairs come from the instance properties, not from the Account
                // and ACpass parameters.
                string result = hddt_Business.adjustInv(UsernameCAdmin, PasswordCAdmin, xmlInvData, UsernameWS, PasswordWS, fkey, 0);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Business, "adjustInv"), new object[] { UsernameCAdmin, MaskedSecret, xmlInvData, UsernameWS, MaskedSecret, fkey, 0 });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { Account, MaskedSecret, xmlInvData, fkey });
            }
        }

        /// <summary>
        /// Serializes an Invoice and delegates to the string overload, then logs again under this
        /// overload, so one adjustment writes two history rows.
        /// </summary>
        public string adjustInv(Invoice invoice, string fkey, string Account = "", string ACpass = "")
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            // Serialization runs before the try block, so a serialization failure escapes
            // unwrapped, while failures after it are wrapped with this overload's identity.
            string xml = ClsExtensionMethods.toSerializeXmlBHXH(invoice, false, true, (List<string>)null);
            try
            {
                // Empty strings are passed for Account and ACpass; the inner overload logs the
                // proxy call under the proxy's adjustInv.
                string result = adjustInv(xml, fkey, "", "");
                // The second row records this overload's signature with the serialized XML among
                // its arguments, and it raises a second ERR dialog when the result starts with
                // ERR.
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", new StackFrame().GetMethod(), new object[] { Account, MaskedSecret, xml, fkey });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { Account, MaskedSecret, xml, fkey });
            }
        }

        /// <summary>
        /// Sends replacement XML with both credential pairs to the business service and logs under
        /// the proxy's replaceInv; the XML appears in the logged arguments while callxml stays
        /// empty.
        /// </summary>
        public string replaceInv(string xmlInvData, string fkey, string Account = "", string ACpass = "")
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Business.replaceInv(UsernameCAdmin, PasswordCAdmin, xmlInvData, UsernameWS, PasswordWS, fkey, 0);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Business, "replaceInv"), new object[] { UsernameCAdmin, MaskedSecret, xmlInvData, UsernameWS, MaskedSecret, fkey, 0 });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { Account, MaskedSecret, xmlInvData, fkey });
            }
        }

        /// <summary>
        /// Queries the portal service for a customer's invoices between two dates passed as text;
        /// logged under this wrapper with only the three query arguments, so no credentials appear
        /// in the row.
        /// </summary>
        public string listInvByCus(string cusCode, string fromDate, string toDate)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Portal.listInvByCus(cusCode, fromDate, toDate, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", new StackFrame().GetMethod(), new object[] { cusCode, fromDate, toDate });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { cusCode, fromDate, toDate });
            }
        }

        /// <summary>
        /// Same flow as listInvByCus but keyed by fkey; ImportAndPublishInv relies on it with null
        /// dates to recover an invoice number.
        /// </summary>
        public string listInvByCusFkey(string fkey, string fromDate, string toDate)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Portal.listInvByCusFkey(fkey, fromDate, toDate, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", new StackFrame().GetMethod(), new object[] { fkey, fromDate, toDate });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { fkey, fromDate, toDate });
            }
        }

        /// <summary>
        /// Sends an invoice token to the portal service's getInvView and logs under the proxy
        /// method.
        /// </summary>
        public string getInvView(string invToken)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Portal.getInvView(invToken, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Portal, "getInvView"), new object[] { invToken, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { invToken });
            }
        }

        /// <summary>
        /// Fkey-based counterpart of getInvView, logged under the proxy's getInvViewFkey.
        /// </summary>
        public string getInvViewFkey(string fkey)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Portal.getInvViewFkey(fkey, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Portal, "getInvViewFkey"), new object[] { fkey, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { fkey });
            }
        }

        /// <summary>
        /// Sends an invoice token to the portal service's convertForVerify and logs under the proxy
        /// method.
        /// </summary>
        public string convertForVerify(string invToken)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Portal.convertForVerify(invToken, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Portal, "convertForVerify"), new object[] { invToken, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { invToken });
            }
        }

        /// <summary>
        /// Fkey-based counterpart of convertForVerify, logged under the proxy's
        /// convertForVerifyFkey.
        /// </summary>
        public string convertForVerifyFkey(string fkey)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Portal.convertForVerifyFkey(fkey, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Portal, "convertForVerifyFkey"), new object[] { fkey, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { fkey });
            }
        }

        /// <summary>
        /// Sends an invoice token to the portal service's downloadInv; the returned text is both
        /// logged as callkq and returned.
        /// </summary>
        public string downloadInv(string invToken)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Portal.downloadInv(invToken, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Portal, "downloadInv"), new object[] { invToken, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { invToken });
            }
        }

        /// <summary>
        /// Fkey-based counterpart of downloadInv, logged under the proxy's downloadInvFkey.
        /// </summary>
        public string downloadInvFkey(string fkey)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Portal.downloadInvFkey(fkey, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Portal, "downloadInvFkey"), new object[] { fkey, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { fkey });
            }
        }

        /// <summary>
        /// Fkey-based call to the portal service's downloadInvFkeyNoPay with the same logging
        /// pattern as downloadInvFkey.
        /// </summary>
        public string downloadInvFkeyNoPay(string fkey)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Portal.downloadInvFkeyNoPay(fkey, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Portal, "downloadInvFkeyNoPay"), new object[] { fkey, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { fkey });
            }
        }

        /// <summary>
        /// Follows the same switch check, call, log and wrap pattern as the other fkey-based portal
        /// downloads.
        /// </summary>
        public string downloadInvPDFFkey(string fkey)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                // Sends the fkey to the portal method downloadInvPDFFkey, and logs under that name.
                string result = hddt_Portal.downloadInvPDFFkey(fkey, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Portal, "downloadInvPDFFkey"), new object[] { fkey, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { fkey });
            }
        }

        /// <summary>
        /// Fkey-based call to the portal service's downloadInvPDFFkeyNoPay, logged under that proxy
        /// method.
        /// </summary>
        public string downloadInvPDFFkeyNoPay(string fkey)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Portal.downloadInvPDFFkeyNoPay(fkey, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Portal, "downloadInvPDFFkeyNoPay"), new object[] { fkey, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { fkey });
            }
        }

        /// <summary>
        /// Passes a customer code and invoice token to the portal service's getDigest; the
        /// exception context carries both inputs.
        /// </summary>
        public string getDigest(string cusCode, string invToken)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Portal.getDigest(cusCode, invToken, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Portal, "getDigest"), new object[] { cusCode, invToken, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { cusCode, invToken });
            }
        }

        /// <summary>
        /// Passes a signature value and invoice token to the portal service's ConfirmSiganture; the
        /// name is used exactly as the proxy exposes it, since O.GetMethodByName looks it up by
        /// that string.
        /// </summary>
        public string ConfirmSiganture(string signValue, string invToken)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Portal.ConfirmSiganture(signValue, invToken, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Portal, "ConfirmSiganture"), new object[] { signValue, invToken, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { signValue, invToken });
            }
        }

        /// <summary>
        /// Sends a list of invoice tokens to the business service's deliverInv and logs under that
        /// proxy method.
        /// </summary>
        public string deliverInv(string lstInvToken)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Business.deliverInv(lstInvToken, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Business, "deliverInv"), new object[] { lstInvToken, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { lstInvToken });
            }
        }

        /// <summary>
        /// Passes year, quarter and currentQuater unchanged to the business service's
        /// reportInvUsed; no range check is made here.
        /// </summary>
        public string reportInvUsed(int year, int quarter, int currentQuater)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Business.reportInvUsed(year, quarter, currentQuater, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Business, "reportInvUsed"), new object[] { year, quarter, currentQuater, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { year, quarter });
            }
        }

        /// <summary>
        /// Passes year and month unchanged to the business service's reportMonth; no range check is
        /// made here.
        /// </summary>
        public string reportMonth(int year, int month)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                string result = hddt_Business.reportMonth(year, month, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Business, "reportMonth"), new object[] { year, month, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { year, month });
            }
        }

        /// <summary>
        /// Sends an fkey with both credential pairs to the business service's cancelInv.
        /// </summary>
        public string cancelInv(string fkey)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                // The privileged pair comes first and the regular pair after the fkey, matching
                // the order recorded in the logged array, where both passwords are masked.
                string result = hddt_Business.cancelInv(UsernameCAdmin, PasswordCAdmin, fkey, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Business, "cancelInv"), new object[] { UsernameCAdmin, MaskedSecret, fkey, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { fkey });
            }
        }

        /// <summary>
        /// Fkey-based call to the portal service's convertForStoreFkey, logged under that proxy
        /// method.
        /// </summary>
        public string convertForStoreFkey(string fkey)
        {
            if (ClsExtensionMethods.IsFasle(OptionOnHis.sudung)) return string.Empty;
            try
            {
                // Like every operation here, a proxy exception skips logging entirely and is
                // rethrown wrapped with the fkey as context.
                string result = hddt_Portal.convertForStoreFkey(fkey, UsernameWS, PasswordWS);
                excuteSQLHistoryWeb(ClsExtensionMethods.toVString((object)result), "", O.GetMethodByName((object)hddt_Portal, "convertForStoreFkey"), new object[] { fkey, UsernameWS, MaskedSecret });
                return result;
            }
            catch (Exception ex)
            {
                throw ClsExtensionMethods.newException(ex, new StackFrame().GetMethod(), new object[] { fkey });
            }
        }
    }
}
