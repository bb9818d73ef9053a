/*
 * Sends token-based calls to the SHB card API. Each request class fills its fields, signs them
 * with an MD5 checkSum over the values plus BANK_KEY, and passes its JSON to OCall.SendData. OCall
 * keeps one DoFetch, which wraps the payload in an envelope naming the method, the full SHB
 * resource URL and the partner headers, then POSTs that envelope to urlBv. The raw reply text
 * returns along the same path and is deserialized into the matching result class.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RestSharp;
using Newtonsoft.Json;
using System.Net;
using static System.Net.WebRequestMethods;
using Newtonsoft.Json.Serialization;
using PELBETOR.Common;
namespace PELBETOR.PAY.SHB.Apis
{
    public class doUnLinkToken
    {
        public string token { get; set; } = "";
        public string checkSum { get; set; } = "";
        /// <summary>
        /// new doUnLinkToken() picks this overload over the optional-argument one, so token and
        /// checkSum stay empty and the request goes out unsigned.
        /// </summary>
        public doUnLinkToken() { }
        public doUnLinkToken(string token = "")
        {
            this.token = token;
            // Uppercase hex MD5 of the token followed directly by the bank key, with no separator.
            this.checkSum = OCall.CreateMD5(token + OCall.BANK_KEY);
        }
        public doUnLinkTokenResult SendData()
        {
            try
            {
                // Both token and checkSum travel in the body; the resource name becomes the last
                // segment of the SHB URL built in createJsonData.
                var res = OCall.SendData("doUnLinkToken", this.ToJsonNewtonSerialize());
                return res.ToJsonNewtonDeSerialize<doUnLinkTokenResult>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
    public class doUnLinkTokenResult
    {
        public string errorCode { get; set; }
        public string errorDesc { get; set; }
    }
    public class getTokenInfo
    {
        public string token { get; set; } = "";
        public string checkSum { get; set; } = "";
        public getTokenInfo() { }
        public getTokenInfo(string token = "")
        {
            this.token = token;
            this.checkSum = OCall.CreateMD5(token + OCall.BANK_KEY);
        }
        public getTokenInfoResult SendData()
        {
            try
            {
                var res = OCall.SendData("getTokenInfo", this.ToJsonNewtonSerialize());
                return res.ToJsonNewtonDeSerialize<getTokenInfoResult>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
    public class getTokenInfoResult
    {
        public string accountName { get; set; } = "";
        public string mobileNumber { get; set; } = "";
        public string BM2 { get; set; } = "";
        public string BM1 { get; set; } = "";
        public string BM4 { get; set; } = "";
        /// <summary>
        /// errorCode starts at -1 and currency at VND, so these values stay when the reply has no
        /// matching field.
        /// </summary>
        public long errorCode { get; set; } = -1;
        public string BM3 { get; set; } = "";
        public string BM6 { get; set; } = "";
        public string BM5 { get; set; } = "";
        public string BM8 { get; set; } = "";
        public string BM7 { get; set; } = "";
        public string BM9 { get; set; } = "";
        public string currency { get; set; } = "VND";
        public string bankCustomerID { get; set; } = "";
        public string email { get; set; } = "";
        public string cardStatus { get; set; } = "";
        public string errorDesc { get; set; } = "";
        public string identifyNo { get; set; } = "";
        public string cardMD5 { get; set; } = "";
        public string accountNumber { get; set; } = "";
        public string customerName { get; set; } = "";
        public string token { get; set; } = "";
        public string availableBal { get; set; } = "";
        public string BM10 { get; set; } = "";
        public string customerID { get; set; } = "";
        public string cardNumber { get; set; } = "";
        public string status { get; set; } = "";
    }
    public static class OCall
    {
        /// <summary>
        /// Builds the shared DoFetch on first use and reuses it afterwards, so its URLs and partner
        /// code are read from the options only once.
        /// </summary>
        private static DoFetch DoFetch
        {
            get
            {
                if (fDoFetch.IsNull())
                    fDoFetch = new DoFetch();
                return fDoFetch;
            }
        }
        private static DoFetch fDoFetch = null;
        /// <summary>
        /// Read again on each access, so a changed option affects later checksums while DoFetch
        /// keeps the URLs it read when it was created.
        /// </summary>
        public static string BANK_KEY => PELBETOR.Adapter.Common.HisObj.OptionViettinPayTheKB.OptionSHB.BANK_KEY;
        public static string SendData(string resourcePath, string jsonData)
        {
            try
            {
                return DoFetch.sendData(resourcePath, jsonData);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns 32 uppercase hex characters; input is encoded as ASCII, so each non-ASCII
        /// character becomes '?' before hashing.
        /// </summary>
        public static string CreateMD5(string input)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }
        public static string gen_Digits(int length)
        {
            // Repeats the ten digits length times, shuffles them by sorting on fresh GUIDs and
            // keeps the first length characters; for length 12 the pool holds 120 characters, so
            // the result may repeat digits or start with 0 and must stay a string.
            var textall = new StringBuilder().Insert(0, "0123456789", length).ToString().ToCharArray();
            return string.Join("", textall.OrderBy(o => Guid.NewGuid()).Take(length));
        }
    }
    public class DoFetch
    {
        public string method { get; set; } = "post";
        public string urlBv = "http://203.0.113.10:18081/DoFetchSingleConfigAsync";
        public string urlShb { get; set; } = "http://203.0.113.20:7235/shb/ccard/v1/";
        //đối tác
        public string PartnerCode { get; set; } = "LANSAREL";
        public DoFetch()
        {
            this.method = "post";
            // These option values replace the field and property initializers above.
            var optionSHB = PELBETOR.Adapter.Common.HisObj.OptionViettinPayTheKB.OptionSHB;
            this.urlShb = optionSHB.UrlShb;
            PartnerCode = optionSHB.PartnerCode;
            this.urlBv = optionSHB.UrlBV;
        }
        /// <summary>
        /// Joins urlShb and resourcePath with exactly one slash, so a base ending in "/v1/" and a
        /// path "/getTokenInfo" give ".../v1/getTokenInfo"; JObject.Parse embeds the payload as an
        /// object, not a string, and throws unless jsonData is a JSON object.
        /// </summary>
        public string createJsonData(string resourcePath, string jsonData)
        {
            var sbbody = new
            {
                method = this.method,
                resourcePath = this.urlShb.TrimEnd('/') + "/" + resourcePath.TrimStart('/'),
                headers = new
                {
                    partnerCode = this.PartnerCode,
                    contentType = "application/json; charset=UTF-8"
                },
                jsonData = JObject.Parse(jsonData)
            };
            return sbbody.ToJsonNewtonSerialize();
        }
        public IRestResponse DoFetchResponse(Method method = Method.PATCH, string url = "", string jsonData = "", string auth = "", Dictionary<string, string> headers = null)
        {
            try
            {
                // Sets the process-wide TLS protocols on every call, which also affects other HTTP
                // traffic in the process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                Uri uri = new Uri(url);
                var client = new RestClient(url);
                client.Timeout = -1;
                var request = new RestRequest(method);
                // A null auth counts as empty, so no Authorization header is sent.
                if ((auth ?? "") != "")
                    request.AddHeader("Authorization", auth);
                if (jsonData.IsNotEmpty())
                {
                    request.AddHeader("Content-Type", "application/json");
                    request.AddParameter("application/json", jsonData, ParameterType.RequestBody);
                }
                if (headers.IsNotNullAndAny())
                {
                    headers.ForEachIfNotNull(keyPair => { request.AddHeader(keyPair.Key, keyPair.Value); });
                }
                // RestSharp's Execute reports transport errors through the returned response
                // instead of throwing them.
                IRestResponse response = client.Execute(request);
                return response;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public string sendData(string resourcePath, string jsonData)
        {
            try
            {
                // The request always goes to urlBv, and the SHB target travels inside the
                // envelope; a missing response or empty content returns "" rather than null.
                var responses = DoFetchResponse(Method.POST, urlBv, this.createJsonData(resourcePath, jsonData));
                if (responses.IsNotNull() && responses.Content.IsNotEmpty())
                    return responses.Content;
                return "";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
