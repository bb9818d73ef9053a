/*
 * Wraps three generated web-service clients (publish, business and portal) for an electronic
 * invoice service. Each call becomes a PortalApi record that holds the raw string reply, any
 * exception, the called method with its arguments, and, for invoice publishing, a parsed
 * ResultInvoice. ApiVnpt is configured once from an Option object that supplies credentials and
 * optional endpoint URLs, and a second constructor can swap in an alternate `_Nhathuoc` set. Each
 * public method calls one service and decides success from the reply's prefix. On failure it calls
 * AddDescriptionExceptionVnpt, which looks the reply up in ApiVnptError's static table by the
 * method name that TrackingMethod captured.
 */
#pragma warning disable CS1591
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELBETOR.Adapter.HosFees.Hddt
{
    /// <summary>
    /// Two credential pairs are in play. The WS pair goes on every service call, and the CAdmin
    /// pair is added only for import, publish, replace and cancel calls.
    /// </summary>
    public class ApiVnpt
    {
        /// <summary>
        /// Handles UpdateCus and the new-invoice import and publish calls. It stays null unless a
        /// constructor received a non-null option object.
        /// </summary>
        private PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.PublishService.PublishService hddt_Publish = null;
        private PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.BusinessService.BusinessService hddt_Business = null;
        private PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.PortalService.PortalService hddt_Portal = null;
        /// <summary>
        /// ImportAndPublishInv reads this again on every call to choose which publish or replace
        /// operation to invoke, so it is needed after construction and not only here.
        /// </summary>
        private Entity.HosFees.Hddt.NorviRa.EHis.Option OptionHIS = null;
        /// <summary>
        /// Leaves OptionHIS, all three clients and the credentials null. Callers can set the
        /// credential properties afterwards, but they have no way to set the client fields.
        /// </summary>
        public ApiVnpt()
        {
        }

        /// <summary>
        /// Copies both credential pairs, creates fresh clients and applies each configured URL. An
        /// empty URL keeps the client's generated default endpoint, and a null optionHIS leaves the
        /// object as the parameterless constructor would.
        /// </summary>
        public ApiVnpt(Entity.HosFees.Hddt.NorviRa.EHis.Option optionHIS)
        {
            this.OptionHIS = optionHIS;
            if (this.OptionHIS.IsNotNull())
            {
                this.UsernameWS = optionHIS.OptionApiVnpt.Wsusername;
                this.PasswordWS = optionHIS.OptionApiVnpt.Wspassword;
                this.UsernameCAdmin = optionHIS.OptionApiVnpt.CAdminusername;
                this.PasswordCAdmin = optionHIS.OptionApiVnpt.CAdminpassword;

                this.hddt_Publish = new PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.PublishService.PublishService();
                this.hddt_Business = new PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.BusinessService.BusinessService();
                this.hddt_Portal = new PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.PortalService.PortalService();
                // Runs once per configured construction with the thuchi entity type, which is the
                // same type ImportAndPublishInv accepts, before any endpoint is assigned.
                ClsDBStruc.ReCheck(typeof(Entity.current.thuchi));

                if (optionHIS.OptionApiVnpt.UrlPublishService.IsNotEmpty())
                {
                    // Any exception thrown by the Url setter is swallowed, so construction still
                    // goes on to configure the remaining clients.
                    try
                    {
                        this.hddt_Publish.Url = optionHIS.OptionApiVnpt.UrlPublishService;
                    }
                    catch { }
                }

                if (optionHIS.OptionApiVnpt.UrlBusinessService.IsNotEmpty())
                {
                    try
                    {
                        this.hddt_Business.Url = optionHIS.OptionApiVnpt.UrlBusinessService;
                    }
                    catch { }
                }

                if (optionHIS.OptionApiVnpt.UrlPortalService.IsNotEmpty())
                {
                    try
                    {
                        this.hddt_Portal.Url = optionHIS.OptionApiVnpt.UrlPortalService;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Starts by building exactly what the one-argument constructor builds. When the flag is
        /// set and a `_Nhathuoc` publish URL exists, it then replaces all four credentials and all
        /// three clients with the `_Nhathuoc` settings.
        /// </summary>
        public ApiVnpt(Entity.HosFees.Hddt.NorviRa.EHis.Option optionHIS, bool nhathuoc)
        {
            this.OptionHIS = optionHIS;
            if (this.OptionHIS.IsNotNull())
            {
                this.UsernameWS = optionHIS.OptionApiVnpt.Wsusername;
                this.PasswordWS = optionHIS.OptionApiVnpt.Wspassword;
                this.UsernameCAdmin = optionHIS.OptionApiVnpt.CAdminusername;
                this.PasswordCAdmin = optionHIS.OptionApiVnpt.CAdminpassword;

                this.hddt_Publish = new PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.PublishService.PublishService();
                this.hddt_Business = new PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.BusinessService.BusinessService();
                this.hddt_Portal = new PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.PortalService.PortalService();
                ClsDBStruc.ReCheck(typeof(Entity.current.thuchi));

                if (optionHIS.OptionApiVnpt.UrlPublishService.IsNotEmpty())
                {
                    try
                    {
                        this.hddt_Publish.Url = optionHIS.OptionApiVnpt.UrlPublishService;
                    }
                    catch { }
                }

                if (optionHIS.OptionApiVnpt.UrlBusinessService.IsNotEmpty())
                {
                    try
                    {
                        this.hddt_Business.Url = optionHIS.OptionApiVnpt.UrlBusinessService;
                    }
                    catch { }
                }

                if (optionHIS.OptionApiVnpt.UrlPortalService.IsNotEmpty())
                {
                    try
                    {
                        this.hddt_Portal.Url = optionHIS.OptionApiVnpt.UrlPortalService;
                    }
                    catch { }
                }

                // Only the publish URL gates the switch. Because the clients below are newly
                // created, a blank `_Nhathuoc` business or portal URL leaves that client at its
                // generated default, not at the URL assigned above.
                if (nhathuoc && optionHIS.OptionApiVnpt.UrlPublishService_Nhathuoc.IsNotEmpty())
                {
                    this.UsernameWS = optionHIS.OptionApiVnpt.Wsusername_Nhathuoc;
                    this.PasswordWS = optionHIS.OptionApiVnpt.Wspassword_Nhathuoc;
                    this.UsernameCAdmin = optionHIS.OptionApiVnpt.CAdminusername_Nhathuoc;
                    this.PasswordCAdmin = optionHIS.OptionApiVnpt.CAdminpassword_Nhathuoc;

                    this.hddt_Publish = new PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.PublishService.PublishService();
                    this.hddt_Business = new PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.BusinessService.BusinessService();
                    this.hddt_Portal = new PELBETOR.WebServices.Hddt.Vpnt.GarmeVio.PortalService.PortalService();

                    if (optionHIS.OptionApiVnpt.UrlPublishService_Nhathuoc.IsNotEmpty())
                    {
                        try
                        {
                            this.hddt_Publish.Url = optionHIS.OptionApiVnpt.UrlPublishService_Nhathuoc;
                        }
                        catch { }
                    }

                    if (optionHIS.OptionApiVnpt.UrlBusinessService_Nhathuoc.IsNotEmpty())
                    {
                        try
                        {
                            this.hddt_Business.Url = optionHIS.OptionApiVnpt.UrlBusinessService_Nhathuoc;
                        }
                        catch { }
                    }

                    if (optionHIS.OptionApiVnpt.UrlPortalService_Nhathuoc.IsNotEmpty())
                    {
                        try
                        {
                            this.hddt_Portal.Url = optionHIS.OptionApiVnpt.UrlPortalService_Nhathuoc;
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Sent on every service call. The `_Nhathuoc` constructor path can overwrite these, and
        /// since they are public setters, later code can change them per instance.
        /// </summary>
        public string UsernameWS { get; set; }
        public string PasswordWS { get; set; }
        public string UsernameCAdmin { get; set; }
        public string PasswordCAdmin { get; set; }

        /// <summary>
        /// Sends customer XML through the publish client and discards the reply. Only a thrown
        /// exception is reported, through newException together with the method and the XML, and
        /// nothing is returned to the caller.
        /// </summary>
        public void UpdateCus(string xmlCus)
        {
            try
            {
                this.hddt_Publish.UpdateCus(xmlCus, this.UsernameWS, this.PasswordWS, 0);

            }
            catch (Exception ex)
            { ex.newException(new System.Diagnostics.StackFrame().GetMethod(), xmlCus); }
        }

        /// <summary>
        /// Chooses one of five service operations from three switches and then parses an "OK" reply
        /// into a ResultInvoice. thuchuc selects the MTT32/MTT variants, a nonzero thuchi.synchddt
        /// selects a replace call, and vnpt_loaipq selects ImportInvByPattern for new invoices. For
        /// example, with thuchuc false, synchddt 0 and vnpt_loaipq false, ImportAndPublishInv is
        /// called.
        /// </summary>
        public PortalApi ImportAndPublishInv(string xmlInvData, string pattern, string serial, Entity.current.thuchi thuchi = null)
        {
            // The method captured here supplies the name that ApiVnptError matches its table
            // against. Renaming this method therefore changes which error descriptions are found.
            PortalApi result = new PortalApi(this, new System.Diagnostics.StackFrame().GetMethod(), xmlInvData, pattern, serial);
            bool thuchuc = false;
            bool vnpt_loaipq = false;

            try
            {
                // ServicePointManager.SecurityProtocol is process-wide, so this assignment also
                // applies to every later .NET Framework connection in the process, not just this
                // call.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                thuchuc = OptionHIS.OptionApiVnpt.V_VNPTImportAndPublishInv == Entity.HosFees.Hddt.V_VNPTImportAndPublishInv._1_ImportAndPublishInvMTT32;
                vnpt_loaipq = OptionHIS.OptionApiVnpt.V_VNPTLoaiHD == Entity.HosFees.Hddt.V_VNPTLoaiHD._1_Phieuxuatkhohang;

                // thuchuc also becomes true for a record whose thuchi.nhathuoc equals 1 when the
                // `_Nhathuoc` option selects MTT32, even if the main option does not.
                thuchuc = thuchuc || (thuchi.IsNotNull() && thuchi.nhathuoc == 1 && OptionHIS.OptionApiVnpt.V_VNPTImportAndPublishInv_Nhathuoc == Entity.HosFees.Hddt.V_VNPTImportAndPublishInv._1_ImportAndPublishInvMTT32);

                if (thuchuc)
                {
                    // A nonzero synchddt sends hddtprefixfkey, or an empty string when it is null,
                    // to ReplaceInvMTT. On this path vnpt_loaipq is ignored.
                    if (thuchi.IsNotNull() && thuchi.synchddt != 0)
                    {
                        string hddtprefixfkey = thuchi.hddtprefixfkey?.ToString() ?? "";
                        result.Result = this.hddt_Business.ReplaceInvMTT(this.UsernameCAdmin, this.PasswordCAdmin, xmlInvData, this.UsernameWS, this.PasswordWS, hddtprefixfkey, "1", 0, pattern, serial, pattern);
                    }
                    else
                    {
                        // For a new invoice, vnpt_loaipq takes precedence over thuchuc, so
                        // ImportInvByPattern is used whichever publish variant is configured.
                        result.Result = vnpt_loaipq ? this.hddt_Publish.ImportInvByPattern(this.UsernameCAdmin, this.PasswordCAdmin, xmlInvData, this.UsernameWS, this.PasswordWS, pattern, serial, 0) :
                        this.hddt_Publish.ImportAndPublishInvMTT32(this.UsernameCAdmin, this.PasswordCAdmin, xmlInvData, this.UsernameWS, this.PasswordWS, pattern, serial, 0);
                    }
                }
                else
                {
                    if (thuchi.IsNotNull() && thuchi.synchddt != 0)
                    {
                        string hddtprefixfkey = thuchi.hddtprefixfkey?.ToString() ?? "";
                        result.Result = this.hddt_Business.replaceInv(this.UsernameCAdmin, this.PasswordCAdmin, xmlInvData, this.UsernameWS, this.PasswordWS, hddtprefixfkey, 0);
                    }
                    else
                    {
                        result.Result = vnpt_loaipq ? this.hddt_Publish.ImportInvByPattern(this.UsernameCAdmin, this.PasswordCAdmin, xmlInvData, this.UsernameWS, this.PasswordWS, pattern, serial, 0) :
                        this.hddt_Publish.ImportAndPublishInv(this.UsernameCAdmin, this.PasswordCAdmin, xmlInvData, this.UsernameWS, this.PasswordWS, pattern, serial, 0);
                    }
                }

                // "ERR:13" or "ERR:5" found anywhere in the reply, ignoring case, triggers a
                // portal lookup by the submitted <key>. If that lookup yields an <invNum>, Result
                // is rewritten as "OK:pattern;serial-key_invNum", and the parsing below then
                // treats the call as a success.
                if (result.Result.ContainsIgnoreCaseByOr("ERR:13", "ERR:5"))
                {
                    string key = xmlInvData.getStringBetweenFrist("<key>", "</key>");
                    if (key.IsNotEmpty())
                    {
                        // listInvByCusFkey marks any non-empty reply as success, so the only real
                        // test here is whether an <invNum> tag can be extracted.
                        var vResult = this.listInvByCusFkey(key, null, null);
                        if (vResult.Result.IsNotEmpty())
                        {
                            string invID = vResult.Result.getStringBetweenFrist("<invNum>", "</invNum>");
                            if (invID.IsNotEmpty())
                            {
                                string v_pattern = vResult.Result.getStringBetweenFrist("<pattern>", "</pattern>");
                                string v_serial = vResult.Result.getStringBetweenFrist("<serial>", "</serial>");
                                result.Result = $"OK:{v_pattern};{v_serial}-{key}_{invID}";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            { result.AddException(ex); }

            // Any underscore lies past index 0 here because Result already starts with "OK". For
            // example, "OK:P;S-K_45" gives sobl "0000045", khct "P" and quyen "S".
            if (result.Result.startsWith("OK") && result.Result.IndexOf("_") > 0)
            {
                string sobl_hddt = result.Result.Split('_').LastOrNew();

                // With more than one underscore the two paths differ. For "OK:P;S-K_45_9", the
                // thuchuc path takes the second segment, "45", while the other path keeps the last
                // segment, "9".
                if (thuchuc)
                {
                    string[] dsKetqua = result.Result.Split('_');
                    if (dsKetqua.Length >= 2)
                    {
                        sobl_hddt = dsKetqua[1];
                    }
                }
                result.ResultInvoice = new ResultInvoice();

                // PadLeft only adds zeros. A number of seven or more digits passes through
                // unchanged and is never truncated.
                result.ResultInvoice.sobl_hddt = sobl_hddt.PadLeft(7, '0');
                result.ResultInvoice.khct_hddt = result.Result.getStringBetweenFrist("OK:", ";");
                // A replace reply is read differently from a new-invoice reply. When synchddt is
                // nonzero, quyen is taken between the first ";" and the next ";" instead of up to
                // "-".
                result.ResultInvoice.quyen_hddt = (thuchi.IsNull() || thuchi.synchddt == 0) ? result.Result.getStringBetweenFrist(";", "-") : result.Result.getStringBetweenFrist(";", ";");
                // The lookup code comes from the <key> in the submitted XML, not from the service
                // reply.
                result.ResultInvoice.matracuuhoadon_hddt = xmlInvData.getStringBetweenFrist("<key>", "</key>");
                result.Status = true;
            }
            else if (result.Result.startsWith("OK"))
            {
                string sobl_hddt = "";

                result.ResultInvoice = new ResultInvoice();
                result.ResultInvoice.sobl_hddt = sobl_hddt;
                result.ResultInvoice.khct_hddt = result.Result.getStringBetweenFrist("OK:", ";");
                result.ResultInvoice.quyen_hddt = (thuchi.IsNull() || thuchi.synchddt == 0) ? result.Result.getStringBetweenFrist(";", "-") : result.Result.getStringBetweenFrist(";", ";");
                result.ResultInvoice.matracuuhoadon_hddt = xmlInvData.getStringBetweenFrist("<key>", "</key>");
                result.Status = true;
            }
            else
            {
                // A caught exception also lands here, because Result keeps the empty string it was
                // given in the PortalApi constructor and so does not start with "OK".
                result.AddDescriptionExceptionVnpt();
            }
            return result;
        }

        /// <summary>
        /// Unlike the other calls, success here means any non-empty reply, including one that
        /// starts with "ERR". Callers have to inspect the content themselves.
        /// </summary>
        private PortalApi listInvByCusFkey(string fkey, string fromDate, string toDate)
        {
            PortalApi result = new PortalApi(this, new System.Diagnostics.StackFrame().GetMethod(), fkey, fromDate, toDate);
            try
            {
                result.Result = this.hddt_Portal.listInvByCusFkey(fkey, fromDate, toDate, this.UsernameWS, this.PasswordWS);
            }
            catch (Exception ex)
            { result.AddException(ex); }

            if (result.Result.IsNotEmpty())
            {
                result.Status = true;
            }
            else
            {
                result.AddDescriptionExceptionVnpt();
            }
            return result;
        }

        /// <summary>
        /// Success requires an "OK" prefix. This is called only from cancelInv, before the
        /// cancellation itself.
        /// </summary>
        private PortalApi UnconfirmPaymentFkey(string lstFkey)
        {
            PortalApi result = new PortalApi(this, new System.Diagnostics.StackFrame().GetMethod(), lstFkey);
            try
            {
                result.Result = this.hddt_Business.UnConfirmPaymentFkey(lstFkey, this.UsernameWS, this.PasswordWS);
            }
            catch (Exception ex)
            { result.AddException(ex); }

            if (result.Result.startsWith("OK"))
            {
                result.Status = true;
            }
            else
            {
                result.AddDescriptionExceptionVnpt();
            }
            return result;
        }

        /// <summary>
        /// Unconfirms the payment first and ignores both its result and any exception. The
        /// cancellation is then attempted with both credential pairs whatever the unconfirm step
        /// returned.
        /// </summary>
        public PortalApi cancelInv(string lstFkey)
        {
            try
            {
                UnconfirmPaymentFkey(lstFkey);
            }
            catch { }

            PortalApi result = new PortalApi(this, new System.Diagnostics.StackFrame().GetMethod(), lstFkey);
            try
            {
                result.Result = this.hddt_Business.cancelInv(this.UsernameCAdmin, this.PasswordCAdmin, lstFkey, this.UsernameWS, this.PasswordWS);
            }
            catch (Exception ex)
            { result.AddException(ex); }

            if (result.Result.startsWith("OK"))
            {
                result.Status = true;
            }
            else
            {
                result.AddDescriptionExceptionVnpt();
            }
            return result;
        }

        public PortalApi downloadInvPDFFkeyNoPay(string fkey)
        {
            PortalApi result = new PortalApi(this, new System.Diagnostics.StackFrame().GetMethod(), fkey);
            try
            {
                result.Result = this.hddt_Portal.downloadInvPDFFkeyNoPay(fkey, this.UsernameWS, this.PasswordWS);
            }
            catch (Exception ex)
            { result.AddException(ex); }

            // A PDF or storage copy returns document content rather than an "OK" prefix, so
            // anything not starting with "ERR" counts as success. A connection failure leaves
            // Result empty and is reported as a failure.
            if (result.Exception.IsNull() && result.Result.startsWith("ERR").IsFasle())
            {
                result.Status = true;
            }
            else
            {
                result.AddDescriptionExceptionVnpt();
            }
            return result;
        }

        /// <summary>
        /// Applies the same success rule as downloadInvPDFFkeyNoPay. On success Result holds the
        /// returned content, not an "OK" string.
        /// </summary>
        public PortalApi convertForStoreFkey(string fkey)
        {
            PortalApi result = new PortalApi(this, new System.Diagnostics.StackFrame().GetMethod(), fkey);
            try
            {
                result.Result = this.hddt_Portal.convertForStoreFkey(fkey, this.UsernameWS, this.PasswordWS);
            }
            catch (Exception ex)
            { result.AddException(ex); }

            if (result.Exception.IsNull() && result.Result.startsWith("ERR").IsFasle())
            {
                result.Status = true;
            }
            else
            {
                result.AddDescriptionExceptionVnpt();
            }
            return result;
        }
    }

    /// <summary>
    /// Static table that maps a method name and a reply code to a readable description. Each
    /// entry's Content begins with the code the service returns.
    /// </summary>
    public class ApiVnptError
    {
        private static List<ApiVnptError> fDsErrors;

        /// <summary>
        /// Built lazily on first access and shared by all callers. An entry can only be changed by
        /// editing this initializer.
        /// </summary>
        private static List<ApiVnptError> DsErrors
        {
            get
            {
                if (fDsErrors.IsNull())
                {
                    fDsErrors = new List<ApiVnptError>();
                    fDsErrors.Add(new ApiVnptError("convertForStoreFkey", "ERR:1\tTài khoản đăng nhập sai"));
                    fDsErrors.Add(new ApiVnptError("convertForStoreFkey", "ERR:6\tKhông tìm thấy hóa đơn"));
                    fDsErrors.Add(new ApiVnptError("convertForStoreFkey", "ERR:7\tUser name không phù hợp, không tìm thấy company tương ứng cho user."));

                    fDsErrors.Add(new ApiVnptError("downloadInvPDFFkeyNoPay", "ERR:1\tTài khoản đăng nhập sai"));
                    fDsErrors.Add(new ApiVnptError("downloadInvPDFFkeyNoPay", "ERR:6\tKhông tìm thấy hóa đơn"));
                    fDsErrors.Add(new ApiVnptError("downloadInvPDFFkeyNoPay", "ERR:7\tUser name không phù hợp, không tìm thấy company tương ứng cho user."));
                    fDsErrors.Add(new ApiVnptError("downloadInvPDFFkeyNoPay", "ERR:\tLỗi khác"));

                    fDsErrors.Add(new ApiVnptError("UnconfirmPaymentFkey", "ERR:1\tTài khoản đăng nhập sai"));
                    fDsErrors.Add(new ApiVnptError("UnconfirmPaymentFkey", "ERR:6\tKhông tìm thấy hóa đơn tương ứng chuỗi đưa vào"));
                    fDsErrors.Add(new ApiVnptError("UnconfirmPaymentFkey", "ERR:7\tKhông gạch nợ được"));
                    fDsErrors.Add(new ApiVnptError("UnconfirmPaymentFkey", "ERR:13\tHóa đơn đã được gạch nợ"));

                    fDsErrors.Add(new ApiVnptError("UpdateCus", "-1 Tài khoản đăng nhập sai hoặc không có quyền"));
                    fDsErrors.Add(new ApiVnptError("UpdateCus", "-2 Không import được khách hàng vào db Có rollback db"));
                    fDsErrors.Add(new ApiVnptError("UpdateCus", "-3 Dữ liệu xml đầu vào không đúng quy định Chỉ cần 1 customer trong chuỗi xml không hợp lệ,không thực hiện update trên tất cả dữ liệu đưa vào"));
                    fDsErrors.Add(new ApiVnptError("UpdateCus", "-5 Có khách hàng đã tồn tại Có rollback db"));

                    // Because matching checks whether Content contains the reply, a reply of
                    // "ERR:1" from ImportAndPublishInv matches both the ERR:1 and ERR:10 entries,
                    // and both descriptions are returned joined by ";".
                    fDsErrors.Add(new ApiVnptError("ImportAndPublishInv", "ERR:1 Tài khoản đăng nhập sai hoặc không có quyền"));
                    fDsErrors.Add(new ApiVnptError("ImportAndPublishInv", "ERR:3 Dữ liệu xml đầu vào không đúng quy định Chỉ cần 1 invoice trong chuỗi xml không hợp lệ, không thực hiện phát hành trên tất cả dữ liệu đưa vào"));
                    fDsErrors.Add(new ApiVnptError("ImportAndPublishInv", "ERR:5 Không phát hành được DB roll back hóa đơn"));
                    fDsErrors.Add(new ApiVnptError("ImportAndPublishInv", "ERR:6 Không đủ số hóa đơn cho lô phát hành"));
                    fDsErrors.Add(new ApiVnptError("ImportAndPublishInv", "ERR:7 User name không phù hợp, không tìm thấy company tương ứng cho user"));
                    fDsErrors.Add(new ApiVnptError("ImportAndPublishInv", "ERR:10 Lô có số hóa đơn vượt quá max cho phép"));
                    fDsErrors.Add(new ApiVnptError("ImportAndPublishInv", "ERR:20 Pattern và serial không phù hợp, hoặc không tồn tại hóa đơn đ ã đăng kí, có sử dụng Pattern và serial truyền vào Chỉ chấp nhận đồng thời nhập cả Pattern và serial, hoặc đồng thời để trống cả pattern và serial "));
                }

                return fDsErrors;
            }
        }

        /// <summary>
        /// Keeps the entries whose Content contains resultApi, ignoring case. They must also belong
        /// to methodName, unless methodName is empty, in which case all methods are searched. A
        /// reply carrying extra text around its code is not contained in any entry and gets the
        /// fallback.
        /// </summary>
        public static string GetContent(string methodName, string resultApi)
        {
            IEnumerable<ApiVnptError> result = null;

            if (DsErrors.IsNotNullAndAny())
            {
                if (methodName.IsNotEmpty())
                {
                    result = DsErrors.Where(x => x.MethodName.EqualsIgnoreCase(methodName) && x.Content.ContainsIgnoreCase(resultApi));
                }
                else
                {
                    result = DsErrors.Where(x => x.Content.ContainsIgnoreCase(resultApi));
                }
                if (result.IsNotNullAndAny())
                {
                    return $"LỖI NGHIỆP VỤ [{result.Select(x => x.Content).ToStringJoin(";")}]";
                }
            }

            // Methods with no entries, such as cancelInv or listInvByCusFkey, always get this
            // text, which includes the raw reply.
            return $"LỖI NGHIỆP VỤ [{resultApi} - Tài liệu chưa có mô tả lỗi này.]";
        }

        /// <summary>
        /// Takes the method name from DataInput.Method, or uses an empty name that searches every
        /// entry when it is missing. It then appends the description and forces Status false. A
        /// null portalApi is ignored.
        /// </summary>
        public static void AddContentException(PortalApi portalApi)
        {
            if (portalApi.IsNotNull())
            {
                string methodName = "";

                if (portalApi.DataInput.IsNotNull() && portalApi.DataInput.Method.IsNotNull()) methodName = portalApi.DataInput.Method.Name;

                string des = GetContent(methodName, portalApi.Result);

                portalApi.Status = false;
                portalApi.AddDescriptionException(des);
            }
        }

        public ApiVnptError()
        {
        }

        public ApiVnptError(string name, string content)
        {
            this.MethodName = name;
            this.Content = content;
        }

        public string MethodName { get; set; }
        public string Content { get; set; }
    }

    /// <summary>
    /// Status stays false until a caller explicitly sets it to true, and every Add method sets it
    /// back to false.
    /// </summary>
    public class PortalApi
    {
        public bool Status { get; set; } = false;
        public bool IsRunAgain { get; set; } = false;

        /// <summary>
        /// Reuses a TrackingMethod that already exists instead of capturing a new call.
        /// </summary>
        public PortalApi(TrackingMethod trackingMethod)
        {
            this.Status = false;
            this.Result = "";
            this.Exception = null;
            this.DataInput = trackingMethod;
            this.ResultInvoice = null;
        }

        public PortalApi(object instanceClass, System.Reflection.MethodBase method, params object[] arrayParaValues)
        {
            this.Status = false;
            this.Result = "";
            this.Exception = null;
            this.DataInput = new TrackingMethod(instanceClass, method, arrayParaValues);
            this.ResultInvoice = null;
            this.IsRunAgain = false;
        }

        public string Result { get; set; }
        public Exception Exception { get; set; }
        public TrackingMethod DataInput { get; set; }
        /// <summary>
        /// Stays null until the first AddInnerApi call.
        /// </summary>
        public List<PortalApi> DsInners { get; set; }
        public ResultInvoice ResultInvoice { get; set; }
        public System.Net.Http.HttpResponseMessage HttpResponseMessage { get; set; }

        /// <summary>
        /// Replaces any earlier Exception instead of chaining it, and keeps the original error as
        /// the inner exception of a fixed connection-error wrapper.
        /// </summary>
        public void AddException(Exception ex)
        {
            this.Exception = new Exception("LỖI KẾT NỐI xảy khi khi gọi hàm Portal API", ex);
            this.Status = false;
        }

        /// <summary>
        /// Chains any earlier Exception as the inner one. After AddException followed by this call,
        /// the chain reads: description, then the connection wrapper, then the original error.
        /// </summary>
        public void AddDescriptionException(string description)
        {
            if (this.Exception.IsNull())
                this.Exception = new Exception(description);
            else
                this.Exception = new Exception(description, this.Exception);
            this.Status = false;
        }

        /// <summary>
        /// Status is set to false again after the lookup.
        /// </summary>
        public void AddDescriptionExceptionVnpt()
        {
            ApiVnptError.AddContentException(this);
            this.Status = false;
        }

        public void AddInnerApi(PortalApi portalApi)
        {
            if (this.DsInners.IsNull())
                this.DsInners = new List<PortalApi>();

            this.DsInners.Add(portalApi);
        }
    }

    /// <summary>
    /// Records the target object, the reflected method and the argument values of a call.
    /// Method.Name is what ApiVnptError looks up.
    /// </summary>
    public class TrackingMethod
    {
        public TrackingMethod()
        {
        }

        public TrackingMethod(object instanceClass, System.Reflection.MethodBase method, params object[] arrayParaValues)
        {
            this.InstanceClass = instanceClass;
            this.Method = method;
            this.ArrayParaValues = arrayParaValues;
        }

        public object InstanceClass { get; set; }
        public System.Reflection.MethodBase Method { get; set; }
        public object[] ArrayParaValues { get; set; }
    }

    /// <summary>
    /// ImportAndPublishInv fills khct, quyen, sobl and the lookup code from a successful reply and
    /// from the submitted &lt;key&gt;.
    /// </summary>
    public class ResultInvoice
    {
        public ResultInvoice()
        {
        }

        public string khct_hddt { get; set; }
        public string quyen_hddt { get; set; }
        public string sobl_hddt { get; set; }
        public string matracuuhoadon_hddt { get; set; }
        public string idErpVat { get; set; }

        public string filebytespdf { get; set; }
    }
}
#pragma warning restore CS1591
