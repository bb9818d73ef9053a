/*
 * Creates, replaces, deletes and downloads invoices over HTTP against one of two JSON APIs, chosen
 * per instance by V_VATImportAndPublishInv (Portal or MTT). The constructor copies URLs and
 * credentials from Option into properties and a LoginModel, and may swap in per-user credentials
 * from optionHIS.UserHddts. Bearer tokens come from GetToken, are kept in fTokenResult and
 * mirrored to JSON files under hddtTokens/vat/, and the TokenResult getter logs in again once a
 * token is missing or more than six days past expireOn. Each public operation builds a PortalApi,
 * gets a token, sends through CreateHttpClient and maps the reply into Status, Result and
 * ResultInvoice. A 401 or an empty body clears both token caches and sets IsRunAgain.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using PELBETOR.Common;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Common.Gas;
using System.Net;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using System.Web;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.IO;

using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal;


namespace PELBETOR.Adapter.HosFees.Hddt
{
    /// <summary>
    /// One instance holds one configuration and its own in-memory token, while the token files are
    /// shared by every instance that logs in with the same user name.
    /// </summary>
    public class ApiVat
    {
        /// <summary>
        /// Set only by the second constructor; the parameterless constructor leaves this and every
        /// URL, credential and LoginModel unset.
        /// </summary>
        Option optionHIS = null;

        #region getsetdata
        /// <summary>
        /// Per-user login name resolved in the constructor from optionHIS.UserHddts; stays "" when
        /// usernameLv is empty or matches no entry.
        /// </summary>
        public string UsernameLv { get; set; } = "";
        public string PasswordLv { get; set; } = "";
        /// <summary>
        /// Read from optionHIS.OptionApiVat in the constructor; Apdung switches the Portal login
        /// path, adds the TemplateNo/serialNo query on create, and changes the download requests.
        /// </summary>
        V_VATApDungTT78 v_VATApDungTT78;
        #endregion
        #region declare
        /// <summary>
        /// Added as an exception to the PortalApi whenever no token can be obtained before a
        /// request.
        /// </summary>
        string MESSToken = "Không thể lấy phiên làm việc với Cổng HĐĐT (VAT).";
        /// <summary>
        /// In-memory token shared by GetToken, the TokenResult getter and SetNullfTokenResult;
        /// GetToken overwrites it on every call, including with null when neither the file nor the
        /// login yields a token.
        /// </summary>
        PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.TokenResult fTokenResult = null;
        #endregion
        #region constructor
        public ApiVat() { }
        /// <summary>
        /// usernameLv is the application login name; when it matches an entry of
        /// optionHIS.UserHddts, that entry's credentials replace the configured ones in LoginModel.
        /// </summary>
        public ApiVat(Option optionHIS, string usernameLv = "")
        {
            this.optionHIS = optionHIS;

            this.Urlportal = optionHIS.OptionApiVat.urlPortal;
            this.Username = optionHIS.OptionApiVat.userName;
            this.Password = optionHIS.OptionApiVat.password;
            this.UrlInvoiceRepresentationPdf = optionHIS.OptionApiVat.urlInvoiceRepresentationPdf;

            this.UrlMTT = optionHIS.OptionApiVat.urlMTT;
            this.ClientID = optionHIS.OptionApiVat.clientIdMTT;
            this.ClientSecret = optionHIS.OptionApiVat.clientSecretMTT;
            this.MST = optionHIS.OptionApiVat.msthueMTT;
            this.MSTNhaThuoc = optionHIS.OptionApiVat.msthueMTTNhaThuoc;
            this.V_VATImportAndPublishInv = optionHIS.OptionApiVat.V_VATImportAndPublishInv;

            this.LoginModel = new LoginModel
            {
                UserName = Username,
                Password = Password,
                domainName = Urlportal.replaceForce("https://", "").trimEndForce("/"),
                taxCode = optionHIS.OptionApiVat.msthue,
                ClientID = ClientID,
                ClientSecret = ClientSecret,
            };
            this.v_GetTokenVat = optionHIS.V_GetTokenVat;

            this.v_ApproveAndSignWhenSendInv = optionHIS.VApproveAndSignWhenSendInv;

            // Matching is case-insensitive on Username and only the first match is used; its
            // UsernameHddt wins over its Username when it is not empty.
            if (usernameLv.IsNotEmpty() && optionHIS.UserHddts.IsNotNullAndAny())
            {
                var userHddtSend = optionHIS.UserHddts.Where(x => x.Username.EqualsIgnoreCase(usernameLv));
                if (userHddtSend.IsNotNullAndAny())
                {
                    var user = userHddtSend.First();
                    this.UsernameLv = user.UsernameHddt.IsNotEmpty() ? user.UsernameHddt : user.Username;
                    this.PasswordLv = user.Password;
                }
                // LoginModel is overridden only when a match produced a non-empty name; the
                // password is then taken from the match even if it is empty.
                if (this.UsernameLv.IsNotEmpty())
                {
                    LoginModel.UserName = this.UsernameLv;
                    LoginModel.Password = this.PasswordLv;
                }
            }

            if (optionHIS.IsNotNull())
            {
                v_VATApDungTT78 = optionHIS.OptionApiVat.V_VATApDungTT78;
            }
        }
        #endregion
        public string Urlportal { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string UrlInvoiceRepresentationPdf { get; set; }

        /// <summary>
        /// When Apdung, each operation calls GetToken before its request, which reloads
        /// fTokenResult from the token file or, failing that, from a fresh login.
        /// </summary>
        public v_GetTokenVat v_GetTokenVat { get; set; }
        /// <summary>
        /// When Apdung, CreateInv in Portal mode posts to create-and-sign instead of create.
        /// </summary>
        public v_ApproveAndSignWhenSendInv v_ApproveAndSignWhenSendInv { get; set; }
        LoginModel LoginModel { get; set; }


        public string UrlMTT { get; set; }
        public string ClientID { get; set; }
        public string ClientSecret { get; set; }
        public string MST { get; set; }
        public string MSTNhaThuoc { get; set; }
        /// <summary>
        /// Selects the API flavour; CreateInv and ReplaceInv send any value other than Portal down
        /// the MTT branch, while other methods act only on an exact Portal or MTT value.
        /// </summary>
        public V_VATImportAndPublishInv V_VATImportAndPublishInv { get; set; }


        /// <summary>
        /// Read only by the MTT create and replace paths: Anini selects the "sale" endpoint and any
        /// other value "vat"; the constructor does not assign it.
        /// </summary>
        public V_VATLoaiHDLap V_VATLoaiHDLap { get; set; }

        #region #phương thức access token và các hàm hỗ trợ


        /// <summary>
        /// Returns the cached token for userName only while now is before expireOn plus six days,
        /// e.g. expireOn on day 1 at 10:00 is accepted until day 7 at 10:00. A missing or empty
        /// file gives null, and so does any exception from reading or deserializing, including a
        /// null data object.
        /// </summary>
        private TokenResult GetTokenByLocalStorage(string userName)
        {
            try
            {
                var json = LocalStorage.ReadForceString(CreatePathLocalStorage_Token(userName));
                if (json.IsNotEmpty())
                {
                    var tokenResult = json.ToJsonNewtonDeSerializeForceNew<TokenResult>();
                    if (System.DateTime.Now < tokenResult.data.expireOn.AddDays(6))
                        return tokenResult;
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Relative path, so the file lands under the process working directory; an empty userName
        /// gives a file named ".json".
        /// </summary>
        private String CreatePathLocalStorage_Token(string userName)
        {
            return Path.Combine(@"hddtTokens/vat/", userName + ".json");
        }

        /// <summary>
        /// Tries the file cache for LoginModel.UserName first and returns it when still valid.
        /// Otherwise posts LoginModel as JSON to the login endpoint of the current mode and stores
        /// a successful reply both in fTokenResult and in the file. A non-success status returns
        /// null; exceptions are logged through CommonMethod.LogException and rethrown.
        /// </summary>
        private TokenResult GetToken()
        {
            try
            {
                #region use localStorlk
                // Assigning the field here keeps fTokenResult equal to the file result, so a cache
                // miss leaves the field null until the login below succeeds.
                fTokenResult = GetTokenByLocalStorage(LoginModel.UserName);
                if (PELBETOR.Common.ClsExtensionMethods.IsNotNull(fTokenResult))
                {
                    return fTokenResult;
                }
                #endregion

                using (HttpClient client = new HttpClient())
                {
                    // SecurityProtocol is a process-wide static setting, so this also affects
                    // every other connection made afterwards in the process.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                    String patchUrl = "";
                    // Portal logs in at Urlportal with "/login", or "/api/system/account/login"
                    // when TT78 is Apdung; MTT logs in at UrlMTT with "/user/client/token".
                    if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.Portal)
                    {
                        client.BaseAddress = new Uri(Urlportal);
                        patchUrl = "/login";
                        if (v_VATApDungTT78 == Entity.HosFees.Hddt.V_VATApDungTT78.Apdung)
                        {
                            patchUrl = "/api/system/account/login";
                        }
                    }
                    if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.MTT)
                    {
                        client.BaseAddress = new Uri(UrlMTT);
                        patchUrl = "/user/client/token";
                    }


                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    HttpContent content = new StringContent(LoginModel.ToJsonNewtonSerialize(), Encoding.UTF8, "application/json");
                    var vat = DateTime.Now;
                    HttpResponseMessage response = client.PostAsync(patchUrl, content).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        var readAsStringAsync = response.Content.ReadAsStringAsync().Result;
                        DateTime date2 = DateTime.Now;
                        TokenResult aasddd = readAsStringAsync.ToJsonNewtonDeSerialize<TokenResult>();

                        fTokenResult = aasddd;
                        #region use localStorlk
                        // Saved under the same name that GetTokenByLocalStorage reads above, so
                        // the next call for this user can skip the login.
                        LocalStorage.SaveJsonNewtonSerialize(CreatePathLocalStorage_Token(LoginModel.UserName), aasddd);
                        #endregion
                        return aasddd;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Variant of GetToken used by DownloadInvRepresentationPdf: always logs in at Urlportal
        /// with the per-user credentials and never touches fTokenResult. The file is read under
        /// UsernameLv but written under the name of the LoginModel actually sent, so with an empty
        /// UsernameLv it reads ".json" and writes the configured user's file.
        /// </summary>
        private TokenResult GetTokenUsernameLv()
        {
            try
            {
                #region use localStorlk
                var tokenResult = GetTokenByLocalStorage(UsernameLv);
                if (PELBETOR.Common.ClsExtensionMethods.IsNotNull(tokenResult))
                {
                    return tokenResult;
                }
                #endregion

                using (HttpClient client = new HttpClient())
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                    client.BaseAddress = new Uri(Urlportal);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    LoginModel loginModel = null;
                    if (UsernameLv.IsNotEmpty())
                    {

                        // This model carries only user name, password and domain; taxCode,
                        // ClientID and ClientSecret keep their defaults.
                        loginModel = new LoginModel
                        {
                            UserName = UsernameLv,
                            Password = PasswordLv,
                            domainName = Urlportal.replaceForce("https://", "").trimEndForce("/"),
                        };
                    }
                    // With no per-user name the configured LoginModel is sent, so the login here
                    // is the same as in Portal-mode GetToken.
                    if (loginModel.IsNull())
                    {
                        loginModel = this.LoginModel;
                    }

                    HttpContent content = new StringContent(loginModel.ToJsonNewtonSerialize(), Encoding.UTF8, "application/json");
                    var vat = DateTime.Now;

                    String patchUrl = "/login";
                    if (v_VATApDungTT78 == Entity.HosFees.Hddt.V_VATApDungTT78.Apdung)
                    {
                        patchUrl = "/api/system/account/login";
                    }

                    HttpResponseMessage response = client.PostAsync(patchUrl, content).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        var readAsStringAsync = response.Content.ReadAsStringAsync().Result;
                        var aasddd = readAsStringAsync.ToJsonNewtonDeSerialize<TokenResult>();

                        #region use localStorlk
                        LocalStorage.SaveJsonNewtonSerialize(CreatePathLocalStorage_Token(loginModel.UserName), aasddd);
                        #endregion
                        return aasddd;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }


        /// <summary>
        /// Overwrites both token files and clears the field, so the next TokenResult read logs in
        /// again. After this the file holds no token object, and GetTokenByLocalStorage returns
        /// null either because the content is empty or because deserializing it fails and its catch
        /// returns null.
        /// </summary>
        public void SetNullfTokenResult()
        {
            #region use localStorlk
            LocalStorage.SaveJsonNewtonSerialize(CreatePathLocalStorage_Token(UsernameLv), "");
            LocalStorage.SaveJsonNewtonSerialize(CreatePathLocalStorage_Token(Username), "");
            #endregion
            fTokenResult = null;
        }

        #endregion
        /// <summary>
        /// Getter with side effects: each read may call GetToken and so hit the network. JsonIgnore
        /// keeps Newtonsoft serialization of this object from invoking it.
        /// </summary>
        [JsonIgnore]
        public TokenResult TokenResult
        {
            get
            {
                // A token counts as stale when absent or when now is past expireOn plus six days;
                // any exception reading expireOn, such as a null data object, also counts as
                // stale.
                Boolean isNull = fTokenResult.IsNull();
                try
                {
                    if (isNull == false)
                    {
                        isNull = System.DateTime.Now > (fTokenResult.data.expireOn.AddDays(6));
                    }
                }
                catch (Exception ex)
                {
                    isNull = true;
                }
                if (isNull)
                {
                    fTokenResult = null;
                    // Can still be null when the login fails, which is what the operations' IsNull
                    // checks test for.
                    fTokenResult = GetToken();
                }
                return fTokenResult;
            }
        }

        #region #phương thức tạo httpclient

        /// <summary>
        /// Returns a new HttpClient per call with the base address and Bearer header of the current
        /// mode; every this.TokenResult read goes through the getter and may trigger a login.
        /// Portal prefers the top-level accessToken and falls back to data.accessToken when it
        /// equals ""; MTT always uses data.accessToken.
        /// </summary>
        private HttpClient CreateHttpClient()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;


            HttpClient clientT = new HttpClient();


            if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.Portal)
            {
                clientT.BaseAddress = new Uri(Urlportal);
                clientT.DefaultRequestHeaders.Accept.Clear();
                clientT.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                {
                    // A null top-level accessToken also differs from "", so in that case the
                    // header becomes just "Bearer ".
                    if (this.TokenResult.accessToken != "")
                        clientT.DefaultRequestHeaders.Add("Authorization", "Bearer " + this.TokenResult.accessToken);
                    else
                        clientT.DefaultRequestHeaders.Add("Authorization", "Bearer " + this.TokenResult.data.accessToken);
                }
            }




            if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.MTT)
            {
                clientT.BaseAddress = new Uri(UrlMTT);
                clientT.DefaultRequestHeaders.Accept.Clear();
                clientT.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                {
                    clientT.DefaultRequestHeaders.Add("Authorization", "Bearer " + this.TokenResult.data.accessToken);
                }



            }
            return clientT;
        }

        /// <summary>
        /// Builds a client whose BaseAddress is the full request URL, which is why the callers send
        /// to "". When tokenBearer is empty the token is taken from TokenResult, falling back to
        /// data.token rather than data.accessToken; every call in this class passes "", so the
        /// per-user token from GetTokenUsernameLv is not what goes into this header.
        /// </summary>
        private HttpClient CreateHttpClientDownloadInvRepresentationPdf(string tokenBearer = "", string erpId = "", string taxcode = "", string invoiceDate = "", string requestId = "")
        {
            if (tokenBearer.toVString().IsEmpty())
            {
                if (this.TokenResult.accessToken != "")
                    tokenBearer = this.TokenResult.accessToken;
                else
                    tokenBearer = this.TokenResult.data.token;
            }

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            HttpClient clientT = new HttpClient();

            if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.Portal)
            {
                // Portal with an erpId trims any trailing "/" from the configured URL and appends
                // "/" plus erpId, so the id becomes the last path segment.
                if (erpId.toVString() == "")
                    clientT.BaseAddress = new Uri(UrlInvoiceRepresentationPdf);
                else
                    clientT.BaseAddress = new Uri(UrlInvoiceRepresentationPdf.trimEndForce("/") + "/" + erpId);

                clientT.DefaultRequestHeaders.Accept.Clear();
                clientT.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                clientT.DefaultRequestHeaders.Add("Authorization", "Bearer " + tokenBearer);

            }

            if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.MTT)
            {
                // The query values are appended exactly as given with no escaping, so they must
                // already be in the form the query needs; MTT here ignores tokenBearer and uses
                // data.accessToken.
                clientT.BaseAddress = new Uri(UrlMTT + "/api/v6/invoices/pdf" + "?taxCode=" + taxcode + "&invoiceDate=" + invoiceDate + "&requestId=" + requestId);
                clientT.DefaultRequestHeaders.Accept.Clear();
                clientT.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                {
                    clientT.DefaultRequestHeaders.Add("Authorization", "Bearer " + this.TokenResult.data.accessToken);
                }


            }

            return clientT;
        }

        #endregion

        #region #phương thức create , delete. download dùng cho các HIS


        /// <summary>
        /// cấu hình hóa hơn điện tử 2022 cũ
        /// </summary>
        private String createQueryTT78(InvoiceVat invoiceVat)
        {
            // Only when TT78 is Apdung is a query added, e.g. templateNo "1" and serialNo "AB"
            // give "?TemplateNo=1&serialNo=AB " including the final space; otherwise the create
            // URL has no query at all.
            if (v_VATApDungTT78 == Entity.HosFees.Hddt.V_VATApDungTT78.Apdung)
            {
                return "?TemplateNo=" + invoiceVat.templateNo + "&serialNo=" + invoiceVat.serialNo + " ";
            }
            else
                return "";
        }

        #region tạo hoálỗi portal vat ngày 22022024
        /// <summary>
        /// handle convert deSerializeObject lỗi code phải là rỗng
        /// </summary>
        private ResultOutputCreate handleResultCreateInv(string resultJson)
        {
            // Deserializes a create reply. When Newtonsoft refuses because "data" arrives as an
            // array, the JSON is reparsed and data replaced by its first element, e.g.
            // {"data":[{A},{B}]} becomes {"data":{A}}. An empty array makes First() throw, and
            // that error and every other one is rethrown to the caller.
            try
            {
                return resultJson.ToJsonNewtonDeSerialize<ResultOutputCreate>();
            }
            catch (Exception ex)
            {
                if (ex.toVString().ContainsIgnoreCase("Cannot deserialize the current JSON array"))
                {
                    try
                    {
                        JObject abc = JObject.Parse(resultJson);
                        abc["data"] = abc["data"].First();
                        return abc.ToObject<ResultOutputCreate>();
                    }
                    catch (Exception ex2)
                    {
                        throw ex2;
                    }
                }
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// create
        /// </summary>
        public PortalApi CreateInv(object invoiceVat)
        {
            var api = new PortalApi(this, new StackFrame().GetMethod(), invoiceVat);
            try
            {
                // The return value is not used; the call matters for its side effect of reloading
                // fTokenResult.
                if (v_GetTokenVat == v_GetTokenVat.Apdung)
                {
                    var aaa = GetToken();
                }
                // Goes through the TokenResult getter, so a stale or missing token triggers a
                // login here before anything is sent.
                if (TokenResult.IsNull())
                {
                    api.AddException(new System.Exception(MESSToken));
                    return api;
                }
                if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.Portal)
                {
                    // The object must be an InvoiceVat in this branch; any other type throws
                    // InvalidCastException, which the catch below records on api.
                    InvoiceVat itemInvoice = (InvoiceVat)invoiceVat;
                    List<InvoiceVat> listInvoiceVat = new List<InvoiceVat>() { itemInvoice };
                    // The untyped object is serialized, so Newtonsoft writes the members of its
                    // runtime type.
                    string x = invoiceVat.ToJsonNewtonSerialize();
                    HttpContent content = new StringContent(x, Encoding.UTF8, "application/json");


                    if (v_ApproveAndSignWhenSendInv == v_ApproveAndSignWhenSendInv.Apdung)
                    {
                        api.HttpResponseMessage = CreateHttpClient().PostAsync("/api/" + itemInvoice.invoiceTypeCode + "/create-and-sign" + createQueryTT78(itemInvoice), content).Result;
                    }
                    else
                    {
                        api.HttpResponseMessage = CreateHttpClient().PostAsync("/api/" + itemInvoice.invoiceTypeCode + "/create" + createQueryTT78(itemInvoice), content).Result;
                    }
                }
                else
                {
                    // Any mode other than Portal lands here and needs an InvoiceVatMTT; its
                    // invoiceDetails are renamed to products before sending.
                    InvoiceVatMTT itemInvoice = (InvoiceVatMTT)invoiceVat;
                    List<InvoiceVatMTT> listInvoiceVat = new List<InvoiceVatMTT>() { itemInvoice };
                    string x = itemInvoice.ToJsonNewtonSerialize();

                    //chuyển field invoiceDetail thành field products
                    if (x.IsNotEmpty())
                        x = ConvertinvoiceDetailsToProducts(x);


                    HttpContent content = new StringContent(x, Encoding.UTF8, "application/json");

                    // Anini posts to "/api/v6/pos/sale/original", every other value to
                    // "/api/v6/pos/vat/original".
                    string typecreate=(V_VATLoaiHDLap == Entity.HosFees.Hddt.V_VATLoaiHDLap.Anini) ? "sale":"vat";

                    api.HttpResponseMessage = CreateHttpClient().PostAsync("/api/v6/pos/"+ typecreate + "/original", content).Result;
                }

                // A 401 is treated as an expired session: both token files and the field are
                // cleared so a repeated call logs in again.
                if (api.HttpResponseMessage.StatusCode == HttpStatusCode.Unauthorized)
                {
                    SetNullfTokenResult();
                    api.Result = "";
                    api.IsRunAgain = true;
                    return api;
                }
                Task<string> aa = api.HttpResponseMessage.Content.ReadAsStringAsync();
                // An empty body with any status is handled the same way as a 401.
                if (api.HttpResponseMessage.Content.ReadAsStringAsync().Result.IsEmpty())
                {
                    SetNullfTokenResult();
                    api.Result = "";
                    api.IsRunAgain = true;
                    return api;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from casting, serializing or sending are recorded and execution
                // continues; with no response the block below is skipped and Status ends false.
                api.AddException(ex);
            }
            // Only a 200 is accepted; other success codes such as 201 or 204 leave ResultInvoice
            // null and Status false.
            if (api.HttpResponseMessage.IsNotNull() && api.HttpResponseMessage.IsSuccessStatusCode
                && api.HttpResponseMessage.StatusCode == System.Net.HttpStatusCode.OK)
            {
                api.Result = api.HttpResponseMessage.Content.ReadAsStringAsync().Result;


                ResultOutputCreate resultOutputCreate = null;
                #region hanlde resultJson portal vat loi Cannot deserialize the current JSON array  ngay 22022024
                try
                {
                    // A reply that cannot be parsed leaves resultOutputCreate null, so no
                    // ResultInvoice is built and Status becomes false with both descriptions
                    // added.
                    resultOutputCreate = handleResultCreateInv(api.Result);
                }
                catch (Exception ex)
                {
                    Console.Error.Write(ex);
                    api.AddDescriptionException("LỖI NHẬN DỮ LIỆU TRẢ VỀ: " + api.Result);
                }
                #endregion

                if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.Portal)
                {
                    // Portal success needs Succeeded, or Code 15009, together with a non-empty
                    // IdErp in Data.
                    if (resultOutputCreate.IsNotNull()
                    && (resultOutputCreate.Succeeded.toBool()
                    //code  =  15009  Văn bản yêu cầu bạn liệt kê danh sách các sản phẩm, dịch vụ được kê khai trên hóa đơn tại mục “Hàng hóa, dịch vụ” nhưng nội dung cấu hình message trả về đang trống, vui lòng liên hệ người quản trị hệ thống để được hỗ trợ.
                    || resultOutputCreate.Code == 15009)
                    && resultOutputCreate.Data.IsNotNull()
                    && resultOutputCreate.Data.IdErp.IsNotEmpty())
                    {
                        // The request's invoiceTypeCode is copied into the reply before it
                        // replaces api.Result, so later delete or download calls can take it from
                        // the stored result.
                        resultOutputCreate.Data.invoiceTypeCode = ((InvoiceVat)invoiceVat).invoiceTypeCode;
                        api.Result = resultOutputCreate.ToJsonNewtonSerialize();
                        api.ResultInvoice = new ResultInvoice
                        {
                            khct_hddt = ((InvoiceVat)invoiceVat).templateNo,
                            matracuuhoadon_hddt = resultOutputCreate.Data.IdErp,
                            quyen_hddt = ((InvoiceVat)invoiceVat).serialNo,
                            sobl_hddt = resultOutputCreate.Data.InvoiceNo.toInt64().toVString().PadLeft(7, '0'),
                            idErpVat = resultOutputCreate.Data.IdErp,
                        };
                    }
                }
                if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.MTT)
                {
                    // MTT success needs Message "SUCCESS" in any letter case or Code 0, plus a
                    // non-empty lookupCode.
                    if (resultOutputCreate.IsNotNull()
                    && (resultOutputCreate.Message.ToUpper() == "SUCCESS"
                    || resultOutputCreate.Code == 0)
                    && resultOutputCreate.Data.IsNotNull()
                    && resultOutputCreate.Data.lookupCode.IsNotEmpty())
                    {
                        resultOutputCreate.Data.invoiceTypeCode = ((InvoiceVatMTT)invoiceVat).invoice.invoiceTypeCode;
                        api.Result = resultOutputCreate.ToJsonNewtonSerialize();
                        // For MTT the lookup field holds lookupCode while idErpVat holds
                        // requestId, unlike Portal where both hold IdErp.
                        api.ResultInvoice = new ResultInvoice
                        {
                            khct_hddt = ((InvoiceVatMTT)invoiceVat).invoice.templateNo,
                            matracuuhoadon_hddt = resultOutputCreate.Data.lookupCode,
                            quyen_hddt = ((InvoiceVatMTT)invoiceVat).invoice.serialNo,
                            sobl_hddt = resultOutputCreate.Data.invoiceNumber.toInt64().toVString().PadLeft(7, '0'),
                            idErpVat = resultOutputCreate.Data.requestId,
                        };
                    }
                }
            }
            // Status is derived only from whether a ResultInvoice was built, so a 200 reply
            // without the expected fields still counts as a failure.
            if (api.ResultInvoice.IsNotNull())
            {
                api.Status = true;
            }
            else
            {
                api.Status = false;
                api.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + api.Result);
            }
            return api;

        }



        /// <summary>
        /// create and download pdf
        /// </summary>
        public PortalApi CreateInvAndDownloadInv(object invoiceVat)
        {
            var api = new PortalApi(this, new StackFrame().GetMethod(), invoiceVat);
            try
            {
                if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.Portal)
                {
                    InvoiceVat itemInvoice = (InvoiceVat)invoiceVat;
                    List<InvoiceVat> listInvoiceVat = new List<InvoiceVat>() { itemInvoice };
                    string x = invoiceVat.ToJsonNewtonSerialize();
                    HttpContent content = new StringContent(x, Encoding.UTF8, "application/json");
                    // Unlike CreateInv there is no create-and-sign choice here; the TT78 query is
                    // still appended.
                    api.HttpResponseMessage = CreateHttpClient().PostAsync("/api/" + itemInvoice.invoiceTypeCode + "/create-and-unofficial" + createQueryTT78(itemInvoice), content).Result;
                }
                else
                {
                    InvoiceVatMTT itemInvoice = (InvoiceVatMTT)invoiceVat;
                    List<InvoiceVatMTT> listInvoiceVat = new List<InvoiceVatMTT>() { itemInvoice };
                    string x = invoiceVat.ToJsonNewtonSerialize();

                    //chuyển field invoiceDetail thành field products
                    if (x.IsNotEmpty())
                        x = ConvertinvoiceDetailsToProducts(x);

                    HttpContent content = new StringContent(x, Encoding.UTF8, "application/json");
                    string typecreate = (V_VATLoaiHDLap == Entity.HosFees.Hddt.V_VATLoaiHDLap.Anini) ? "sale" : "vat";

                    api.HttpResponseMessage = CreateHttpClient().PostAsync("/api/v6/pos/"+ typecreate + "/original", content).Result;
                }

                // Same session handling as CreateInv: a 401 or an empty body clears the token
                // caches and sets IsRunAgain.
                if (api.HttpResponseMessage.StatusCode == HttpStatusCode.Unauthorized)
                {
                    SetNullfTokenResult();
                    api.Result = "";
                    api.IsRunAgain = true;
                    return api;
                }
                Task<string> aa = api.HttpResponseMessage.Content.ReadAsStringAsync();
                if (api.HttpResponseMessage.Content.ReadAsStringAsync().Result.IsEmpty())
                {
                    SetNullfTokenResult();
                    api.Result = "";
                    api.IsRunAgain = true;
                    return api;
                }

            }
            catch (Exception ex)
            {
                api.AddException(ex);
            }
            if (api.HttpResponseMessage.IsNotNull() && api.HttpResponseMessage.IsSuccessStatusCode
                && api.HttpResponseMessage.StatusCode == System.Net.HttpStatusCode.OK)
            {
                api.Result = api.HttpResponseMessage.Content.ReadAsStringAsync().Result;


                
                ResultOutputCreate resultOutputCreate = null;
                #region hanlde resultJson portal vat loi Cannot deserialize the current JSON array  ngay 22022024
                try
                {
                    resultOutputCreate = handleResultCreateInv(api.Result);
                }
                catch (Exception ex)
                {
                    Console.Error.Write(ex);
                    api.AddDescriptionException("LỖI NHẬN DỮ LIỆU TRẢ VỀ: " + api.Result);
                }
                #endregion
                if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.Portal)
                {
                    if (resultOutputCreate.IsNotNull()
                    && (resultOutputCreate.Succeeded.toBool()
                    //code  =  15009  Văn bản yêu cầu bạn liệt kê danh sách các sản phẩm, dịch vụ được kê khai trên hóa đơn tại mục “Hàng hóa, dịch vụ” nhưng nội dung cấu hình message trả về đang trống, vui lòng liên hệ người quản trị hệ thống để được hỗ trợ.
                    || resultOutputCreate.Code.toDouble() == 15009)
                    && resultOutputCreate.Data.IsNotNull()
                    && resultOutputCreate.Data.IdErp.IsNotEmpty())
                    {
                        resultOutputCreate.Data.invoiceTypeCode = ((InvoiceVat)invoiceVat).invoiceTypeCode;
                        api.ResultInvoice = new ResultInvoice
                        {
                            khct_hddt = ((InvoiceVat)invoiceVat).templateNo,
                            matracuuhoadon_hddt = resultOutputCreate.Data.IdErp,
                            quyen_hddt = ((InvoiceVat)invoiceVat).serialNo,
                            sobl_hddt = resultOutputCreate.Data.InvoiceNo.toInt64().toVString().PadLeft(7, '0'),
                            idErpVat = resultOutputCreate.Data.IdErp,
                        };
                        if (resultOutputCreate.Data.fileUnOfficial.IsNotEmpty())
                        {
                            api.ResultInvoice.filebytespdf = resultOutputCreate.Data.fileUnOfficial;
                            resultOutputCreate.Data.fileUnOfficial = "";
                        }
                    }
                }
                if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.MTT)
                {
                    if (resultOutputCreate.IsNotNull()
                    && (resultOutputCreate.Message.ToUpper() == "SUCCESS"
                    || resultOutputCreate.Code == 0)
                    && resultOutputCreate.Data.IsNotNull()
                    && resultOutputCreate.Data.lookupCode.IsNotEmpty())
                    {
                        resultOutputCreate.Data.invoiceTypeCode = ((InvoiceVatMTT)invoiceVat).invoice.invoiceTypeCode;
                        api.Result = resultOutputCreate.ToJsonNewtonSerialize();
                        api.ResultInvoice = new ResultInvoice
                        {
                            khct_hddt = ((InvoiceVatMTT)invoiceVat).invoice.templateNo,
                            matracuuhoadon_hddt = resultOutputCreate.Data.lookupCode,
                            quyen_hddt = ((InvoiceVatMTT)invoiceVat).invoice.serialNo,
                            sobl_hddt = resultOutputCreate.Data.invoiceNumber.toInt64().toVString().PadLeft(7, '0'),
                            idErpVat = resultOutputCreate.Data.requestId,
                        };
                        // Passes empty idErp and invoiceTypeCode because the MTT branch of
                        // DownloadInv only uses taxCode, invoice date and requestId from the
                        // submitted invoice. A failed download leaves filebytespdf unset but does
                        // not undo the successful creation.
                        var linkDownloadPdf = DownloadInv("", "", ((InvoiceVatMTT)invoiceVat).taxCode, ((InvoiceVatMTT)invoiceVat).invoice.invoiceCreatedDate, ((InvoiceVatMTT)invoiceVat).invoice.requestId);
                        if (linkDownloadPdf.Status && !string.IsNullOrEmpty(linkDownloadPdf.Result))
                            api.ResultInvoice.filebytespdf = linkDownloadPdf.Result;
                        resultOutputCreate.Data.fileUnOfficial = "";
                    }
                }
                
                // Runs after every 200 reply, so api.Result becomes the re-serialized reply
                // instead of the raw body even when no ResultInvoice was built.
                api.Result = resultOutputCreate.ToJsonNewtonSerialize();
            }
            if (api.ResultInvoice.IsNotNull())
            {
                api.Status = true;
            }
            else
            {
                api.Status = false;
                api.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + api.Result);
            }
            return api;
        }




        /// <summary>
        /// approve and sign
        /// </summary>
        private PortalApi ApproveAndSignInv(string id, string invoiceTypeCode)
        {
            var api = new PortalApi(this, new StackFrame().GetMethod(), id);
            try
            {
                if (v_GetTokenVat == v_GetTokenVat.Apdung)
                    GetToken();
                if (TokenResult.IsNull())
                {
                    api.AddException(new Exception(MESSToken));
                    return api;
                }


                String contentType = "application/x-www-form-urlencoded";
                String postData = "";
                postData += String.Format("id={0}", id);
                HttpContent content = new StringContent(postData, Encoding.UTF8, contentType);

                var vat = DateTime.Now;


                HttpClient client = CreateHttpClient();
                // Uri.ToString() of a host-only base address ends in "/", which is why "api/" is
                // appended without a leading slash.
                string url = client.BaseAddress?.ToString() + "api/" + invoiceTypeCode + "/approve-and-sign/" + id;
                HttpRequestMessage message = new HttpRequestMessage(new HttpMethod("PATCH"), url);
                api.HttpResponseMessage = client.SendAsync(message).Result;
            }
            catch (Exception ex)
            {
                api.AddException(ex);
            }
            if (api.HttpResponseMessage.IsNotNull() && api.HttpResponseMessage.IsSuccessStatusCode
                && api.HttpResponseMessage.StatusCode == HttpStatusCode.OK)
            {
                api.Result = api.HttpResponseMessage.Content.ReadAsStringAsync().Result;
                ResultOutputDelete aa = null;
                // Parse errors are swallowed, leaving Status false and the raw body in Result for
                // the description below.
                try
                {
                    aa = api.Result.ToJsonNewtonDeSerialize<ResultOutputDelete>();
                    if (aa.IsNotNull() && aa.succeeded)
                        api.Status = true;
                }
                catch
                { }
            }
            if (!api.Status)
                api.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + api.Result);
            return api;
        }

        /// <summary>
        /// delete
        /// </summary>
        public PortalApi DeleteInv(string idErp, ReasonDeleteInvoice reasonDeleteInvoice, string invoiceTypeCode)
        {
            var api = new PortalApi(this, new StackFrame().GetMethod(), idErp, reasonDeleteInvoice);
            try
            {
                if (v_GetTokenVat == v_GetTokenVat.Apdung)
                    GetToken();
                if (TokenResult.IsNull())
                {
                    api.AddException(new Exception(MESSToken));
                    return api;
                }
                HttpContent content = new StringContent(reasonDeleteInvoice.ToJsonNewtonSerialize(), Encoding.UTF8, "application/json");

                api.HttpResponseMessage = CreateHttpClient().PostAsync("/api/" + invoiceTypeCode + "/delete/" + idErp, content).Result;
            }
            catch (Exception ex)
            {
                api.AddException(ex);
            }
            if (api.HttpResponseMessage.IsNotNull() && api.HttpResponseMessage.IsSuccessStatusCode
                && api.HttpResponseMessage.StatusCode == System.Net.HttpStatusCode.OK)
            {
                api.Result = api.HttpResponseMessage.Content.ReadAsStringAsync().Result;
                ResultOutputDelete temp = null;
                try
                {
                    temp = api.Result.ToJsonNewtonDeSerialize<ResultOutputDelete>();
                    if (temp.IsNotNull() && temp.succeeded)
                        api.Status = true;

                }
                catch { }
            }

            if (!api.Status)
                api.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + api.Result);
            return api;
        }

        /// <summary>
        /// Fetches an invoice file and returns its content in api.Result. Portal uses idErp and
        /// invoiceTypeCode; MTT uses only taxcode, invoiceDate and requestId. On failure Result
        /// keeps whatever was read, and a description is added.
        /// </summary>
        public PortalApi DownloadInv(string idErp, string invoiceTypeCode, string taxcode, string invoiceDate, string requestId)
        {
            var api = new PortalApi(this, new StackFrame().GetMethod(), idErp);
            try
            {
                if (v_GetTokenVat == v_GetTokenVat.Apdung)
                    GetToken();
                if (TokenResult.IsNull())
                {
                    api.AddException(new Exception(MESSToken));
                    return api;
                }
                if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.Portal)
                {
                    String patternIds = String.Format("[\"{0}\"]", idErp);
                    var content = new StringContent(patternIds, Encoding.UTF8, "application/json");
                    var client = CreateHttpClient();
                    // Without TT78 the id goes in an Ids query of a GET; with TT78 it is a path
                    // segment of a POST with no body.
                    if (v_VATApDungTT78 != Entity.HosFees.Hddt.V_VATApDungTT78.Apdung)
                    {
                        api.HttpResponseMessage = client.GetAsync("/api/" + invoiceTypeCode + "/unofficial?Ids=" + idErp).Result;
                    }
                    else
                    {
                        api.HttpResponseMessage = client.PostAsync("/api/" + invoiceTypeCode + "/unofficial/" + idErp, null).Result;
                    }
                }
                if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.MTT)
                {
                    var client = CreateHttpClient();
                    // MTT reads the PDF by query string; the values are appended unescaped.
                    api.HttpResponseMessage = client.GetAsync("/api/v6/invoices/pdf" + "?taxCode=" + taxcode + "&invoiceDate=" + invoiceDate + "&requestId=" + requestId).Result;
                }

            }
            catch (Exception ex)
            {
                api.AddException(ex);
            }
            if (api.HttpResponseMessage.IsNotNull() && api.HttpResponseMessage.IsSuccessStatusCode
                && api.HttpResponseMessage.StatusCode == System.Net.HttpStatusCode.OK)
            {
                api.Result = api.HttpResponseMessage.Content.ReadAsStringAsync().Result;
                try
                {
                    if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.Portal)
                    {
                        ResultOutputDownload temp = null;

                        temp = api.Result.ToJsonNewtonDeSerialize<ResultOutputDownload>();
                        if (temp.IsNotNull() && temp.Succeeded)
                        {
                            // Portal replies carry the file in Data.DataDownload and MTT replies
                            // directly in Data; only these replace the raw body.
                            api.Result = temp.Data.DataDownload;
                            api.Status = true;
                        }
                    }
                    else
                    {
                        ResultOutputDownloadMTT temp = null;

                        temp = api.Result.ToJsonNewtonDeSerialize<ResultOutputDownloadMTT>();
                        if (temp.IsNotNull() && temp.Message.ToUpper() == "SUCCESS")
                        {
                            api.Result = temp.Data;
                            api.Status = true;
                        }
                    }
                }
                catch { }
            }

            if (!api.Status)
                api.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + api.Result);
            return api;

        }

        /// <summary>
        /// Downloads the representation PDF and returns it in api.Result. GetTokenUsernameLv acts
        /// only as a gate: if the per-user login fails nothing is sent, but the header itself is
        /// built from TokenResult inside CreateHttpClientDownloadInvRepresentationPdf.
        /// </summary>
        public PortalApi DownloadInvRepresentationPdf(string id, string erpId, string taxcode, string invoiceDate, string requestId)
        {
            var api = new PortalApi(this, new StackFrame().GetMethod(), id);
            try
            {
                TokenResult tokenResult = GetTokenUsernameLv();
                if (tokenResult.IsNull())
                {
                    api.AddException(new Exception(MESSToken));
                    return api;
                }
                // This client is replaced in both branches below, and stays unused when the mode
                // is neither Portal nor MTT.
                var client = new HttpClient();

                if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.Portal)
                {
                    // The id is sent as a one-element JSON array, e.g. id "7" gives ["7"].
                    String patternIds = String.Format("[\"{0}\"]", id);
                    var content = new StringContent(patternIds, Encoding.UTF8, "application/json");
                    // Both branches send the same request; the per-user difference lies only in
                    // the login done by GetTokenUsernameLv.
                    if (UsernameLv.IsNotEmpty())
                    {
                        // With TT78, erpId is appended to the configured URL as the last path
                        // segment; without it the configured URL is used as is.
                        if (v_VATApDungTT78 == Entity.HosFees.Hddt.V_VATApDungTT78.Apdung)
                        {
                            client = CreateHttpClientDownloadInvRepresentationPdf(tokenBearer: "", erpId: erpId);
                        }
                        else
                        {
                            client = CreateHttpClientDownloadInvRepresentationPdf(tokenBearer: "");
                        }
                        api.HttpResponseMessage = client.PostAsync("", content).Result;
                    }
                    else
                    {
                        if (v_VATApDungTT78 == Entity.HosFees.Hddt.V_VATApDungTT78.Apdung)
                        {
                            client = CreateHttpClientDownloadInvRepresentationPdf(tokenBearer: "", erpId: erpId);
                        }
                        else
                        {
                            client = CreateHttpClientDownloadInvRepresentationPdf(tokenBearer: "");
                        }
                        api.HttpResponseMessage = client.PostAsync("", content).Result;
                    }
                }
                if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.MTT)
                {
                    // MTT carries taxcode, invoiceDate and requestId in the base address query, so
                    // the GET goes to "".
                    client = CreateHttpClientDownloadInvRepresentationPdf(taxcode: taxcode, invoiceDate: invoiceDate, requestId: requestId);
                    api.HttpResponseMessage = client.GetAsync("").Result;
                }
            }
            catch (Exception ex)
            {
                api.AddException(ex);
            }
            if (api.HttpResponseMessage.IsNotNull() && api.HttpResponseMessage.IsSuccessStatusCode
                && api.HttpResponseMessage.StatusCode == System.Net.HttpStatusCode.OK)
            {
                api.Result = api.HttpResponseMessage.Content.ReadAsStringAsync().Result;
                try
                {
                    if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.Portal)
                    {
                        ResultOutputDownload temp = null;

                        temp = api.Result.ToJsonNewtonDeSerialize<ResultOutputDownload>();
                        if (temp.IsNotNull() && temp.Succeeded)
                        {
                            // Portal replies carry the file in Data.base64 here, not in
                            // Data.DataDownload as in DownloadInv.
                            api.Result = temp.Data.base64;
                            api.Status = true;
                        }
                    }
                    if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.MTT)
                    {
                        ResultOutputDownloadMTT temp = null;

                        temp = api.Result.ToJsonNewtonDeSerialize<ResultOutputDownloadMTT>();
                        if (temp.IsNotNull() && temp.Message.ToUpper() == "SUCCESS")
                        {
                            api.Result = temp.Data;
                            api.Status = true;
                        }
                    }
                }
                catch { }
            }

            if (!api.Status)
                api.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + api.Result);
            return api;
        }


        /// <summary>
        /// replace
        /// </summary>
        public PortalApi ReplaceInv(object invoiceVat)
        {
            var api = new PortalApi(this, new StackFrame().GetMethod(), invoiceVat);
            try
            {
                if (v_GetTokenVat == v_GetTokenVat.Apdung)
                {
                    var aaa = GetToken();
                }
                if (TokenResult.IsNull())
                {
                    api.AddException(new System.Exception(MESSToken));
                    return api;
                }

                if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.Portal)
                {
                    InvoiceVat itemInvoice = (InvoiceVat)invoiceVat;
                    List<InvoiceVat> listInvoiceVat = new List<InvoiceVat>() { itemInvoice };
                    string x = invoiceVat.ToJsonNewtonSerialize();
                    HttpContent content = new StringContent(x, Encoding.UTF8, "application/json");
                    api.HttpResponseMessage = CreateHttpClient().PostAsync("/api/" + itemInvoice.invoiceTypeCode + "/replace", content).Result;
                }
                else
                {
                    InvoiceVatMTT itemInvoice = (InvoiceVatMTT)invoiceVat;
                    List<InvoiceVatMTT> listInvoiceVat = new List<InvoiceVatMTT>() { itemInvoice };
                    string x = itemInvoice.ToJsonNewtonSerialize();

                    //chuyển field invoiceDetail thành field products
                    if (x.IsNotEmpty())
                        x = ConvertinvoiceDetailsToProducts(x);

                    HttpContent content = new StringContent(x, Encoding.UTF8, "application/json");

                    string typecreate = (V_VATLoaiHDLap == Entity.HosFees.Hddt.V_VATLoaiHDLap.Anini) ? "sale" : "vat";

                    api.HttpResponseMessage = CreateHttpClient().PostAsync("/api/v6/pos/"+typecreate+"/replacement", content).Result;
                }

                // Same session handling as CreateInv: a 401 or an empty body clears both token
                // caches and sets IsRunAgain.
                if (api.HttpResponseMessage.StatusCode == HttpStatusCode.Unauthorized)
                {
                    this.SetNullfTokenResult();
                    api.Result = "";
                    api.IsRunAgain = true;
                    return api;
                }
                Task<string> aa = api.HttpResponseMessage.Content.ReadAsStringAsync();
                if (api.HttpResponseMessage.Content.ReadAsStringAsync().Result.IsEmpty())
                {
                    this.SetNullfTokenResult();
                    api.Result = "";
                    api.IsRunAgain = true;
                    return api;
                }
            }
            catch (System.Exception ex)
            {
                api.AddException(ex);
            }
            if (api.HttpResponseMessage.IsNotNull() && api.HttpResponseMessage.IsSuccessStatusCode
             && api.HttpResponseMessage.StatusCode == System.Net.HttpStatusCode.OK)
            {
                api.Result = api.HttpResponseMessage.Content.ReadAsStringAsync().Result;


                #region tạo hoálỗi portal vat ngày 22022024
                
                ResultOutputCreate resultOutputCreate = null;
                #region hanlde resultJson portal vat loi Cannot deserialize the current JSON array  ngay 22022024
                try
                {
                    // Same parse handling as CreateInv: a "data" array is reduced to its first
                    // element, and any other failure adds a description and leaves
                    // resultOutputCreate null.
                    resultOutputCreate = handleResultCreateInv(api.Result);
                }
                catch (Exception ex)
                {
                    Console.Error.Write(ex);
                    api.AddDescriptionException("LỖI NHẬN DỮ LIỆU TRẢ VỀ: " + api.Result);
                }
                #endregion

                #endregion

                if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.Portal)
                {
                    // Same Portal success rule as CreateInv: Succeeded or Code 15009, plus a
                    // non-empty IdErp.
                    if (resultOutputCreate.IsNotNull()
                    && (resultOutputCreate.Succeeded.toBool()
                    //code  =  15009  Văn bản yêu cầu bạn liệt kê danh sách các sản phẩm, dịch vụ được kê khai trên hóa đơn tại mục “Hàng hóa, dịch vụ” nhưng nội dung cấu hình message trả về đang trống, vui lòng liên hệ người quản trị hệ thống để được hỗ trợ.
                    || resultOutputCreate.Code == 15009)
                    && resultOutputCreate.Data.IsNotNull()
                    && resultOutputCreate.Data.IdErp.IsNotEmpty())
                    {
                        resultOutputCreate.Data.invoiceTypeCode = ((InvoiceVat)invoiceVat).invoiceTypeCode;
                        api.Result = resultOutputCreate.ToJsonNewtonSerialize();
                        api.ResultInvoice = new ResultInvoice
                        {
                            khct_hddt = ((InvoiceVat)invoiceVat).templateNo,
                            matracuuhoadon_hddt = resultOutputCreate.Data.IdErp,
                            quyen_hddt = ((InvoiceVat)invoiceVat).serialNo,
                            sobl_hddt = resultOutputCreate.Data.InvoiceNo.toInt64().toVString().PadLeft(7, '0'),
                            idErpVat = resultOutputCreate.Data.IdErp,
                        };
                    }
                }
                if (V_VATImportAndPublishInv == Entity.HosFees.Hddt.V_VATImportAndPublishInv.MTT)
                {
                    // Same MTT success rule as CreateInv: Message "SUCCESS" or Code 0, plus a
                    // non-empty lookupCode.
                    if (resultOutputCreate.IsNotNull()
                    && (resultOutputCreate.Message.ToUpper() == "SUCCESS"
                    || resultOutputCreate.Code == 0)
                    && resultOutputCreate.Data.IsNotNull()
                    && resultOutputCreate.Data.lookupCode.IsNotEmpty())
                    {
                        resultOutputCreate.Data.invoiceTypeCode = ((InvoiceVatMTT)invoiceVat).invoice.invoiceTypeCode;
                        api.Result = resultOutputCreate.ToJsonNewtonSerialize();
                        api.ResultInvoice = new ResultInvoice
                        {
                            khct_hddt = ((InvoiceVatMTT)invoiceVat).invoice.templateNo,
                            matracuuhoadon_hddt = resultOutputCreate.Data.lookupCode,
                            quyen_hddt = ((InvoiceVatMTT)invoiceVat).invoice.serialNo,
                            sobl_hddt = resultOutputCreate.Data.invoiceNumber.toInt64().toVString().PadLeft(7, '0'),
                            idErpVat = resultOutputCreate.Data.requestId,
                        };
                    }
                }
            }
            if (api.ResultInvoice.IsNotNull())
            {
                api.Status = true;
            }
            else
            {
                api.Status = false;
                api.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + api.Result);
            }
            return api;

        }



        /// <summary>
        /// chuyển field invoiceDetail thành field products
        /// </summary>
        private String ConvertinvoiceDetailsToProducts(string JsonInput)
        {
            // Renames the "invoiceDetails" property of the top-level "invoice" object to
            // "products" and returns compact JSON, e.g. {"invoice":{"invoiceDetails":[...]}}
            // becomes {"invoice":{"products":[...]}}. Input without an "invoice" object or without
            // invoiceDetails is only reformatted, and malformed JSON throws from JObject.Parse
            // into the callers' catch.
            string jsonString = "";
            // -- newtonsoft
            jsonString = JsonInput.ToString();

            JObject json = JObject.Parse(jsonString);
            // Convert the "invoiceDetails" array to "products"
            JObject invoice = json["invoice"] as JObject;
            if (invoice != null && invoice["invoiceDetails"] != null)
            {
                // The new property is added at the end of the invoice object before the old one is
                // removed, so products ends up last in the output.
                invoice["products"] = invoice["invoiceDetails"];
                invoice.Remove("invoiceDetails");
            }
            return json.ToString(Newtonsoft.Json.Formatting.None);
        }

        #endregion

    }


}
