/*
 * Wraps an electronic-invoice portal's HTTP API to create invoices, cancel them, look them up and
 * download their PDF files, returning most results in a PortalApi holder with Status, Result text
 * and any recorded exception. Each call builds its own HttpClient and authenticates either with a
 * Basic header derived from userName and password or, when KindAuth is Jwt, with an access_token
 * cookie fetched from the login endpoint. Target URLs come from CreateUrl, which joins urlPortal,
 * the InvoiceAPI segment and a per-operation path. A constructor or the setters must fill
 * userName, password, urlPortal and msthue before any call. When the portal reports an invoice
 * missing, cancel and PDF download look it up by transaction id or buyer id and retry once with
 * the corrected number, template or issue date.
 */
using Newtonsoft.Json.Linq;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.Viettel;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using PELBETOR.Entity.current;


namespace PELBETOR.Adapter.HosFees.Hddt
{
    public class ApiViettel
    {
        /// <summary>
        /// Selects the authentication scheme: Jwt sends a login token as a cookie, and every other
        /// value sends the Basic header in the main request paths. The fallback lookups by buyer id
        /// run only when this equals Basic.
        /// </summary>
        public V_Viettel_KindAuth KindAuth { get; set; } = 0;
        /// <summary>
        /// Cache for AuthCode. Empty means not yet computed. Once filled it is never recomputed, so
        /// later changes to userName or password do not reach the Basic header.
        /// </summary>
        private string fAuthCode = "";
        public ApiViettel()
        {
        }
        /// <summary>
        /// Copies the four connection settings from the HIS option. KindAuth is read inside a try,
        /// so if reading it throws, the client falls back to value 0.
        /// </summary>
        public ApiViettel(Option optionHIS)
        {
            userName = optionHIS.OptionApiViettel.userName;
            password = optionHIS.OptionApiViettel.password;
            urlPortal = optionHIS.OptionApiViettel.urlPortal;
            msthue = optionHIS.OptionApiViettel.msthue;

            try
            {
                KindAuth = optionHIS.OptionApiViettel.KindAuth;
            }
            catch
            {
                KindAuth = 0;
            }
        }
        /// <summary>
        /// Same setup as the HIS constructor, taking the settings from an OptionApiViettelNhathuoc
        /// instead.
        /// </summary>
        public ApiViettel(OptionApiViettelNhathuoc optionApiViettelNhathuoc)
        {
            userName = optionApiViettelNhathuoc.userName;
            password = optionApiViettelNhathuoc.password;
            urlPortal = optionApiViettelNhathuoc.urlPortal;
            msthue = optionApiViettelNhathuoc.msthue;

            try
            {
                KindAuth = optionApiViettelNhathuoc.KindAuth;
            }
            catch
            {
                KindAuth = 0;
            }
        }
        public string userName { get; set; }
        public string password { get; set; }
        public string urlPortal { get; set; }
        public string msthue { get; set; }
        /// <summary>
        /// Basic credential computed on first use: base64 of the ASCII bytes of
        /// "userName:password". For userName "a" and password "b", the text "a:b" (bytes 0x61 0x3A
        /// 0x62) encodes to "YTpi". Characters outside ASCII become '?' before encoding.
        /// </summary>
        private string AuthCode
        {
            get
            {
                if (fAuthCode.IsEmpty())
                    fAuthCode = Convert.ToBase64String(Encoding.ASCII.GetBytes(string.Format("{0}:{1}", userName, password)));
                return fAuthCode;
            }
        }
        /// <summary>
        /// Logs in with the stored credentials and returns the portal's access_token. Returns an
        /// empty string when the status is not successful or the body is empty, and null when the
        /// JSON has no access_token property. Any exception is passed to CommonMethod.LogException
        /// and the value it returns is thrown. Jwt-mode calls invoke this once per request, so no
        /// token is reused between calls.
        /// </summary>
        private string Get_access_token()
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    //SSL/TLS secure channel  
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    // Process-wide certificate check that accepts a server certificate only when
                    // there are no SSL policy errors. Here it is added with +=, while the other
                    // methods replace the callback with =.
                    ServicePointManager.ServerCertificateValidationCallback += delegate (object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };


                    client.BaseAddress = new Uri(new Uri(urlPortal).GetLeftPart(UriPartial.Authority));
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    //Build request data
                    Dictionary<string, string> data = new Dictionary<string, string>
                         {
                             { "username", userName },
                             { "password", password },
                         };

