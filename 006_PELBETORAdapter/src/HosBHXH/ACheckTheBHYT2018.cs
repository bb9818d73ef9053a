/*
 * Looks up health insurance records on a remote inspection gateway over HTTP. Every public method
 * starts the same way: it posts the configured account as form data to api/token/take, and it
 * accepts the session only when the body's maKetQua is "200". After that, each method passes the
 * access_token, the id_token and the same credentials as escaped query parameters to a second
 * endpoint, with any card data sent as a JSON body. Each call builds and disposes its own
 * HttpClient and takes a fresh token, so no session outlives a call. The only shared mutable state
 * is the lazily cached option object and the process-wide TLS settings changed by
 * NhanThongTinCSKCB.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Adapter.Common;

namespace PELBETOR.Adapter.HosBHXH
{
    /// <summary>
    /// Holds only static members. The account name, password and base URL are read from
    /// ACheckTheBHYT on every call rather than stored here.
    /// </summary>
    public class ACheckTheBHYT2018
    {
        /// <summary>
        /// Backing store for optionBHXH. It stays null until that property is first read.
        /// </summary>
        private static EOptionBHXH foptionBHXH;
        /// <summary>
        /// Returns the gateway session, or null. An HTTP failure gives null silently. A successful
        /// response whose maKetQua is not "200" shows a warning first and then gives null. Network
        /// or parsing exceptions are not caught and reach the caller, wrapped in AggregateException
        /// because of the blocking .Result calls.
        /// </summary>
        public static KQPhienLamViec GetToken()
        {
            // The settings are checked in order: user name, then password, then URL. The first
            // empty one throws a plain Exception whose text names the configuration key in
            // brackets.
            if (ACheckTheBHYT.UserName.IsEmpty()) throw new Exception("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.taikhoan].");
            if (ACheckTheBHYT.Password.IsEmpty()) throw new Exception("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.matkhau].");
            if (ACheckTheBHYT.Url.IsEmpty()) throw new Exception("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.url].");
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(ACheckTheBHYT.Url);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var ApiToken = new ApiToken { username = ACheckTheBHYT.UserName, password = ACheckTheBHYT.Password };
                
                // FormUrlEncodedContent encodes the pair as an application/x-www-form-urlencoded
                // body, so special characters in the password are escaped for the form.
                var p = new Dictionary<string, string> { { "username", ACheckTheBHYT.UserName }, { "password", ACheckTheBHYT.Password } };
                var content = new FormUrlEncodedContent(p);
                // Blocks the calling thread until the response arrives. With no timeout set,
                // HttpClient's default timeout applies.
                HttpResponseMessage response = client.PostAsync("api/token/take", content).Result;
                if (response.IsSuccessStatusCode)
                {
                    KQPhienLamViec KQPhienLamViec = JsonConvert.DeserializeObject<KQPhienLamViec>(response.Content.ReadAsStringAsync().Result);
                    // maKetQua is a result code inside the body and is compared as the string
                    // "200". A response with HTTP 200 but any other code is still treated as a
                    // failed session.
                    if (KQPhienLamViec.maKetQua == "200")
                    {
                        return KQPhienLamViec;
                    }
                    else
                    {
                        // The warning includes the returned code. Execution then falls through to
                        // the final null return.
                        XMsgBox.Warn($"Không thể lấy phiên làm việc với hệ thống giám định. [maKetQua:{KQPhienLamViec.maKetQua}]");
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Fetches information for one facility code. It takes a token, then posts to
        /// api/egw/NhanThongTinCSKCB with every parameter, macskcb included, in the query string
        /// and an empty JSON body. It returns the parsed result. Any HTTP failure or JSON parse
        /// error yields null with no message, so callers cannot tell these cases apart.
        /// </summary>
        public static KQNhanThongTinCSKCB NhanThongTinCSKCB(string macskcb)
        {
            // These ServicePointManager properties are static and process-wide. Assigning Tls12
            // replaces the previous protocol set, and it affects connections opened afterwards by
            // any code in the process, including the other methods here, which do not set it
            // themselves.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            if (ACheckTheBHYT.UserName.IsEmpty()) throw new Exception("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.taikhoan].");
            if (ACheckTheBHYT.Password.IsEmpty()) throw new Exception("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.matkhau].");
            if (ACheckTheBHYT.Url.IsEmpty()) throw new Exception("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.url].");
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(ACheckTheBHYT.Url);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var ApiToken = new ApiToken { username = ACheckTheBHYT.UserName, password = ACheckTheBHYT.Password };

                var p = new Dictionary<string, string> { { "username", ACheckTheBHYT.UserName }, { "password", ACheckTheBHYT.Password } };
                var content = new FormUrlEncodedContent(p);
                HttpResponseMessage response = client.PostAsync("api/token/take", content).Result;
                if (response.IsSuccessStatusCode)
                {
                    KQPhienLamViec KQPhienLamViec = JsonConvert.DeserializeObject<KQPhienLamViec>(response.Content.ReadAsStringAsync().Result);
                    if (KQPhienLamViec.maKetQua == "200")
                    {
                        ApiKey ApiKey = KQPhienLamViec.APIKey;
                        // Each value goes through EscapeQuery so that '&', '=' or '+' inside a
                        // password or token cannot split or alter the query. For example, a
                        // password "a&b" is sent as "a%26b".
                        string request = $"username={EscapeQuery(ACheckTheBHYT.UserName)}&password={EscapeQuery(ACheckTheBHYT.Password)}&token={EscapeQuery(ApiKey.access_token)}&id_token={EscapeQuery(ApiKey.id_token)}&macskcb={EscapeQuery(macskcb)}";
                        var result = client.PostAsync("api/egw/NhanThongTinCSKCB?" + request, new StringContent("", System.Text.Encoding.UTF8, "application/json")).Result;
                        if (result.IsSuccessStatusCode)
                        {
                            var jsonString = result.Content.ReadAsStringAsync().Result;
                            // Parse errors are swallowed, and control falls to the final return
                            // null.
                            try
                            {
                                var KQNhanThongTinCSKCB = JsonConvert.DeserializeObject<KQNhanThongTinCSKCB>(jsonString);
                                return KQNhanThongTinCSKCB;
                            }
                            catch
                            { }
                        }
                    }
                    else
                    {
                        XMsgBox.Warn($"Không thể lấy phiên làm việc với hệ thống giám định. [maKetQua:{KQPhienLamViec.maKetQua}]");
                    }
                }
            }
            return null;
        }

        #region *Methods
        /// <summary>
        /// Lazily reads HisObj.OptionBHXH the first time. Later reads return that cached instance
        /// even if HisObj's value changes afterwards. A null result is re-read on the next access
        /// because the check runs again.
        /// </summary>
        private static EOptionBHXH optionBHXH
        {
            get
            {
                if (foptionBHXH.IsNull()) foptionBHXH = HisObj.OptionBHXH;
                return foptionBHXH;
            }
        }

        /// <summary>
        /// Uri.EscapeDataString throws on null, so null is turned into an empty string first.
        /// Reserved characters are percent-encoded; for example, "a b/c" becomes "a%20b%2Fc".
        /// </summary>
        private static string EscapeQuery(string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }

        /// <summary>
        /// Posts one card's name, card number and birth date to api/egw/KQNhanLichSuKCB2024 and
        /// returns the parsed history. A failed HTTP call or an unparseable body returns null
        /// without any message. Only a non-"200" session code shows a warning.
        /// </summary>
        public static KQNhanLichSuKCB2018 NhanLichSuKCB_old(string maThe, string hoTen, string ngaySinh)
        {
            if (ACheckTheBHYT.UserName.IsEmpty()) throw new Exception("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.taikhoan].");
            if (ACheckTheBHYT.Password.IsEmpty()) throw new Exception("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.matkhau].");
            if (ACheckTheBHYT.Url.IsEmpty()) throw new Exception("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.url].");
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(ACheckTheBHYT.Url);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var ApiToken = new ApiToken { username = ACheckTheBHYT.UserName, password = ACheckTheBHYT.Password };

                var p = new Dictionary<string, string> { { "username", ACheckTheBHYT.UserName }, { "password", ACheckTheBHYT.Password } };
                var content = new FormUrlEncodedContent(p);
                HttpResponseMessage response = client.PostAsync("api/token/take", content).Result;
                if (response.IsSuccessStatusCode)
                {
                    // The dmnhanvien_thongtuyen instance supplies the cccdCb and hoTenCb values
                    // placed in the request body alongside the card data.
                    dmnhanvien_thongtuyen dmnhanvien_thongtuyen = new dmnhanvien_thongtuyen();
                    KQPhienLamViec KQPhienLamViec = JsonConvert.DeserializeObject<KQPhienLamViec>(response.Content.ReadAsStringAsync().Result);
                    if (KQPhienLamViec.maKetQua == "200")
                    {
                        ApiKey ApiKey = KQPhienLamViec.APIKey;
                        // Only the session tokens and credentials go in the query string. The card
                        // data travels in the JSON body built next.
                        string request = $"token={EscapeQuery(ApiKey.access_token)}&id_token={EscapeQuery(ApiKey.id_token)}&username={EscapeQuery(ACheckTheBHYT.UserName)}&password={EscapeQuery(ACheckTheBHYT.Password)}";
                        var ApiTheBHYT2018 = new ApiTheBHYT2018 { hoTen = hoTen, maThe = maThe, ngaySinh = ngaySinh, cccdCb = dmnhanvien_thongtuyen.cccdCbCheckThongTuyen(), hoTenCb = dmnhanvien_thongtuyen.hoTenCbCheckThongTuyen() };

                        // The request body is written with JavaScriptSerializer, while responses
                        // are read with Json.NET. ngaySinh is sent exactly as the caller passed
                        // it, with no date formatting here.
                        string dataJsonContent = new JavaScriptSerializer().Serialize(ApiTheBHYT2018);
                        // The tokens ride in the query string while the body holds hoTen, maThe,
                        // ngaySinh, cccdCb and hoTenCb.
                        HttpResponseMessage responseMessage = client.PostAsync("api/egw/KQNhanLichSuKCB2024?" + request, new StringContent(dataJsonContent, System.Text.Encoding.UTF8, "application/json")).Result;
                        if (responseMessage.IsSuccessStatusCode)
                        {
                            var jsonString = responseMessage.Content.ReadAsStringAsync().Result;
                            try
                            {
                                var KQNhanLichSuKCB2018 = JsonConvert.DeserializeObject<KQNhanLichSuKCB2018>(jsonString);
                                return KQNhanLichSuKCB2018;
                            }
                            catch
                            { }
                        }
                    }else
                    {
                        XMsgBox.Warn($"Không thể lấy phiên làm việc với hệ thống giám định. [maKetQua:{KQPhienLamViec.maKetQua}]");
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same request as the single-card lookup above, but every failure inside the try shows an
        /// error box and returns null. The three configuration checks run before the try, so their
        /// ArgumentException goes straight to the caller and never reaches the ArgumentException
        /// handler at the bottom.
        /// </summary>
        public static KQNhanLichSuKCB2018 NhanLichSuKCB(string maThe, string hoTen, string ngaySinh)
        {

            if (string.IsNullOrEmpty(ACheckTheBHYT.UserName))
                throw new ArgumentException("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.taikhoan].");
            if (string.IsNullOrEmpty(ACheckTheBHYT.Password))
                throw new ArgumentException("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.matkhau].");
            if (string.IsNullOrEmpty(ACheckTheBHYT.Url))
                throw new ArgumentException("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.url].");
            // Both strings are declared outside the try so every handler can append request to its
            // message. request stays "" until the body is serialized, so failures at the token
            // step end their message with an empty detail.
            string message = "";
            string request = "";
            try
            {

                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(ACheckTheBHYT.Url);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    var p = new Dictionary<string, string>
                    {
                        { "username", ACheckTheBHYT.UserName },
                        { "password", ACheckTheBHYT.Password }
                    };

                    var content = new FormUrlEncodedContent(p);

                    // An exception from PostAsync(...).Result arrives wrapped in an
                    // AggregateException. Network failures therefore reach the general Exception
                    // handler below rather than the HttpRequestException one.
                    try
                    {
                        HttpResponseMessage response = client.PostAsync("api/token/take", content).Result;

                        if (response.IsSuccessStatusCode)
                        {
                            dmnhanvien_thongtuyen dmnhanvien_thongtuyen = new dmnhanvien_thongtuyen();

                            KQPhienLamViec kqPhienLamViec = JsonConvert.DeserializeObject<KQPhienLamViec>(
                                response.Content.ReadAsStringAsync().Result);

                            // Only a body code of "200" continues. Any other code is reported with
                            // that code and ends in null.
                            if (kqPhienLamViec.maKetQua == "200")
                            {
                                ApiKey apiKey = kqPhienLamViec.APIKey;
                                string request1 = $"token={EscapeQuery(apiKey.access_token)}&id_token={EscapeQuery(apiKey.id_token)}&username={EscapeQuery(ACheckTheBHYT.UserName)}&password={EscapeQuery(ACheckTheBHYT.Password)}";

                                var apiTheBhyt = new ApiTheBHYT2018
                                {
                                    hoTen = hoTen,
                                    maThe = maThe,
                                    ngaySinh = ngaySinh,
                                    cccdCb = dmnhanvien_thongtuyen.cccdCbCheckThongTuyen(),
                                    hoTenCb = dmnhanvien_thongtuyen.hoTenCbCheckThongTuyen()
                                };

                                // From here on, request holds the serialized body. Later error
                                // messages therefore show the card data and the cccdCb and hoTenCb
                                // values that were sent.
                                request=new JavaScriptSerializer().Serialize(apiTheBhyt);

                                HttpResponseMessage responseMessage = client.PostAsync(
                                        "api/egw/KQNhanLichSuKCB2024?" + request1,
                                        new StringContent(request, System.Text.Encoding.UTF8, "application/json"))
                                    .Result;

                                if (responseMessage.IsSuccessStatusCode)
                                {
                                    string jsonString = responseMessage.Content.ReadAsStringAsync().Result;
                                    try
                                    {
                                         
                                        // If the body is the JSON literal null, Json.NET returns
                                        // null, and that null is passed back with no message.
                                        var kqNhanLichSuKcb2018 = JsonConvert.DeserializeObject<KQNhanLichSuKCB2018>(jsonString);
                                        return kqNhanLichSuKcb2018;
                                        
                                    }
                                    catch (Exception ex)
                                    {
                                        message = $"Lỗi khi xử lý kết quả từ hệ thống: {ex.Message}";
                                        message += "\nThông tin user thực hiện: "+request;
                                        XMsgBox.Error(message);
                                        return null;
                                    }
                                }

                                // Reached only when the history call's HTTP status is not a
                                // success, because the successful branch always returns.
                                message = "Không thể lấy kết quả từ hệ thống giám định.";
                                message += "\nThông tin user thực hiện: "+ request;
                                XMsgBox.Error(message);
                                return null;
                            }
                            else
                            {
                                message =
                                    $"Không thể lấy phiên làm việc với hệ thống giám định. [maKetQua:{kqPhienLamViec.maKetQua}]";
                                message += "\nThông tin user thực hiện: " + request;
                                XMsgBox.Error(message);
                                return null;
                            }
                        }
                        else
                        {
                            // The message carries the HTTP status from the token request, such as
                            // Unauthorized, rather than a body code.
                            message = $"Không thể kết nối đến hệ thống giám định. Mã lỗi HTTP: {response.StatusCode}";
                            message += "\nThông tin user thực hiện: " + request;
                            XMsgBox.Error(message);
                            return null;
                        }
                    }
                    catch (HttpRequestException httpEx)
                    {
                        // The message reports the exception text plus whatever request held at
                        // that moment.
                        message = $"Lỗi kết nối đến API: {httpEx.Message}";
                        message += "\nThông tin user thực hiện: " + request;
                        XMsgBox.Error(message);
                        return null;
                    }
                    catch (Exception apiEx)
                    {
                        message = $"Lỗi khi gọi API: {apiEx.Message}";
                        message += "\nThông tin user thực hiện: " + request;
                        XMsgBox.Error(message);
                        return null;
                    }
                }
            }
            catch (ArgumentException argEx)
            {
                // Catches only ArgumentExceptions raised inside the try, not the configuration
                // checks above it.
                message = $"Lỗi tham số đầu vào: {argEx.Message}";
                message += "\nThông tin user thực hiện: " + request;
                XMsgBox.Error(message);
                return null;
            }
            catch (Exception ex)
            {
                message = $"Đã xảy ra lỗi không xác định: {ex.Message}";
                message += "\nThông tin user thực hiện: " + request;
                XMsgBox.Error(message);
                return null;
            }
        }

        /// <summary>
        /// Same flow as NhanLichSuKCB, except that exceptions inside the inner try return null with
        /// no message. Bad HTTP status and non-"200" codes are still reported, so only network or
        /// runtime failures stay silent.
        /// </summary>
        public static KQNhanLichSuKCB2018 NhanLichSuKCB_Ordinal(string maThe, string hoTen, string ngaySinh)
        {
            if (string.IsNullOrEmpty(ACheckTheBHYT.UserName))
                throw new ArgumentException("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.taikhoan].");
            if (string.IsNullOrEmpty(ACheckTheBHYT.Password))
                throw new ArgumentException("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.matkhau].");
            if (string.IsNullOrEmpty(ACheckTheBHYT.Url))
                throw new ArgumentException("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.url].");
            string message = "";
            string request = "";
            try
            {

                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(ACheckTheBHYT.Url);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    var p = new Dictionary<string, string>
                    {
                        { "username", ACheckTheBHYT.UserName },
                        { "password", ACheckTheBHYT.Password }
                    };

                    var content = new FormUrlEncodedContent(p);

                    try
                    {
                        HttpResponseMessage response = client.PostAsync("api/token/take", content).Result;

                        if (response.IsSuccessStatusCode)
                        {
                            dmnhanvien_thongtuyen dmnhanvien_thongtuyen = new dmnhanvien_thongtuyen();

                            KQPhienLamViec kqPhienLamViec = JsonConvert.DeserializeObject<KQPhienLamViec>(
                                response.Content.ReadAsStringAsync().Result);

                            if (kqPhienLamViec.maKetQua == "200")
                            {
                                ApiKey apiKey = kqPhienLamViec.APIKey;
                                string request1 = $"token={EscapeQuery(apiKey.access_token)}&id_token={EscapeQuery(apiKey.id_token)}&username={EscapeQuery(ACheckTheBHYT.UserName)}&password={EscapeQuery(ACheckTheBHYT.Password)}";

                                var apiTheBhyt = new ApiTheBHYT2018
                                {
                                    hoTen = hoTen,
                                    maThe = maThe,
                                    ngaySinh = ngaySinh,
                                    cccdCb = dmnhanvien_thongtuyen.cccdCbCheckThongTuyen(),
                                    hoTenCb = dmnhanvien_thongtuyen.hoTenCbCheckThongTuyen()
                                };
                                // Stored in request so later error messages can include the body
                                // that was sent.
                                request = new JavaScriptSerializer().Serialize(apiTheBhyt);

                                HttpResponseMessage responseMessage = client.PostAsync(
                                        "api/egw/KQNhanLichSuKCB2024?" + request1,
                                        new StringContent(request, System.Text.Encoding.UTF8, "application/json"))
                                    .Result;

                                if (responseMessage.IsSuccessStatusCode)
                                {
                                    string jsonString = responseMessage.Content.ReadAsStringAsync().Result;
                                    try
                                    {
                                        var kqNhanLichSuKcb2018 = JsonConvert.DeserializeObject<KQNhanLichSuKCB2018>(jsonString);
                                        return kqNhanLichSuKcb2018;
                                    }
                                    catch (Exception ex)
                                    {
                                        message = $"Lỗi khi xử lý kết quả từ hệ thống: {ex.Message}";
                                        message += "\nThông tin user thực hiện: " + request;
                                        XMsgBox.Error(message);
                                        return null;
                                    }
                                }

                                // Reached only when the history call fails at the HTTP level; a
                                // successful status always returns above.
                                message = "Không thể lấy kết quả từ hệ thống giám định.";
                                message += "\nThông tin user thực hiện: " + request;
                                XMsgBox.Error(message);
                                return null;
                            }
                            else
                            {
                                message = $"Không thể lấy phiên làm việc với hệ thống giám định. [maKetQua:{kqPhienLamViec.maKetQua}]";
                                message += "\nThông tin user thực hiện: " + request;
                                XMsgBox.Error(message);
                                return null;
                            }
                        }
                        else
                        {
                            message = $"Không thể kết nối đến hệ thống giám định. Mã lỗi HTTP: {response.StatusCode}";
                            message += "\nThông tin user thực hiện: " + request;
                            XMsgBox.Error(message);
                            return null;
                        }
                    }
                    catch (System.Net.Http.HttpRequestException)
                    {
                        // Swallowed with no message, unlike the matching handler in NhanLichSuKCB.
                        return null;
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
            }
            catch (ArgumentException argEx)
            {
                // The outer handlers see only exceptions raised outside the inner try. One example
                // is the Uri constructor rejecting a malformed Url, which lands in the general
                // handler because UriFormatException is not an ArgumentException.
                message = $"Lỗi tham số đầu vào: {argEx.Message}";
                message += "\nThông tin user thực hiện: " + request;
                XMsgBox.Error(message);
                return null;
            }
            catch (Exception ex)
            {
                message = $"Đã xảy ra lỗi không xác định: {ex.Message}";
                message += "\nThông tin user thực hiện: " + request;
                XMsgBox.Error(message);
                return null;
            }
        }


        /// <summary>
        /// Batch version. A null or empty list is returned as is, before the configuration checks,
        /// so it needs no settings. Otherwise one token serves every item, and each item is posted
        /// in turn, with its parsed result stored back on it through SetKQNhanLichSuKCB2018. On
        /// success the same list instance is returned. A failed token request returns null, and
        /// exceptions are rethrown after the wait dialog closes.
        /// </summary>
        public static List<ApiTheBHYTOnHis2018> NhanLichSuKCB(List<ApiTheBHYTOnHis2018> listApiTheBHYTOnHis2018, Form parentForm, bool showWaitting)
        {
            if (listApiTheBHYTOnHis2018.IsNullOrNotAny()) return listApiTheBHYTOnHis2018;
            if (ACheckTheBHYT.UserName.IsEmpty()) throw new Exception("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.taikhoan].");
            if (ACheckTheBHYT.Password.IsEmpty()) throw new Exception("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.matkhau].");
            if (ACheckTheBHYT.Url.IsEmpty()) throw new Exception("Chưa cấu hình tham số tài khoản BHXH [congdulieuBHXH.url].");
            // The wait dialog is optional so the batch can run without UI. When it is shown, it is
            // closed on every exit path, including failures and exceptions.
            if (showWaitting)
            {
                // The same dialog is reused for per-item progress text below. It is closed on each
                // exit path.
                XWait.waitSet("Đang thực hiện kết nối với BHXH....", parentForm);
            }
            // This try exists so the catch below can close the dialog before an exception leaves
            // the method.
            try
            {
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(ACheckTheBHYT.Url);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var ApiToken = new ApiToken { username = ACheckTheBHYT.UserName, password = ACheckTheBHYT.Password };

                var p = new Dictionary<string, string> { { "username", ACheckTheBHYT.UserName }, { "password", ACheckTheBHYT.Password } };
                var content = new FormUrlEncodedContent(p);
                HttpResponseMessage response = client.PostAsync("api/token/take", content).Result;
                if (response.IsSuccessStatusCode)
                {
                    dmnhanvien_thongtuyen dmnhanvien_thongtuyen = new dmnhanvien_thongtuyen();
                    KQPhienLamViec KQPhienLamViec = JsonConvert.DeserializeObject<KQPhienLamViec>(response.Content.ReadAsStringAsync().Result);
                    if (KQPhienLamViec.maKetQua == "200")
                    {
                        ApiKey ApiKey = KQPhienLamViec.APIKey;
                        // Items are processed one after another, on the calling thread, with the
                        // shared client and token. A failure on one item does not stop the rest.
                        listApiTheBHYTOnHis2018.ForEachIfNotNull(apiTheCheck =>
                        {
                            // The position comes from IndexOf, so the first matching entry's index
                            // is shown. For a list of 3, the second distinct item shows
                            // "[2/3:name(card)]".
                            if (showWaitting) XWait.waitSet($"Đang lấy dữ liệu [{listApiTheBHYTOnHis2018.IndexOf(apiTheCheck) + 1}/{listApiTheBHYTOnHis2018.Count}:{apiTheCheck.hoTen}({apiTheCheck.maThe})]...", parentForm);

                            // The query is rebuilt for each item, but its values are identical
                            // each time because the token and credentials do not change inside the
                            // loop.
                            string request = $"token={EscapeQuery(ApiKey.access_token)}&id_token={EscapeQuery(ApiKey.id_token)}&username={EscapeQuery(ACheckTheBHYT.UserName)}&password={EscapeQuery(ACheckTheBHYT.Password)}";
                            var ApiTheBHYT2018 = new ApiTheBHYT2018 { hoTen = apiTheCheck.hoTen, maThe = apiTheCheck.maThe, ngaySinh = apiTheCheck.ngaySinh, cccdCb = dmnhanvien_thongtuyen.cccdCbCheckThongTuyen(), hoTenCb = dmnhanvien_thongtuyen.hoTenCbCheckThongTuyen() };
                            string dataJsonContent = new JavaScriptSerializer().Serialize(ApiTheBHYT2018);
                            HttpResponseMessage responseMessage = client.PostAsync("api/egw/KQNhanLichSuKCB2024?" + request, new StringContent(dataJsonContent, System.Text.Encoding.UTF8, "application/json")).Result;
                            if (responseMessage.IsSuccessStatusCode)
                            {
                                var jsonString = responseMessage.Content.ReadAsStringAsync().Result;
                                
                                try
                                {
                                    var KQNhanLichSuKCB = JsonConvert.DeserializeObject<KQNhanLichSuKCB2018>(jsonString);
                                    
                                    // A null result skips the note copy but still reaches
                                    // SetKQNhanLichSuKCB2018 below.
                                    if (KQNhanLichSuKCB.IsNotNull())
                                    {
                                        try
                                        {
                                            // The result's ghichu text is copied into
                                            // MessageOnWeb.message. A failure in this assignment
                                            // is ignored and the result is still stored.
                                            KQNhanLichSuKCB.MessageOnWeb = new MessageOnWeb { message = KQNhanLichSuKCB.ghichu };
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    
                                    // Not reached when the HTTP call fails or parsing throws, so
                                    // those items keep whatever result they already had.
                                    apiTheCheck.SetKQNhanLichSuKCB2018(KQNhanLichSuKCB);
                                }
                                catch
                                { }
                            }
                        });
                        // Closes the dialog only after the last item, then returns the same list
                        // that was passed in, now updated in place.
                        if (showWaitting) XWait.nowait();
                        return listApiTheBHYTOnHis2018;
                    }
                    else
                    {
                        // The dialog is closed before the warning is shown. The method then falls
                        // through to return null.
                        if (showWaitting) XWait.nowait();
                        XMsgBox.Warn($"Không thể lấy phiên làm việc với hệ thống giám định. [maKetQua:{KQPhienLamViec.maKetQua}]");
                    }
                }
                else if (showWaitting) XWait.nowait();
            }
            }
            catch
            {
                // Exceptions reach here after the dialog may still be open. It is closed, and the
                // original exception is rethrown with its stack intact.
                if (showWaitting) XWait.nowait();
                throw;
            }
            // Reached on a non-success token response or a non-"200" session code.
            return null;
        }

        /// <summary>
        /// Fetches the detailed record for one maHoSo. There are no configuration checks, so a null
        /// or empty Url fails in the Uri constructor instead of producing the configuration
        /// message. A record is returned only when its body code is "200". Every other
        /// non-exception outcome returns a new empty KQNhanHoSoKCBChiTiet2018 rather than null, so
        /// callers must check its fields.
        /// </summary>
        public static KQNhanHoSoKCBChiTiet2018 ChiTietKCB(long maHoSo)
        {
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(ACheckTheBHYT.Url);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var ApiToken = new ApiToken { username = ACheckTheBHYT.UserName, password = ACheckTheBHYT.Password };

                var p = new Dictionary<string, string> { { "username", ACheckTheBHYT.UserName }, { "password", ACheckTheBHYT.Password } };
                var content = new FormUrlEncodedContent(p);
                HttpResponseMessage response = client.PostAsync("api/token/take", content).Result;
                if (response.IsSuccessStatusCode)
                {
                    KQPhienLamViec KQPhienLamViec = JsonConvert.DeserializeObject<KQPhienLamViec>(response.Content.ReadAsStringAsync().Result);
                    if (KQPhienLamViec.maKetQua == "200")
                    {
                        ApiKey ApiKey = KQPhienLamViec.APIKey;
                        // maHoSo is a long and is written without escaping. Its text has only
                        // digits and an optional minus sign, for example "&maHoSo=12345".
                        string request = $"token={EscapeQuery(ApiKey.access_token)}&id_token={EscapeQuery(ApiKey.id_token)}&username={EscapeQuery(ACheckTheBHYT.UserName)}&password={EscapeQuery(ACheckTheBHYT.Password)}&maHoSo={maHoSo}";
                        var ApiTheBHYT2018 = new KQNhanHoSoKCBChiTiet2018();
                        // The body is an empty KQNhanHoSoKCBChiTiet2018 instance serialized to
                        // JSON. The record is selected only by the query parameters.
                        string dataJsonContent = new JavaScriptSerializer().Serialize(ApiTheBHYT2018);
                        HttpResponseMessage responseMessage = client.PostAsync("api/egw/nhanHoSoKCBChiTiet?" + request, new StringContent(dataJsonContent, System.Text.Encoding.UTF8, "application/json")).Result;
                        if (responseMessage.IsSuccessStatusCode)
                        {
                            var jsonString = responseMessage.Content.ReadAsStringAsync().Result;
                            try
                            {
                                var kqhskcb = JsonConvert.DeserializeObject<KQNhanHoSoKCBChiTiet2018>(jsonString);
                                // A parsed body with any other code falls through to the empty
                                // default object below.
                                if (kqhskcb.maKetQua == "200")
                                {
                                    return kqhskcb;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Parse errors are passed to CommonMethod.LogException together
                                // with the current method, taken from a new StackFrame. Whatever
                                // exception that call returns is then thrown to the caller.
                                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());

                            }
                        }
                    }
                }
            }
            // Used for every non-exception failure path, so callers get an object with default
            // fields rather than null.
            return new KQNhanHoSoKCBChiTiet2018();
        }
        #endregion
    }
}
