/*
 * Static client for a remote prescription service, built on RestSharp. Every public call first
 * logs in with the static Username and Password to get a token, then sends its request with a
 * Bearer header. Execute reduces each reply to a single string. SendToathuoc maps DataTable rows
 * to EMR_TOATHUOC objects, posts them as a JSON array and records the outcome in the static
 * bResult. All state is static and shared by every caller in the process.
 */
using RestSharp;
using Newtonsoft.Json;
using Roo.Exe;
using System;
using System.Collections.Generic;
using System.Data;
using PELBETOR.Common;

namespace PELBETOR.Entity.EMR
{
    public class DHS
    {
        /// <summary>
        /// Url is read only when RClient is first created. It must be set before the first call,
        /// because later changes do not reach the existing client.
        /// </summary>
        public static string Url { get; set; } = "https://emr.example/";
        public static string Username { get; set; } = "connect";
        public static string Password { get; set; } = "YOUR_PASSWORD";
        /// <summary>
        /// Reflects only the most recent SendToathuoc call. DelToathuoc and GetToathuoc leave it
        /// unchanged.
        /// </summary>
        public static bool bResult { get; set; } = false;
        [JsonIgnore]
        private static PELBETOR.Common.RSharp.RClient fRClient = null;

        [JsonIgnore]
        public static PELBETOR.Common.RSharp.RClient RClient
        {
            // Creates the client lazily, on first access, using the Url of that moment. Every
            // later call reuses the same client.
            get
            {
                if (fRClient.IsNull())
                {
                    fRClient = new PELBETOR.Common.RSharp.RClient(Url);

                }
                return fRClient;
            }
        }