                    // Sends the credentials as a JSON object with username and password keys.
                    var content = new StringContent(data.ToJsonNewtonSerialize(), Encoding.UTF8, "application/json");

                    //Lấy respond
                    HttpResponseMessage response_login = client.PostAsync("/auth/login", content).Result;

                    if (response_login.IsSuccessStatusCode)
                    {
                        var resultContent = response_login.Content.ReadAsStringAsync().Result;

                        // An empty success body falls through to the empty-string return below.
                        if (resultContent != "")
                        {
                            JObject jsondata = JObject.Parse(resultContent);

                            var access_token = (String)jsondata["access_token"];
                            return access_token;
                        }
                    }
                    return "";                    
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }
        private string CreateUrl(v_MethodWS vMethod)
        {
            string urlMethod = "";
            switch (vMethod)
            {
                case v_MethodWS.createInvoice:
                    urlMethod = "InvoiceWS/createInvoice/{0}".toVFormat(msthue);
                    break;
                case v_MethodWS.getInvoiceFile:
                    urlMethod = "InvoiceUtilsWS/getInvoiceFile";
                    break;
                case v_MethodWS.getInvoiceFilePortal:
                    urlMethod = "InvoiceUtilsWS/getInvoiceFilePortal";
                    break;
                case v_MethodWS.updatePaymentStatus:
                    urlMethod = "InvoiceWS/updatePaymentStatus";
                    break;
                case v_MethodWS.createExchangeInvoiceFile:
                    urlMethod = "InvoiceWS/createExchangeInvoiceFile";
                    break;
                case v_MethodWS.createExchangeInvoice:
                    urlMethod = "InvoiceWS/createExchangeInvoice";
                    break;
                case v_MethodWS.cancelTransactionInvoice:
                    urlMethod = "InvoiceWS/cancelTransactionInvoice";
                    break;
                case v_MethodWS.getInvoiceLink:
                    urlMethod = "InvoiceUtilsWS/getInvoiceLink";
                    break;

                case v_MethodWS.getInvoiceRepresentationFile:
                    urlMethod = "InvoiceUtilsWS/getInvoiceRepresentationFile";
                    break;
                case v_MethodWS.searchInvoiceByTransactionUuid:
                    urlMethod = "InvoiceWS/searchInvoiceByTransactionUuid";
                    break;
                case v_MethodWS.getInvoices:
                    urlMethod = "InvoiceUtilsWS/getInvoices/{0}".toVFormat(msthue);
                    break;
            }

            string statusUrl = "{0}/InvoiceAPI/{1}".toVFormat(urlPortal.trimEndForce("/"), urlMethod);

            return statusUrl;
        }
        /// <summary>
        /// Shared POST helper used by CreateInvoice, searchInvoiceBybuyerIdNo and
        /// GetInvoiceRepresentationPdf. It authenticates, sends jsonData to the operation's URL and
        /// returns the response without checking its status, so callers inspect the status and read
        /// the body themselves. Exceptions are logged together with vMethod and jsonData and then
        /// rethrown.
        /// </summary>
        private HttpResponseMessage CreateResponse(v_MethodWS vMethod, string jsonData)
        {
            try
            {
                var handler = new HttpClientHandler();
                // In Jwt mode, the handler's cookie handling is switched off so the Cookie header
                // added by hand below is sent as written.
                if(KindAuth == V_Viettel_KindAuth.Jwt)
                    handler = new HttpClientHandler
                    {
                        UseCookies = false,
                    };

                using (var client = new HttpClient(handler))
                {
                    // Replaces the process-wide certificate callback so that only certificates
                    // without SSL policy errors are accepted.
                    ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };

                    client.BaseAddress = new Uri(new Uri(urlPortal).GetLeftPart(UriPartial.Authority));
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    // Allows response bodies of about 2 GB (2,000,005,000 bytes, under the
                    // int.MaxValue limit of 2,147,483,647), which leaves room for file contents
                    // returned inside JSON.
                    client.MaxResponseContentBufferSize = 2000005000;
                    if(KindAuth == V_Viettel_KindAuth.Jwt)
                    {
                        // A new token is requested for every call. If the login fails, the cookie
                        // is sent with an empty value.
                        var access_token = Get_access_token();

                        client.DefaultRequestHeaders.Add("Cookie", "access_token=" + access_token);
                    }    
                    else
                        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", AuthCode);

                    var mediaType = "application/json";
                    // Only the cancel operation is sent as form data, so its caller must pass an
                    // already form-encoded string rather than JSON.
                    if (vMethod == v_MethodWS.cancelTransactionInvoice) mediaType = "application/x-www-form-urlencoded"; //canceltransactioninvoice, 

                    var content = new StringContent(jsonData, Encoding.UTF8, mediaType);

                    var statusUrl = CreateUrl(vMethod);

                    var responseMessage = client.PostAsync(statusUrl, content).Result;

                    return responseMessage;
                }

            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), new object[] { vMethod, jsonData });
            }
        }
        /// <summary>
        /// Creates an invoice by posting jsonData unchanged. Status becomes true only when a
        /// successful response parses into an InvoiceResult with a non-null result. In that case
        /// Result is re-serialized with invoiceIssuedDate stamped in, and ResultInvoice carries the
        /// lookup code, the given templateCode and the book and number fields. Every other outcome
        /// sets Status false and adds the error description with the raw body.
        /// </summary>
        public PortalApi CreateInvoice(string jsonData, string templateCode, string invoiceIssuedDate = "")
        {//Tạo mới hóa đơn
            PortalApi portalApi = new PortalApi(this, new StackFrame().GetMethod(), new object[] { jsonData, templateCode });
            try
            {


                // CreateResponse has already logged and rethrown any failure. Catching it here
                // records the failure on portalApi instead of letting it propagate to the caller.
                portalApi.HttpResponseMessage = CreateResponse(v_MethodWS.createInvoice, jsonData);
            }
            catch (Exception ex)
            {
                portalApi.AddException(ex);
            }
            if (portalApi.IsNotNull() && portalApi.HttpResponseMessage.IsNotNull() && portalApi.HttpResponseMessage.IsSuccessStatusCode)
            {
                portalApi.Result = portalApi.HttpResponseMessage.Content.ReadAsStringAsync().Result;
                // Cleared first, so a parse failure or a missing result leaves ResultInvoice null
                // and sends the method down the failure branch below.
                portalApi.ResultInvoice = null;
                if (portalApi.Result.IsNotEmpty())
                {
                    try
                    {
                        var resultInv = portalApi.Result.ToJsonNewtonDeSerialize<InvoiceResult>();
                        if (resultInv.IsNotNull() && resultInv.IsNotNull() && resultInv.result.IsNotNull())
                        {
                            //Mở cấm gán vào trường hóa đơn để lưu lại trong HIS
                            resultInv.result.invoiceIssuedDate = invoiceIssuedDate;
                            // The caller receives the re-serialized result that includes the
                            // stamped date, not the portal's original text. The default
                            // invoiceIssuedDate of "" is written in as well.
                            portalApi.Result = resultInv.ToJsonNewtonSerialize();

                            // Maps portal fields to HIS fields: reservationCode becomes the lookup
                            // code, and thuchi_quyen and thuchi_sobl become the book and number.
                            portalApi.ResultInvoice = new ResultInvoice
                            {
                                matracuuhoadon_hddt = resultInv.result.reservationCode,
                                khct_hddt = templateCode,
                                quyen_hddt = resultInv.result.thuchi_quyen,
                                sobl_hddt = resultInv.result.thuchi_sobl,
                            };
                        }
                    }
                    catch
                    {
                    }
                }
            }
            if (portalApi.ResultInvoice.IsNotNull())
            {
                portalApi.Status = true;
            }
            else
            {
                portalApi.Status = false;
                try
                {
                    // Reloads the raw body for the error text. If the request itself threw,
                    // HttpResponseMessage is null, the resulting exception is swallowed and Result
                    // keeps its previous value.
                    portalApi.Result = portalApi.HttpResponseMessage.Content.ReadAsStringAsync().Result;
                }
                catch
                {
                }
                portalApi.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + portalApi.Result);
            }
            return portalApi;
        }

        /// <summary>
        /// Cancels an invoice by posting form data to cancelTransactionInvoice, with at most two
        /// attempts. After the first attempt, a "not found" reply can trigger a lookup that
        /// corrects strIssueDate and sets processDel, and the loop posts again. On the second pass
        /// loop is 2, so no further correction happens and the loop ends. Status is true when a
        /// successful body parses with a null errorCode, or early when the lookup shows the invoice
        /// already deleted.
        /// </summary>
        public PortalApi DeleteInvoice(InvoiceDel invoiceDel)
        {
            PortalApi portalApi = new PortalApi(this, new StackFrame().GetMethod(), new object[] { invoiceDel } );

            try
            {
                var handler = new HttpClientHandler();
                if (KindAuth == V_Viettel_KindAuth.Jwt)
                    handler = new HttpClientHandler
                    {
                        UseCookies = false,
                    };

                using (var client = new HttpClient(handler))
                {
                    ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };

                    // Unlike CreateResponse, the base address keeps the full urlPortal. The URL
                    // built by CreateUrl is absolute, so the request target is the same either
                    // way.
                    client.BaseAddress = new Uri(urlPortal);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.MaxResponseContentBufferSize = 2000005000;

                    // Kept outside the Jwt branch so the same token can be passed to
                    // searchInvoiceByTransactionUuid. In Basic mode it stays empty.
                    var access_token = "";
                    if (KindAuth == V_Viettel_KindAuth.Jwt)
                    {
                        access_token = Get_access_token();

                        client.DefaultRequestHeaders.Add("Cookie", "access_token=" + access_token);
                    }    
                    else
                        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", AuthCode);

                    var mediaType = "application/x-www-form-urlencoded"; //canceltransactioninvoice, 

                    var processDel = false;
                    var loop = 0;
                    do
                    {
                        // Reset on every pass so the loop ends unless a fallback below asks for a
                        // retry.
                        processDel = false;
                        loop++;

                        #region BUILD DATA
                        var jsonData = "";
                        jsonData += "supplierTaxCode={0}".toVFormat(msthue); //Mã số thuế của doanh nghiệp
                                                                             // thuchi_ngaygio=19/03/2015&thuchi_quyen=1C15MAA&thuchi_sobl=0000023&thuchi_lydo=%C4%90i%E1%BB%81u ch%E1%BB%89nh h%C3%B3a %C4%91%C6%A1n 1
                        jsonData += "&invoiceNo={0}".toVFormat(invoiceDel.invoiceNo.Replace("/", "%2F"));// 1C15MAA0000023
                        jsonData += "&strIssueDate={0}".toVFormat(invoiceDel.strIssueDate);             // 20150327 (yyyyMMdd)

                        jsonData += "&additionalReferenceDesc={0}".toVFormat(invoiceDel.additionalReferenceDesc);
                        jsonData += "&additionalReferenceDate={0}".toVFormat(invoiceDel.additionalReferenceDate);
                        jsonData += "&reasonDelete={0}".toVFormat(HttpUtility.UrlEncode(invoiceDel.reasonDelete));

                        var content = new StringContent(jsonData, Encoding.UTF8, mediaType);
                        #endregion

                        var statusUrl = CreateUrl(v_MethodWS.cancelTransactionInvoice);

                        portalApi.HttpResponseMessage = client.PostAsync(statusUrl, content).Result;
                        var resultString = "";
                        try
                        {
                            resultString = portalApi.HttpResponseMessage.Content.ReadAsStringAsync().Result;
                        }
                        catch
                        {
                            resultString = "";
                        }

                        // Fallback lookups run only after the first post, which caps the work at
                        // one retry.
                        if (loop <= 1)
                        {
                            if (portalApi.HttpResponseMessage != null)
                            {
                                // A 400 response whose body says the invoice was not found
                                // triggers a lookup by the invoice's transactionUuid. The body is
                                // read again here rather than taken from resultString.
                                if (portalApi.HttpResponseMessage.StatusCode == HttpStatusCode.BadRequest &&  portalApi.HttpResponseMessage.Content.ReadAsStringAsync().Result.Contains("Không tìm thấy hóa đơn")) 
                                {
                                    var resultSearchInvoiceByTransactionUuid = searchInvoiceByTransactionUuid(invoiceDel.transactionUuid, access_token);
                                    if ((resultSearchInvoiceByTransactionUuid ?? "") != "")
                                    {
                                        // If the lookup returns an original invoice with an issue
                                        // date, that date replaces both strIssueDate and
                                        // additionalReferenceDate, and the cancel is posted again.
                                        if (resultSearchInvoiceByTransactionUuid.ContainsIgnoreCase("Hóa đơn gốc"))
                                        {
                                            var resultInvoiceSearchByTransactionUuid = resultSearchInvoiceByTransactionUuid.ToJsonNewtonDeSerializeForceNew<InvoiceSearchByTransactionUuid>();

                                            //Kiểm tra phiếu chi trả hàng
                                            if (resultInvoiceSearchByTransactionUuid.IsNotNull() && resultInvoiceSearchByTransactionUuid.result.IsNotNullAndAny() && resultInvoiceSearchByTransactionUuid.result.First().issueDate.IsNotEmpty())
                                            {
                                                processDel = true;
                                                invoiceDel.strIssueDate = resultInvoiceSearchByTransactionUuid.result.First().issueDate;
                                                invoiceDel.additionalReferenceDate = invoiceDel.strIssueDate;
                                            }
                                        }
                                        else if (resultSearchInvoiceByTransactionUuid.ContainsIgnoreCase("Hóa đơn xóa bỏ"))
                                        {
                                            portalApi.Status = true;
                                            return portalApi;
                                        }
                                    }    
                                }
                                else if (KindAuth == V_Viettel_KindAuth.Basic &&  resultString.ContainsIgnoreCaseByOr("Hóa đơn không tồn tại", "NO_RECORD_FOUND") && invoiceDel.buyerIdNo.IsNotEmpty() && invoiceDel.namkt.IsNotEmpty())
                                {
                                    var resultSearchInvoice = searchInvoiceBybuyerIdNo(invoiceDel.buyerIdNo, invoiceDel.namkt);
                                    if(resultSearchInvoice.IsNotNull())
                                    {
                                        processDel = true;
                                        invoiceDel.strIssueDate = resultSearchInvoice.issueDateVNFormat;
                                    } 
                                }    
                            }    
                        }
                    } while (processDel);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the loop, is recorded here.
                // HttpResponseMessage may then be null or may hold the last reply received.
                portalApi.AddException(ex);
            }

            if (portalApi.HttpResponseMessage.IsNotNull() && portalApi.HttpResponseMessage.IsSuccessStatusCode)
            {
                portalApi.Result = portalApi.HttpResponseMessage.Content.ReadAsStringAsync().Result;

                InvoiceResult resultInv = null;
                try
                {
                    resultInv = portalApi.Result.ToJsonNewtonDeSerialize<InvoiceResult>();
                    // A successful HTTP status is not enough on its own: the parsed body must also
                    // carry no errorCode.
                    if (resultInv.IsNotNull() && resultInv.errorCode.IsNull())
                    {
                        portalApi.Status = true;
                    }
                    else
                    {
                        portalApi.Status = false;
                    }
                }
                catch
                {
                    portalApi.Status = false;
                }
            }
            if (portalApi.Status == false)
            {
                try
                {
                    portalApi.Result = portalApi.HttpResponseMessage.Content.ReadAsStringAsync().Result;
                }
                catch
                {
                }
                portalApi.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + portalApi.Result);
            }
            return portalApi;
        }
        /// <summary>
        /// Looks up an invoice by supplier tax code and transactionUuid. It returns the response
        /// body whatever the HTTP status, and returns "" after writing any exception to the
        /// console. In Jwt mode it uses the token the caller supplies rather than logging in
        /// itself. In Basic mode it sets no Authorization header. DeleteInvoice reads the returned
        /// text for marker phrases before parsing it.
        /// </summary>
        public string searchInvoiceByTransactionUuid(string transactionUuid, string access_token)
        {
            try
            {
                var handler = new HttpClientHandler();
                if (KindAuth == V_Viettel_KindAuth.Jwt)
                    handler = new HttpClientHandler
                    {
                        UseCookies = false,
                    };

                using (var client = new HttpClient(handler))
                {
                    ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };

                    client.BaseAddress = new Uri(urlPortal);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.MaxResponseContentBufferSize = 2000005000;

                    if(KindAuth == V_Viettel_KindAuth.Jwt)
                    {
                        client.DefaultRequestHeaders.Add("Cookie", "access_token=" + access_token);
                    }    

                    var mediaType = "application/x-www-form-urlencoded"; //canceltransactioninvoice, 

                    #region DATA
                    var jsonData = "";
                    jsonData += "supplierTaxCode={0}".toVFormat(msthue); //Mã số thuế của doanh nghiệp
                                                                         // thuchi_ngaygio=19/03/2015&thuchi_quyen=1C15MAA&thuchi_sobl=0000023&thuchi_lydo=%C4%90i%E1%BB%81u ch%E1%BB%89nh h%C3%B3a %C4%91%C6%A1n 1
                    jsonData += "&transactionUuid={0}".toVFormat(transactionUuid);        // TT_THUCCHI_HDR - thuchihdrid

                    var content = new StringContent(jsonData, Encoding.UTF8, mediaType);

                    #endregion

                    var statusUrl = CreateUrl(v_MethodWS.searchInvoiceByTransactionUuid);

                    var responseMessage = client.PostAsync(statusUrl, content).Result;

                    var result = responseMessage.Content.ReadAsStringAsync().Result;

                    return result;

                }

            }
            catch (Exception ex)
            {
                Console.Write(ex.toVString());
            }
            return "";
        }
        /// <summary>
        /// Finds the first invoice with adjustmentType "1" for a buyer id, searching from January 1
        /// of the year before namkt through December 31 of namkt. For namkt Y, startDate is
        /// (Y-1)-01-01 and endDate is Y-12-31. It returns null when the status is not successful,
        /// no invoices come back, none match, or any exception occurs, since all exceptions are
        /// swallowed.
        /// </summary>
        public searchInvoiceBybuyerIdNoInvoice searchInvoiceBybuyerIdNo(string buyerIdNo, string namkt)
        {
            try
            {
                #region Xử lý dữ liệu
                var param = new Dictionary<string, object>();
                param.Add("rowPerPage", 1);
                param.Add("buyerIdNo", buyerIdNo);                
                param.Add("startDate", "{0}-01-01".toVFormat(namkt.toInt16() - 1));
                param.Add("endDate", "{0}-12-31".toVFormat(namkt));

                #endregion

                // The parameters go as JSON through CreateResponse, so this lookup authenticates
                // the same way as the other JSON calls.
                var responseMessage = CreateResponse(v_MethodWS.getInvoices, param.ToJsonNewtonSerialize());

                
                if (responseMessage.IsNotNull() && responseMessage.IsSuccessStatusCode)
                {
                    var resultString = responseMessage.Content.ReadAsStringAsync().Result;
                    var resultSearchInvoice = resultString.ToJsonNewtonDeSerializeForceNew<searchInvoiceBybuyerIdNo>();
                    if (resultSearchInvoice.IsNotNull() && resultSearchInvoice.invoices.IsNotNullAndAny())
                    {
                        var invoices = resultSearchInvoice.invoices.Where(x => x.adjustmentType == "1");
                        if (invoices.Any())
                        {
                            return invoices.First();
                        }    
                    }   
                }    
            }
            catch
            {   
            }
            return null;
        }
        /// <summary>
        /// Downloads the invoice file through createExchangeInvoiceFile, using form data built from
        /// the thuchi record. The invoice number is the book plus the number with slashes encoded.
        /// The exchange user is the employee's full name (holot and ten) found by taikhoan, or the
        /// raw taikhoan when no employee matches. The issue date uses the yyyyMMddHHmmss format. On
        /// success, Result holds the file content string from fileToBytes.
        /// </summary>
        public PortalApi GetInvoicePdf(thuchi thuchi)
        {
            PortalApi portalApi = new PortalApi(this, new StackFrame().GetMethod(), new object[] { thuchi});

            try
            {
                var handler = new HttpClientHandler();
                if (KindAuth == V_Viettel_KindAuth.Jwt)
                    handler = new HttpClientHandler
                    {
                        UseCookies = false,
                    };

                using (var client = new HttpClient(handler))
                {
                    ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };

                    client.BaseAddress = new Uri(urlPortal);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.MaxResponseContentBufferSize = 2000005000;

                    if(KindAuth == V_Viettel_KindAuth.Jwt)
                    {
                        var access_token = Get_access_token();
                        client.DefaultRequestHeaders.Add("Cookie", "access_token=" + access_token);
                    }

                    else
                        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", AuthCode);
                    var mediaType = "application/x-www-form-urlencoded"; //canceltransactioninvoice, 

                    #region BUILD DATA
                    var jsonData = "";
                    jsonData += "supplierTaxCode={0}".toVFormat(msthue); //Mã số thuế của doanh nghiệp
                                                                         
                    jsonData += "&invoiceNo={0}".toVFormat((thuchi.quyen_hddt + thuchi.sobl_hddt).Replace("/", "%2F"));// 1C15MAA0000023
                    ClsPostgres.ClsDBStruc.Check(typeof(dmnhanvien));
                    // The employee is looked up once and reused for the retry body below.
                    var dmnhanvien = Common.findEntity.findBy<dmnhanvien>("taikhoan", thuchi.taikhoan);
                    jsonData += "&exchangeUser={0}".toVFormat((dmnhanvien.IsNotNull() ? dmnhanvien.holot + " " + dmnhanvien.ten : thuchi.taikhoan));
                    jsonData += "&strIssueDate={0}".toVFormat(thuchi.ngaysynchddt.toStringChuan("yyyyMMddHHmmss"));             // 20150327 (yyyyMMddHHmmss)

                    var content = new StringContent(jsonData, Encoding.UTF8, mediaType);
                    #endregion

                    var statusUrl = CreateUrl(v_MethodWS.createExchangeInvoiceFile);

                    portalApi.HttpResponseMessage = client.PostAsync(statusUrl, content).Result;
                    var resultString = "";
                    try
                    {
                        resultString = portalApi.HttpResponseMessage.Content.ReadAsStringAsync().Result;
                    }
                    catch
                    {
                        resultString = "";
                    }
                    // In Basic mode, an INVOICE_NOT_FOUND reply triggers a search that uses
                    // hddtprefixfkey as the buyer id. A match rebuilds the form with the found
                    // invoice number and date and posts once more to the same URL.
                    if (KindAuth == V_Viettel_KindAuth.Basic && resultString.ContainsIgnoreCaseByOr("INVOICE_NOT_FOUND"))
                    {
                        var resultSearchInvoice = searchInvoiceBybuyerIdNo(thuchi.hddtprefixfkey, thuchi.namkt);
                        if(resultSearchInvoice.IsNotNull())
                        {
                            jsonData = "";
                            jsonData += "supplierTaxCode={0}".toVFormat(msthue); //Mã số thuế của doanh nghiệp

                            jsonData += "&invoiceNo={0}".toVFormat((resultSearchInvoice.invoiceNo).Replace("/", "%2F"));// 1C15MAA0000023
                            jsonData += "&exchangeUser={0}".toVFormat((dmnhanvien.IsNotNull() ? dmnhanvien.holot + " " + dmnhanvien.ten : thuchi.taikhoan));
                            jsonData += "&strIssueDate={0}".toVFormat(resultSearchInvoice.issueDateVNFormat);             // 20150327 (yyyyMMdd)
                            content = new StringContent(jsonData, Encoding.UTF8, mediaType);
                            portalApi.HttpResponseMessage = client.PostAsync(statusUrl, content).Result;
                        }    
                    }    
                    

                }

            }
            catch (Exception ex)
            {
                portalApi.AddException(ex);
            }
            if (portalApi.IsNotNull() && portalApi.HttpResponseMessage.IsNotNull() && portalApi.HttpResponseMessage.IsSuccessStatusCode)
            {
                portalApi.Result = portalApi.HttpResponseMessage.Content.ReadAsStringAsync().Result;

                InvoiceResult resultInv = null;

                try
                {
                    resultInv = portalApi.Result.ToJsonNewtonDeSerialize<InvoiceResult>();
                    // Success requires both file content and a file name. Result is then replaced
                    // by the file content string, not the JSON.
                    if (resultInv.IsNotNull() && resultInv.fileToBytes.IsNotEmpty() && resultInv.fileName.IsNotEmpty())
                    {
                        portalApi.Status = true;
                        portalApi.Result = resultInv.fileToBytes;
                    }
                }
                catch
                {
                    portalApi.Status = false;
                }
            }

            if (portalApi.Status == false)
            {
                try
                {
                    portalApi.Result = portalApi.HttpResponseMessage.Content.ReadAsStringAsync().Result;
                }
                catch
                {
                }
                // The description carries the raw portal body, or the previous Result if the body
                // could not be read.
                portalApi.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + portalApi.Result);
            }
            return portalApi;
        }


        /// <summary>
        /// Downloads the PDF representation through the JSON helper, identifying the invoice by
        /// book plus number and template code. The invoice number is not slash-encoded here because
        /// it travels inside JSON. On success, Result holds the file content string from
        /// fileToBytes.
        /// </summary>
        public PortalApi GetInvoiceRepresentationPdf(thuchi thuchi)
        {
            PortalApi portalApi = new PortalApi(this, new StackFrame().GetMethod(), new object[] { thuchi });

            try
            {
                InvoiceDownloadRepresentationFile invoiceDownloadRepresentationFile = new InvoiceDownloadRepresentationFile
                {
                    fileType = "PDF", //XML/ PDF
                    supplierTaxCode = msthue,
                    invoiceNo = thuchi.quyen_hddt + thuchi.sobl_hddt,
                    templateCode = thuchi.khct_hddt
                };

                portalApi.HttpResponseMessage = CreateResponse(v_MethodWS.getInvoiceRepresentationFile, invoiceDownloadRepresentationFile.ToJsonNewtonSerialize());

                var resultString = "";
                try
                {
                    resultString = portalApi.HttpResponseMessage.Content.ReadAsStringAsync().Result;
                }
                catch
                {
                    resultString = "";
                }
                // In Basic mode, with a buyer id present, portal replies about a missing or
                // malformed template code or invoice number trigger a search by buyer id. A match
                // supplies both the invoice number and the template code for one retry.
                if (KindAuth == V_Viettel_KindAuth.Basic && thuchi.hddtprefixfkey.IsNotEmpty() && resultString.ContainsIgnoreCaseByOr("Mã số mẫu hóa đơn không đúng định dạng", "Mẫu hóa đơn không được bỏ trống", "Số hóa đơn không hợp lệ", "Số hóa đơn không được bỏ trống"))
                {
                    var resultSearchInvoice = searchInvoiceBybuyerIdNo(thuchi.hddtprefixfkey, thuchi.namkt);
                    if (resultSearchInvoice.IsNotNull())
                    {
                        invoiceDownloadRepresentationFile = new InvoiceDownloadRepresentationFile
                        {
                            fileType = "PDF", //XML/ PDF
                            supplierTaxCode = msthue,
                            invoiceNo = resultSearchInvoice.invoiceNo,
                            templateCode = resultSearchInvoice.templateCode
                        };
                        portalApi.HttpResponseMessage = CreateResponse(v_MethodWS.getInvoiceRepresentationFile, invoiceDownloadRepresentationFile.ToJsonNewtonSerialize());
                    }    
                }    
            }
            catch (Exception ex)
            {
                portalApi.AddException(ex);
            }

            if (portalApi.IsNotNull() && portalApi.HttpResponseMessage.IsNotNull() && portalApi.HttpResponseMessage.IsSuccessStatusCode)
            {
                portalApi.Result = portalApi.HttpResponseMessage.Content.ReadAsStringAsync().Result;

                InvoiceResult resultInv = null;

                try
                {
                    resultInv = portalApi.Result.ToJsonNewtonDeSerialize<InvoiceResult>();
                    // Same success rule as the exchange download: file content and file name must
                    // both be present. Otherwise Status is set false explicitly.
                    if (resultInv.IsNotNull() && resultInv.fileToBytes.IsNotEmpty() && resultInv.fileName.IsNotEmpty())
                    {
                        portalApi.Status = true;
                        portalApi.Result = resultInv.fileToBytes;
                    }
                    else
                    {
                        portalApi.Status = false;
                    }
                }
                catch
                {
                    portalApi.Status = false;
                }
            }
            if (portalApi.Status == false)
            {
                try
                {
                    portalApi.Result = portalApi.HttpResponseMessage.Content.ReadAsStringAsync().Result;
                }
                catch
                {
                }

                portalApi.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + portalApi.Result);
            }
            return portalApi;
        }

        /// <summary>
        /// Operations known to CreateUrl. Values run from 0 in declaration order. CreateResponse
        /// sends cancelTransactionInvoice as form data and all the others as JSON.
        /// </summary>
        public enum v_MethodWS
        {
            createInvoice = 0,//Tạo mới hoá đơn
            getInvoiceFile, // Tải file hoá đơn
            getInvoiceFilePortal, //Gửi mail cho khách hàng
            updatePaymentStatus, //Cập nhật trạng thái thanh toán
            createExchangeInvoiceFile, //Kiểm tra thông tin hoá đơn/sửa hoá đơn và lấy dữ liệu để tạo file
            cancelTransactionInvoice, //Huỷ hóa đơn
            getInvoiceLink,
            createExchangeInvoice, //Tạo thay thế, điều chỉnh hoá đơn
            getInvoiceRepresentationFile,
            searchInvoiceByTransactionUuid,
            getInvoices
        }
    }
}
