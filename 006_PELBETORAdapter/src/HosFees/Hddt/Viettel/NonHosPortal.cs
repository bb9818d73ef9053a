/*
 * Wraps a remote e-invoice portal's HTTP API: it creates invoices, cancels them and fetches an
 * invoice's PDF. Each public method builds a request body, JSON or form-encoded, and sends it
 * synchronously with a new HttpClient. The client authenticates with Basic credentials from
 * AuthCode, posts to an address built by CreateUrl, and the JSON reply is parsed into
 * InvoiceResult. The instance holds shared state: the tax code, portal URL and credentials, plus
 * the cached Basic credential string. Failures are passed through CommonMethod.LogException and
 * rethrown, while a non-success HTTP status gives null.
 */
using System;
using System.IO;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.HosFees.Hddt.Viettel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PELBETOR.Entity;

namespace PELBETOR.Adapter.HosFees.Hddt.Viettel
{
    public class NonHosPortal
    {
        /// <summary>
        /// Các Action đang có ở hệ thống Viettel
        /// </summary>
        enum v_MethodWS
        {
            /// <summary>
            /// Each member is turned into a path under InvoiceAPI by CreateUrl.
            /// </summary>
            createInvoice,
            getInvoiceFile,
            getInvoiceFilePortal,
            updatePaymentStatus,
            createExchangeInvoiceFile,
            cancelTransactionInvoice,
            getInvoiceLink,
            createExchangeInvoice,
        }
        
        public string Msthue { get; set; } = "";//Mã số thuế thực thi

        public string UrlPortal { get; set; } = "";//Đường dẫn truy cập Portal

        public string UserName { get; set; } = "";//Tên tài khoản truy cập Portal

        public string Password { get; set; } = "";//Mật khẩu truy cập Portal

        /// <summary>
        /// Holds the cached Basic credential string once AuthCode has been read.
        /// </summary>
        private string fAuthCode = "";//Mã mật khẩu truy cập Portal

        /// <summary>
        /// The values are stored without checks, but every request method calls new Uri(UrlPortal),
        /// so UrlPortal must be an absolute URI or each call throws.
        /// </summary>
        public NonHosPortal(string msthue, string urlPortal, string userName, string passWord)
        {
            Msthue = msthue;
            UrlPortal = urlPortal;
            UserName = userName;
            Password = passWord;
        }

        private string CreateUrl(v_MethodWS vMethod)
        {
            string action = "";
            switch (vMethod)
            {
                case v_MethodWS.createInvoice:
                    action = "InvoiceWS/createInvoice/{0}".toVFormat(Msthue);
                    break;
                case v_MethodWS.getInvoiceFile:
                    action = "InvoiceUtilsWS/getInvoiceFile";
                    break;
                case v_MethodWS.getInvoiceFilePortal:
                    action = "InvoiceUtilsWS/getInvoiceFilePortal";
                    break;
                case v_MethodWS.updatePaymentStatus:
                    action = "InvoiceWS/updatePaymentStatus";
                    break;
                case v_MethodWS.createExchangeInvoiceFile:
                    action = "InvoiceWS/createExchangeInvoiceFile";
                    break;
                case v_MethodWS.createExchangeInvoice:
                    action = "InvoiceWS/createExchangeInvoice";
                    break;
                case v_MethodWS.cancelTransactionInvoice:
                    action = "InvoiceWS/cancelTransactionInvoice";
                    break;
                case v_MethodWS.getInvoiceLink:
                    action = "InvoiceUtilsWS/getInvoiceLink";
                    break;
            }
            return "{0}/InvoiceAPI/{1}".toVFormat(UrlPortal, action);
        }
        
        private string Get_access_token()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // ServicePointManager is static, so this setting changes the allowed protocols
                    // for every later connection in the process, not just this client.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

                    client.BaseAddress = new Uri(new Uri(UrlPortal).GetLeftPart(UriPartial.Authority));
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                    var kq = new System.Collections.Generic.Dictionary<string, string>()
                    {
                        { "username", UserName },
                        { "password", Password }
                    };

                    var kq1 = new System.Net.Http.StringContent(kq.ToJsonNewtonSerialize(), System.Text.Encoding.UTF8, "application/json");
                    // .Result blocks the calling thread, and a failed request surfaces as an
                    // AggregateException, which the catch below hands to LogException.
                    var response = client.PostAsync("/auth/login", kq1).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        var result = response.Content.ReadAsStringAsync().Result;
                        if (result != "")
                        {
                            var json = JObject.Parse(result);
                            // If the reply has no access_token key, the cast yields null rather
                            // than an empty string.
                            return (string)json["access_token"];
                        }
                    }
                    return "";
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        private System.Net.Http.HttpResponseMessage CreateResponse(v_MethodWS vMethod, string jsonData)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(UrlPortal);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                    // Caps buffered response content at 2000005000 bytes, just under int.MaxValue,
                    // and larger replies make the request fail.
                    client.MaxResponseContentBufferSize = 2000005000;