        /// <summary>
        /// Posts Username and Password as a JSON object to the login path. It returns the raw
        /// response without checking its status.
        /// </summary>
        private static IRestResponse GetToken()
        {
            try
            {
                var request = new RestRequest("server/his-server/api/Auth/Login", Method.POST);
                request.AddHeader("Accept-Language", "vi,vi-VN;q=0.9,en-US;q=0.8,en;q=0.7");
                request.AddHeader("Content-Type", "application/json-patch+json");
                request.AddHeader("Origin", "https://emr-test.example");
                request.AddHeader("Referer", "https://emr-test.example/server/his-server/swagger/index.html");
                request.AddHeader("Sec-Fetch-Dest", "empty");
                request.AddHeader("Sec-Fetch-Mode", "cors");
                request.AddHeader("Sec-Fetch-Site", "same-origin");
                request.AddHeader("accept", "application/json");
                request.AddHeader("sec-ch-ua", "\"Chromium\";v=\"134\", \"Not:A-Brand\";v=\"24\", \"Google Chrome\";v=\"134\"");
                request.AddHeader("sec-ch-ua-mobile", "?0");
                request.AddHeader("sec-ch-ua-platform", "\"macOS\"");
                request.AddHeader("Authorization", "••••••");
                request.AddJsonBody(new Dictionary<string, string> { { "Username", Username }, { "Password", Password } });

                IRestResponse response = RClient.Execute(request);
                return response;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Performs a new login on every call and uses the "Data" member of the login reply as the
        /// token. No token is kept between calls.
        /// </summary>
        private static string Get_access_token()
        {
            try
            {
                IRestResponse response = GetToken();
                string responseContent = response.Content;
                string access_token = responseContent.JSON_GetStringValueOrEmpty("Data");
                return access_token;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the reply's "Data" value when it equals SUCCESS, ignoring case. Otherwise it
        /// returns the "Message" value. For example, Data "Success" is returned as is, while an
        /// error reply yields its Message text.
        /// </summary>
        private static string Execute(RestRequest request)
        {
            try
            {
                IRestResponse response = RClient.Execute(request);
                var v = response.Content.JSON_GetStringValueOrEmpty("Data");
                if (v.ToUpper() != "SUCCESS")
                {
                    v = response.Content.JSON_GetStringValueOrEmpty("Message");
                }
                return v;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// dtThuoc must contain the columns stt, mahh, tenhh, sllan, sang, trua, chieu, toi, dvt,
        /// duongdung, ghichu and madt. A null or empty table makes no network call, returns "ERROR"
        /// and sets bResult to false. Every row becomes one EMR_TOATHUOC with the same patient,
        /// record and prescription identifiers.
        /// </summary>
        public static string SendToathuoc(string mabn, string maba, DataTable dtThuoc, string sohd, DateTime ngayhd, int songayuong)
        {
            try
            {
                string v = "";
                if (dtThuoc != null && dtThuoc.Rows.Count > 0)
                {
                    var context = new List<EMR_TOATHUOC>();

                    // Convert DataTable to List<Object>
                    foreach (DataRow row in dtThuoc.Rows)
                    {
                        var obj = new EMR_TOATHUOC();
                        obj.PatientCode = mabn;
                        obj.MedicalRecordNo = maba;
                        obj.PresID = sohd;
                        // A DBNull cell turns into an empty string through ToString.
                        obj.OrderNo = row["stt"]?.ToString() ?? "";
                        obj.InvCode = row["mahh"]?.ToString() ?? "";
                        obj.InvName = row["tenhh"]?.ToString() ?? "";
                        // Prefixes "0" to the number's text before parsing. For example, 3 becomes
                        // "03", which parses to 3. Only whole, non-negative values parse: 2.5
                        // gives "02.5" and -1 gives "0-1", and both make Convert.ToInt32 throw.
                        obj.TimePerDay = Convert.ToInt32("0"+row["sllan"].toDouble().ToString());
                        obj.DoseQty = 0;
                        obj.MorningQty = row["sang"].toDecimal();
                        obj.MiddayQty = row["trua"].toDecimal();
                        obj.AfternoonQty = row["chieu"].toDecimal();
                        obj.EveningQty = row["toi"].toDecimal();
                        obj.DoseUOMName = row["dvt"]?.ToString() ?? "";
                        obj.MedUsageName = row["duongdung"]?.ToString() ?? "";
                        obj.Note = row["ghichu"]?.ToString() ?? "";
                        obj.DateOfUseOrderNo = 0;
                        obj.TransferRate = "";
                        obj.TransferUnitName = "";
                        obj.PatientObject = row["madt"]?.ToString() ?? "";
                        obj.FromDate = ngayhd.ToString("yyyy-MM-dd HH:mm");
                        // The last day counts day one as ngayhd. For example, songayuong 5 ends
                        // four days after ngayhd, while songayuong 0 ends the day before it. Both
                        // dates use the "yyyy-MM-dd HH:mm" format.
                        obj.ToDate = ngayhd.AddDays(songayuong-1).ToString("yyyy-MM-dd HH:mm");
                        context.Add(obj);
                    }

                    var json = Newtonsoft.Json.JsonConvert.SerializeObject(context);

                    var request = new RestRequest("server/his-server/api/Connect/AddPrescription", Method.POST);
                    request.AddHeader("Accept-Language", "vi,vi-VN;q=0.9,en-US;q=0.8,en;q=0.7");
                    request.AddHeader("Content-Type", "application/json-patch+json");
                    request.AddHeader("Origin", "https://emr-test.example");
                    request.AddHeader("Referer", "https://emr-test.example/server/his-server/swagger/index.html");
                    request.AddHeader("Sec-Fetch-Dest", "empty");
                    request.AddHeader("Sec-Fetch-Mode", "cors");
                    request.AddHeader("Sec-Fetch-Site", "same-origin");
                    request.AddHeader("accept", "application/json");
                    request.AddHeader("sec-ch-ua", "\"Chromium\";v=\"134\", \"Not:A-Brand\";v=\"24\", \"Google Chrome\";v=\"134\"");
                    request.AddHeader("sec-ch-ua-mobile", "?0");
                    request.AddHeader("sec-ch-ua-platform", "\"macOS\"");
                    // Calling Get_access_token here adds a login round trip before the post is
                    // sent.
                    request.AddHeader("Authorization", "Bearer " + Get_access_token());
                    // The body is a JSON array of EMR_TOATHUOC objects, with the class's property
                    // names as keys.
                    request.AddParameter("application/json", Newtonsoft.Json.JsonConvert.SerializeObject(context), ParameterType.RequestBody);

                    v = Execute(request);


                }
                else v = "ERROR";
                // True only when the reduced reply equals "success", ignoring case. "ERROR" and
                // any server message give false.
                bResult = v.ToLower() == "success" ? true : false;
                return (v);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static string DelToathuoc(string sohd)
        {
            try
            {

                // sohd is appended to the query string unencoded, so it must not contain
                // characters such as & or spaces.
                var request = new RestRequest("server/his-server/api/Connect/DeletePrescription?PresID=" + sohd, Method.DELETE);
                request.AddHeader("Authorization", "Bearer " + Get_access_token());

                return Execute(request);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the same Data-or-Message string that Execute produces for every call.
        /// </summary>
        public static string GetToathuoc(string sohd)
        {
            try
            {

                var request = new RestRequest("server/his-server/api/Connect/GetPrescription?PresID=" + sohd, Method.GET);
                request.AddHeader("Authorization", "Bearer " + Get_access_token());

                return Execute(request);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// One prescription line in the posted array. Each string property defaults to "", so an unset
    /// value is sent as an empty string rather than null. The quantity values are decimals, and the
    /// counts are ints.
    /// </summary>
    public class EMR_TOATHUOC
    {
        public int TimePerDay { get; set; }
        public int DoseQty { get; set; }
        public decimal MorningQty { get; set; }
        public decimal MiddayQty { get; set; }
        public decimal AfternoonQty { get; set; }
        public decimal EveningQty { get; set; }
        public int DateOfUseOrderNo { get; set; }
        public string PatientCode { get; set; } = "";
        public string MedicalRecordNo { get; set; } = "";
        public string PresID { get; set; } = "";
        public string OrderNo { get; set; } = "";
        public string InvCode { get; set; } = "";
        public string InvName { get; set; } = "";
        public string DoseUOMName { get; set; } = "";
        public string MedUsageName { get; set; } = "";
        public string Note { get; set; } = "";
        public string TransferRate { get; set; } = "";
        public string TransferUnitName { get; set; } = "";
        public string PatientObject { get; set; } = "";
        public string FromDate { get; set; } = "";
        public string ToDate { get; set; } = "";
    }

}
