/*
 * Wraps an electronic VAT invoice portal's REST API for one login: it logs in for a bearer token,
 * then creates, updates, deletes, approves-and-signs and downloads invoices over HttpClient with
 * JSON or form bodies. The token is held in fTokenResult and fetched lazily through the
 * TokenResult property; when V_GetToken is v_GetTokenVat.nomal, most operations fetch a fresh
 * token first, otherwise one token is reused for the object's lifetime. Every request except
 * UpdateInv is timed and written as a historyweb row through OverData, which the constructor
 * prepares. Failures, whether from the portal or from logging, are passed through LogException and
 * thrown rather than returned.
 */
using Newtonsoft.Json.Linq;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal;
using PELBETOR.SQLPg;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace PELBETOR.Adapter.HosFees.Hddt.NorviRa
{
    /// <summary>
    /// Each instance binds one portal address, one account and one ELogin; the constructor is the
    /// only place that sets up the history database, so it must run before any request.
    /// </summary>
    public class APortal
    {
        public string Username { set; get; } = "";
        public string Password { set; get; } = "";
        public string Urlportal { set; get; } = "";
        /// <summary>
        /// Chooses the token policy: with nomal, CreateInv, DeleteInv, both approve methods and
        /// DownloadInv call GetToken before every request; with the default once, the cached token
        /// is reused. UpdateInv never refreshes, whatever the setting.
        /// </summary>
        public v_GetTokenVat V_GetToken = v_GetTokenVat.once;
        /// <summary>
        /// Built anew on every read from the current credentials, so changing the copy returned
        /// here never touches Username or Password.
        /// </summary>
        public LoginModel LoginModel
        {
            get
            {
                return new LoginModel() { UserName = Username, Password = Password, domainName = Urlportal.replaceForce("https://", "").trimEndForce("/") };
            }
        }

        /// <summary>
        /// Used only by DeleteInv, which reads taikhoanlv and may fill in hotenlv; it must not be
        /// null when DeleteInv runs.
        /// </summary>
        public ELogin Login = null;
        /// <summary>
        /// Lazy accessor: while fTokenResult is null, every read calls GetToken again. A failed
        /// login, which returns null, is therefore never cached, and the next access tries to log
        /// in again.
        /// </summary>
        public TokenResult TokenResult
        {
            get
            {
                if (fTokenResult.IsNull())
                {
                    fTokenResult = this.GetToken();
                }
                return fTokenResult;
            }
        }
        TokenResult fTokenResult = null;
        /// <summary>
        /// Message thrown whenever no token could be obtained before a request.
        /// </summary>
        string MESSToken = "Không thể lấy phiên làm việc với Cổng HĐĐT (VAT).";
        /// <summary>
        /// Connection used both for DATESYS, the record date sent on delete, and for inserting
        /// history rows.
        /// </summary>
        public PELBETOR.ClsPostgres.CmdPgSQLOver OverData = PELBETOR.ClsPostgres.CmdOver.hddtvat;
        public APortal(ELogin login, string userName, string passWord, string urlPortal)
        {
            this.Username = userName;
            this.Password = passWord;
            this.Urlportal = urlPortal;
            this.Login = login;
            OverData.createForceDatabase();//tạo mới db nếu chưa có
            // Passes the historyweb type to check right after the database exists, so that
            // CreateHistoryWeb's inserts have a target before any request is made.
            OverData.check(typeof(historyweb));
        }

        /// <summary>
        /// Writes one audit row per portal call. inputs and outputs are the request and response
        /// bodies as strings, method names the caller, and argParaValue carries the caller's
        /// arguments. Any error here is rethrown, so a failed insert fails the surrounding
        /// operation even after the portal has already acted.
        /// </summary>
        void CreateHistoryWeb(string inputs, string outputs, MethodBase method, DateTime dateStart, DateTime dateEnd, params object[] argParaValue)
        {
            try
            {
                // The row is built with the database's current date, then the client-side start
                // and end times measured around the HTTP call are set separately.
                historyweb his = new historyweb(OverData.DATESYS, inputs, outputs, method, argParaValue);
                his.datestart = dateStart;
                his.dateend = dateEnd;
                // The INSERT covers every field of the historyweb object and runs with no
                // parameters.
                this.OverData.ExecuteSQL(PELBETOR.SQLPg.GenerateInsert.CreateSQLInsertAllFields(his), null);
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Posts the login JSON to /login and deserializes the response as a TokenResult. A
        /// non-success status gives null, with no history row and no exception. Only transport,
        /// logging or deserialization errors throw.
        /// </summary>
        private TokenResult GetToken()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // SecurityProtocol is a process-wide setting; it is set here before the
                    // request, and every other method sets it again before sending.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                    client.BaseAddress = new Uri(this.Urlportal);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    var dataPost = this.LoginModel.ToJsonNewtonSerialize();

                    var content = new StringContent(dataPost, Encoding.UTF8, "application/json");
                    //lịch sử
                    DateTime dateStart = DateTime.Now;
                    // .Result blocks the calling thread until the response arrives.
                    var responKQ = client.PostAsync("/login", content).Result;
                    if (responKQ.IsSuccessStatusCode)
                    {
                        var responseContent = responKQ.Content.ReadAsStringAsync().Result;
                        DateTime dateEnd = DateTime.Now;
                        //lịch sử
                        var loginHistory = this.LoginModel;
                        loginHistory.Password = "***";
                        // Passing null as the params argument gives the history row a null
                        // argument array rather than an empty one.
                        CreateHistoryWeb(loginHistory.ToJsonNewtonSerialize(), responseContent, new StackFrame().GetMethod(), dateStart, dateEnd, null);
                        var result = responseContent.ToJsonNewtonDeSerialize<TokenResult>();

                        return result;
                    }
                    else
                    {
                        // Returning null lets callers and the TokenResult getter treat a rejected
                        // login as "no token" and throw MESSToken.
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Sends one invoice to the batch-create endpoint. It returns the parsed result only when
        /// Succeeded converts to true; otherwise it throws with the raw response body as the
        /// message.
        /// </summary>
        public ResultOutputCreate CreateInv(InvoiceVat model)
        {
            try
            {
                // In nomal mode, if this fresh login returns null, the TokenResult read on the
                // next line runs GetToken once more before giving up.
                if (V_GetToken == v_GetTokenVat.nomal) fTokenResult = this.GetToken();
                if (this.TokenResult.IsNull())
                {
                    throw new Exception(MESSToken);
                }

                if (this.TokenResult.IsNotNull())
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                    using (var client = new HttpClient())
                    {
                        client.BaseAddress = new Uri(this.Urlportal);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        // The bearer token is read from TokenResult.data.token, so a successful
                        // login whose data is null fails here with an exception.
                        client.DefaultRequestHeaders.Add("Authorization", "Bearer " + this.TokenResult.data.token);
                        //dung khi gui thuc te
                        List<InvoiceVat> list = new List<InvoiceVat>();
                        // The endpoint takes an array, so the single invoice is wrapped: one
                        // InvoiceVat serializes as a JSON array with one object.
                        list.Add(model);
                        var datapost = list.ToJsonNewtonSerialize();
                        var content = new StringContent(datapost, Encoding.UTF8, "application/json");
                        DateTime dateStart = DateTime.Now;
                        var responKQ = client.PostAsync("/api/invoices/create-batch", content).Result;
                        // The body is read and logged whatever the HTTP status; success is judged
                        // only from the parsed Succeeded flag below.
                        var responseContent = responKQ.Content.ReadAsStringAsync().Result;
                        DateTime dateEnd = DateTime.Now;
                        CreateHistoryWeb(datapost, responseContent, new StackFrame().GetMethod(), dateStart, dateEnd, model);
                        ResultOutputCreate resultOutputCreate = null;
                        try
                        {
                            resultOutputCreate = responseContent.ToJsonNewtonDeSerialize<ResultOutputCreate>();
                        }
                        catch (Exception exDe)
                        {
                            // Wraps a body that is not valid ResultOutputCreate JSON, such as an
                            // HTML error page, with the body text in the message and the parse
                            // error as inner exception.
                            throw new Exception("Không thể tạo đối tượng ResultOutputCreate. {0}".toVFormat(responseContent), exDe); 
                        }
                        // Succeeded goes through toBool rather than being used directly, unlike
                        // the succeeded flags of the delete and approve results.
                        if (resultOutputCreate.IsNotNull() && resultOutputCreate.Succeeded.toBool())
                        {
                            return resultOutputCreate;
                        }
                        else
                        {
                            // A parsed result with Succeeded false, or a null parse, surfaces the
                            // portal's raw response as the exception message.
                            throw new Exception(responseContent);
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        //bien ban dieu chinh tang hoac thay the bien ban dieu chinh giam
        public ResultApiViewModel UpdateInv(string id, UpdateInvoiceApiViewModel model)
        {
            try
            {
                // Uses whatever token is cached, or logs in once if none is cached; V_GetToken is
                // not consulted here.
                if (this.TokenResult.IsNull())
                {
                    throw new Exception(MESSToken);
                }

                if (this.TokenResult.IsNotNull())
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                    using (var client = new HttpClient())
                    {
                        client.BaseAddress = new Uri(this.Urlportal);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        client.DefaultRequestHeaders.Add("Authorization", "Bearer " + this.TokenResult.data.token);
                        var content = new StringContent(model.ToJsonNewtonSerialize(), Encoding.UTF8, "application/json");
                        // The id goes into the query string and the model as a JSON body sent by
                        // PUT. The response is parsed and returned as is, with no status or
                        // success check and no history row.
                        var resp = client.PutAsync("/api/invoice-api/update?id=" + id, content).Result;
                        var respContenString = resp.Content.ReadAsStringAsync().Result;
                        ResultApiViewModel model1 = respContenString.ToJsonNewtonDeSerialize<ResultApiViewModel>();
                        return model1;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Deletes an invoice by id, sending a reason record built from the logged-in staff
        /// account; returns the parsed result when succeeded is true, otherwise throws with the
        /// response body.
        /// </summary>
        public ResultOutputDelete DeleteInv(string id)
        {
            try
            {
                if (V_GetToken == v_GetTokenVat.nomal) fTokenResult = this.GetToken();
                if (this.TokenResult.IsNull())
                {
                    throw new Exception(MESSToken);
                }

                if (this.TokenResult.IsNotNull())
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                    using (var client = new HttpClient())
                    {
                        client.BaseAddress = new Uri(this.Urlportal);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        // The staff display name is looked up once and stored back into Login, so
                        // later deletes on the same ELogin skip the query. The account is matched
                        // case-insensitively through UPPER on both sides.
                        if (Login.hotenlv.IsEmpty())
                            Login.hotenlv = PELBETOR.ClsPostgres.CmdPgSQL.GetString("SELECT holot||' '||ten FROM current.dmnhanvien WHERE UPPER(taikhoan)=UPPER({0})".toVFormat(Login.taikhoanlv.toPgVAR()));
                        var model = new ReasonDeleteInvoice();
                        model.fileNameOfRecord = "DELETE_INVOICE";
                        model.fileOfRecord = "";
                        // Reason is the account and display name joined by a dot: account u01 with
                        // name "A B" gives "u01.A B".
                        model.reason = "{0}.{1}".toVFormat(Login.taikhoanlv, Login.hotenlv);
                        // The record date comes from the database clock, not the local machine,
                        // formatted as yyyy-MM-dd.
                        model.recordDate = OverData.DATESYS.toStringChuan("yyyy-MM-dd");
                        model.recordNo = "DELETE_INVOICE";

                        var datapost = model.ToJsonNewtonSerialize();
                        var content = new StringContent(datapost, Encoding.UTF8, "application/json");
                        client.DefaultRequestHeaders.Add("Authorization", "Bearer " + this.TokenResult.data.token);
                        DateTime dateStart = DateTime.Now;
                        // This path has no leading slash, so by Uri resolution it keeps any path
                        // in Urlportal only when Urlportal ends with "/"; the leading-slash paths
                        // used elsewhere replace the base path entirely.
                        var resp = client.PostAsync("api/invoices/delete/{0}".toVFormat(id), content).Result;
                        var respContenString = resp.Content.ReadAsStringAsync().Result;
                        DateTime dateEnd = DateTime.Now;
                        // The invoice id is stored as the argument so the history row can be
                        // traced back to the deleted invoice.
                        CreateHistoryWeb(datapost, respContenString, new StackFrame().GetMethod(), dateStart, dateEnd, id);
                        ResultOutputDelete resultOutputDelete = null;
                        try
                        {
                            resultOutputDelete = respContenString.ToJsonNewtonDeSerialize<ResultOutputDelete>();
                        }
                        catch (Exception exDe)
                        {
                            throw new Exception("Không thể khởi tạo đối tượng ResultOutputDelete.{0}".toVFormat(respContenString), exDe);
                        }
                        if (resultOutputDelete.IsNotNull() && resultOutputDelete.succeeded)
                        {
                            return resultOutputDelete;
                        }
                        else
                        {
                            throw new Exception(respContenString);
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Asks the portal to approve and sign one invoice and waits for the reply; the result
        /// reuses the ResultOutputDelete shape and the same success rule as DeleteInv.
        /// </summary>
        public ResultOutputDelete ApproveAndSignInv(string id)
        {
            try
            {
                if (V_GetToken == v_GetTokenVat.nomal) fTokenResult = this.GetToken();
                if (this.TokenResult.IsNull())
                {
                    throw new Exception(MESSToken);
                }

                if (this.TokenResult.IsNotNull())
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                    using (var client = new HttpClient())
                    {
                        client.BaseAddress = new Uri(this.Urlportal);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        client.DefaultRequestHeaders.Add("Authorization", "Bearer " + this.TokenResult.data.token);
                        var methodApplicationPost = "application/x-www-form-urlencoded";
                        string dataPost = "";
                        // Form-encoded body with the id as its only field: id 123 gives "id=123".
                        // The id is inserted as given, without URL encoding.
                        dataPost += "id={0}".toVFormat(id);
                        var content = new System.Net.Http.StringContent(dataPost, Encoding.UTF8, methodApplicationPost);
                        DateTime dateStart = DateTime.Now;
                        var responKQ = client.PostAsync("api/invoices/approve-and-sign?id", content).Result;
                        var responseContent = responKQ.Content.ReadAsStringAsync().Result;
                        DateTime dateEnd = DateTime.Now;
                        // Only the raw id, not the form body, is recorded as the request input.
                        CreateHistoryWeb(id, responseContent, new StackFrame().GetMethod(), dateStart, dateEnd, id);
                        ResultOutputDelete resultOutputDelete = null;
                        try
                        {
                            resultOutputDelete = responseContent.ToJsonNewtonDeSerialize<ResultOutputDelete>();
                        }
                        catch (Exception exDe)
                        {
                            throw new Exception("Không thể khởi tạo đối tượng ResultOutputDelete.{0}".toVFormat(responseContent), exDe);
                        }
                        if (resultOutputDelete.IsNotNull() && resultOutputDelete.succeeded)
                        {
                            return resultOutputDelete;
                        }
                        else
                        {
                            throw new Exception(responseContent);
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Same request as ApproveAndSignInv, but the response body is never read or parsed. It
        /// always returns null unless something throws, so callers cannot learn from the result
        /// whether signing succeeded.
        /// </summary>
        public async Task<ResultOutputDelete> ApproveAndSignInvNowaitResponseAsync(string id)
        {
            try
            {
                if (V_GetToken == v_GetTokenVat.nomal) fTokenResult = this.GetToken();
                if (this.TokenResult.IsNull())
                {
                    throw new Exception(MESSToken);
                }

                if (this.TokenResult.IsNotNull())
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls |
                                                                      System.Net.SecurityProtocolType.Tls11 |
                                                                      System.Net.SecurityProtocolType.Tls12;
                    using (var client = new HttpClient())
                    {
                        client.BaseAddress = new Uri(this.Urlportal);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(
                            new MediaTypeWithQualityHeaderValue("application/json"));
                        client.DefaultRequestHeaders.Add("Authorization", "Bearer " + this.TokenResult.data.token);
                        var methodApplicationPost = "application/x-www-form-urlencoded";
                        string dataPost = "";
                        dataPost += "id={0}".toVFormat(id);
                        var content =
                            new System.Net.Http.StringContent(dataPost, Encoding.UTF8, methodApplicationPost);
                        DateTime dateStart = DateTime.Now;
                        // The await still waits for the HTTP response headers; the method's name
                        // only reflects that the content is ignored.
                        var responKQ = await client.PostAsync("api/invoices/approve-and-sign?id", content);
                        // The history row stores this fixed marker in place of the portal's reply.
                        var responseContent = "NOWAIT_OUTPUT";
                        DateTime dateEnd = DateTime.Now;
                        CreateHistoryWeb(id, responseContent, new StackFrame().GetMethod(), dateStart, dateEnd, id);
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// hàm trả hóa đơn dưới dạng base64
        /// </summary>
        public ResultOutputDownload DownloadInv(string id)
        {
            try
            {
                // Same refresh rule as the other operations: in nomal mode a new login precedes
                // every download.
                if (this.V_GetToken == v_GetTokenVat.nomal) fTokenResult = this.GetToken();
                if (this.TokenResult.IsNull())
                {
                    throw new Exception(MESSToken);
                }

                if (this.TokenResult.IsNotNull())
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                    using (var client = new HttpClient())
                    {
                        client.BaseAddress = new Uri(this.Urlportal);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        client.DefaultRequestHeaders.Add("Authorization", "Bearer " + this.TokenResult.data.token);
                        // The body is a JSON array holding the one id: id abc gives ["abc"]. The
                        // id is placed between the quotes as is, with no JSON escaping.
                        var strData = "[\"{0}\"]".toVFormat(id);
                        var content = new System.Net.Http.StringContent(strData, Encoding.UTF8, "application/json");
                        DateTime dateStart = DateTime.Now;
                        var resp = client.PostAsync("/api/print/pdf/true", content).Result;
                        var respContenString = resp.Content.ReadAsStringAsync().Result;
                        DateTime dateEnd = DateTime.Now;
                        // The whole response, including the returned document content, is written
                        // to the history row, so each download stores its full reply.
                        CreateHistoryWeb(strData, respContenString, new StackFrame().GetMethod(), dateStart, dateEnd, id);
                        ResultOutputDownload resultOutputCreate = null;
                        try
                        {
                            resultOutputCreate = respContenString.ToJsonNewtonDeSerialize<ResultOutputDownload>();
                        }
                        catch (Exception exDe)
                        {
                            throw new Exception("Không thể tạo đối tượng ResultOutputCreate. {0}".toVFormat(respContenString), exDe);
                        }
                        // Unlike CreateInv, Succeeded is used directly as a bool here.
                        if (resultOutputCreate.IsNotNull() && resultOutputCreate.Succeeded)
                        {
                            return resultOutputCreate;
                        }
                        else
                        {
                            throw new Exception(respContenString);
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
    }
}