                    // Sends "Basic " followed by the base64 of "UserName:Password" taken from
                    // AuthCode.
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", AuthCode);

                    var sTypeMedia = "application/json";
                    // Cancellation bodies are form-encoded, so jsonData must already be in
                    // name=value&... form for that method.
                    if (vMethod == v_MethodWS.cancelTransactionInvoice)
                        sTypeMedia = "application/x-www-form-urlencoded";

                    var kq = new System.Net.Http.StringContent(jsonData, System.Text.Encoding.UTF8, sTypeMedia);
                    var sUrl = CreateUrl(vMethod);
                    // sUrl is absolute, so it replaces BaseAddress entirely.
                    var response = client.PostAsync(sUrl, kq).Result;
                    // The response outlives the disposed client. PostAsync reads the full content
                    // by default, so callers can still read it.
                    return response;
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), vMethod, jsonData);
            }
        }


        /// <summary>
        /// Khóa bảo mật kết nối đến hệ thống EInvoice
        /// </summary>
        private string AuthCode
        {
            get
            {
                // Computed once and then reused, so changing UserName or Password after the first
                // request does not change the header. Encoding.ASCII turns non-ASCII characters
                // into '?'. For example, "u" and "p" give "u:p", which becomes "dTpw".
                if (fAuthCode.IsEmpty())
                    fAuthCode = Convert.ToBase64String(Encoding.ASCII.GetBytes(string.Format("{0}:{1}", UserName, Password)));
                return fAuthCode;
            }
        }

        /// <summary>
        /// Tạo hóa đơn ở Viettel từ xml/Json lấy từ bệnh viện
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public InvoiceResult CreateInvoiceByJsonData(string jsonData)
        {
            try
            {
                // This exception and the one below are caught by this method's own catch and
                // passed to LogException again with jsonData.
                if (jsonData.IsEmpty()) throw new Exception("Chưa khởi tạo hóa đơn.");
                var response = CreateResponse(v_MethodWS.createInvoice, jsonData);
                if (response.IsNull())
                {
                    throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống E-Invoice Viettel"));
                }
                // A non-success status falls through to return null. The body is not checked for a
                // portal error code here, unlike DeleteInvoice and GetInvoicePdf.
                if (response.IsNotNull() && response.IsSuccessStatusCode)
                {
                    var result = response.Content.ReadAsStringAsync().Result;
                    // An empty or unparsable reply depends on toJSonDeSerialize's behaviour, and
                    // any exception it throws goes to the catch.
                    return result.toJSonDeSerialize<InvoiceResult>();
                }
                return null;
            }
            catch (Exception ex)
            {
                var ex2 = CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), jsonData);
                throw ex2;
            }
        }

        /// <summary>
        /// Tạo hóa đơn ở Viettel từ dữ liệu từ bệnh viện
        /// </summary>
        /// <param name="objInvoice"></param>
        /// <returns></returns>
        public InvoiceResult CreateInvoiceByInvoice(Entity.HosFees.Hddt.Viettel.Invoice objInvoice)
        {
            try
            {
                // A null invoice returns null without contacting the portal.
                if (objInvoice.IsNotNull())
                {
                    // Any failure inside the delegated call has already been through LogException
                    // there, and it is passed through LogException once more here with objInvoice.
                    return CreateInvoiceByJsonData(objInvoice.ToJsonNewtonSerialize());
                }
                return null;
            }
            catch (Exception ex)
            {
                var ex2 = CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), objInvoice);
                throw ex2;
            }
        }

        /// <summary>
        /// Xóa hóa đơn ở Viettel
        /// </summary>
        /// <param name="invoiceDel"></param>
        /// <returns></returns>
        public InvoiceResult DeleteInvoice(InvoiceDel invoiceDel)
        {
            try
            {
                // Only null is rejected. A null invoiceNo makes the Replace call below throw,
                // which ends up in the catch.
                if (invoiceDel.IsNull()) throw new Exception("Chưa khởi tạo hóa đơn.");

                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(UrlPortal);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                    client.MaxResponseContentBufferSize = 2000005000;

                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", AuthCode);


                    // The body is built by hand, and no field is URL-encoded except the slash in
                    // invoiceNo.
                    var sTypeMedia = "application/x-www-form-urlencoded";
                    string body = "";


                    body += "supplierTaxCode={0}".toVFormat(invoiceDel.supplierTaxCode);
                    // Escapes "/" so the number survives form decoding; for example, "K1/23" is
                    // sent as "K1%2F23".
                    body += "&invoiceNo={0}".toVFormat(invoiceDel.invoiceNo.Replace("/", "%2F"));
                    body += "&strIssueDate={0}".toVFormat(invoiceDel.strIssueDate);
                    body += "&additionalReferenceDesc={0}".toVFormat(invoiceDel.additionalReferenceDesc);
                    body += "&additionalReferenceDate={0}".toVFormat(invoiceDel.additionalReferenceDate);

                    var kq = new System.Net.Http.StringContent(body, System.Text.Encoding.UTF8, sTypeMedia);
                    var sUrl = CreateUrl(v_MethodWS.cancelTransactionInvoice);
                    var response = client.PostAsync(sUrl, kq).Result;
                    if (response.IsNull())
                    {
                        throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống E-Invoice Viettel"));
                    }
                    if (response.IsNotNull() && response.IsSuccessStatusCode)
                    {
                        var result = response.Content.ReadAsStringAsync().Result;
                        InvoiceResult objResult = result.toJSonDeSerialize<InvoiceResult>();
                        // A reply that parses but carries a non-null errorCode is treated as a
                        // failure even though the HTTP status was successful.
                        if (objResult.IsNotNull() && objResult.errorCode.IsNotNull())
                        {
                            throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Sai cấu trúc với hệ thống E-Invoice Viettel.\n{0}".toVFormat(objResult.toJSonSerialize())));
                        }
                        return objResult;
                    }
                    // Returns null after a non-success HTTP status; only a portal errorCode
                    // raises an exception.
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Passes invoiceDel to LogException so the failing request can be traced.
                var ex2 = CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), invoiceDel);
                throw ex2;
            }
        }

        /// <summary>
        /// Lấy file PDF theo thông tin hóa đơn 
        /// </summary>
        /// <param name="hoten"></param>
        /// <param name="ngayct"></param>
        /// <param name="quyen"></param>
        /// <param name="sohoadon"></param>
        /// <returns></returns>
        public byte[] GetInvoicePdf(string hoten, DateTime ngayct, string quyen, string sohoadon)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(UrlPortal);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                    client.MaxResponseContentBufferSize = 2000005000;

                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", AuthCode);

                    var sTypeMedia = "application/x-www-form-urlencoded";
                    string body = "";

                    body += "supplierTaxCode={0}".toVFormat(Msthue);
                    // The invoice number is the series and number joined with no separator, with
                    // "/" escaped as in DeleteInvoice.
                    body += "&invoiceNo={0}".toVFormat((quyen + sohoadon).Replace("/", "%2F"));
                    // hoten is appended without any escaping, so '&' or '=' in the name would
                    // split the form fields.
                    body += "&exchangeUser=" + hoten;
                    // Sends a 14-digit year-month-day-hour-minute-second string.
                    body += "&strIssueDate=" + ngayct.toStringChuan("yyyyMMddHHmmss");

                    var kq = new System.Net.Http.StringContent(body, System.Text.Encoding.UTF8, sTypeMedia);
                    var sUrl = CreateUrl(v_MethodWS.createExchangeInvoiceFile);
                    var response = client.PostAsync(sUrl, kq).Result;


                    if (response.IsNull())
                    {
                        throw CommonMethod.LogException(new Exception(), new System.Diagnostics.StackFrame().GetMethod(), new Exception("Không kết nối được với hệ thống E-Invoice Viettel"));
                    }
                    if (response.IsNotNull() && response.IsSuccessStatusCode)
                    {
                        var result = response.Content.ReadAsStringAsync().Result;
                        InvoiceResult objResult = result.toJSonDeSerialize<InvoiceResult>();
                        // A portal errorCode is raised as an exception here, before any file
                        // handling.
                        if (objResult.IsNotNull() && objResult.errorCode.IsNotNull())
                        {
                            throw CommonMethod.LogException(new Exception("Sai cấu trúc với hệ thống E-Invoice Viettel.\n{0}".toVFormat(objResult.toJSonSerialize())));
                        }
                        // Both the base64 content and the file name must be non-empty, or the
                        // method falls through to return null.
                        if (objResult.IsNotNull() && objResult.fileToBytes.IsNotEmpty() && objResult.fileName.IsNotEmpty())
                        {
                            byte[] arr_byte = Convert.FromBase64String(objResult.fileToBytes);
                            // Path.GetFileName removes any directory parts from the portal's file
                            // name, so the PDF always lands in an InvoicePdf folder next to the
                            // running executable.
                            string vFile = ClsAppRun.pathDirExeRunning.forceCombineAndCreateFolder("InvoicePdf").forceCombinePath(Path.GetFileName(objResult.fileName) + ".pdf");
                            // File.WriteAllBytes replaces any existing file with the same name.
                            File.WriteAllBytes(vFile, arr_byte);
                            // Decodes the same base64 string again, so the caller receives a
                            // separate array with the same bytes as the one written to disk.
                            return Convert.FromBase64String(objResult.fileToBytes);
                        }
                    }
                    // Reached on a non-success status or when the reply lacks file content or a
                    // name.
                    return null;
                }
            }
            catch (Exception ex)
            {
                // All four inputs go to LogException so the request can be reproduced from the
                // log.
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), hoten, ngayct, quyen, sohoadon);
            }
        }
    }
}
