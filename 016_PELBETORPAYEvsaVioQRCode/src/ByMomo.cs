/*
 * Builds a Momo payment response for a bill. It reads the Momo options from a JSON configuration,
 * posts a signed create request to the gateway and returns the response body. Successful bodies
 * are kept in the process-wide memory cache for three minutes, under a key made from bill number
 * and amount. That cache is checked first, so a repeat call for the same bill and amount within
 * the window reuses the stored body. An empty string is returned when options are missing, are not
 * a JSON object, or the reply lacks a qrCodeUrl.
 */
using Newtonsoft.Json.Linq;
using PELBETOR.Common;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Runtime.Caching;
using System.Security.Cryptography;
using System.Text;

namespace PELBETOR.PAY.EvsaVio.QRCode
{

    public static class ByMomo
    {
        public static string genQRDataByQrListenerOptionByResponeContent(string coderunOptJson, decimal nhathuoc = 0, decimal amount = 0, string billNumber = "")
        {
            JToken optByPay = GenQRUtils.parseJTokenByOptJSON(coderunOptJson, QRBY.Momo, nhathuoc);
            if(optByPay == null) return "";

            var optMomo = optByPay as JObject;

            if(optMomo != null)
            {
                // The cache lookup comes before any request, so a bill answered in the last three
                // minutes with the same amount costs no network call.
                string qrData = GetQrData(amount, billNumber);
                if(qrData.IsNotEmpty()) return qrData;


                var para = new Dictionary<string, string>();

                foreach(JProperty prop in optMomo.Properties())
                {
                    para.Add(prop.Name, prop.Value.toVString());
                }


                if(!para.ContainsKey("amount")) para.Add("amount", "");
                if(!para.ContainsKey("requestId")) para.Add("requestId", "");
                if(!para.ContainsKey("orderId")) para.Add("orderId", "");

                // The caller's values always replace any amount, requestId or orderId from the
                // options, and requestId and orderId both get the bill number.
                para["amount"] = amount.toVString();
                para["requestId"] = billNumber.toVString();
                para["orderId"] = billNumber.toVString();

                // The signed text lists fields in a fixed alphabetical order as key=value joined
                // by &. Each is read by indexer, so options lacking accessKey, extraData, ipnUrl,
                // orderInfo, partnerCode, redirectUrl or requestType throw KeyNotFoundException
                // here.
                var rawData = "accessKey=" + para["accessKey"] + "&amount=" + para["amount"] + "&extraData=" + para["extraData"];
                rawData += "&ipnUrl=" + para["ipnUrl"] + "&orderId=" + para["orderId"] + "&orderInfo=" + para["orderInfo"];
                rawData += "&partnerCode=" + para["partnerCode"] + "&redirectUrl=" + para["redirectUrl"];
                rawData += "&requestId=" + para["requestId"] + "&requestType=" + para["requestType"];

                // The signature is computed after amount, orderId and requestId are set, so it
                // covers the values actually sent; secretKey, URL and resourceCreate must also be
                // present.
                para["signature"] = Signature(para["secretKey"], rawData);

                var client = new RestClient(para["URL"]);
                var request = new RestRequest(para["resourceCreate"], Method.POST);
                request.AddHeader("Content-Type", "application/json");
                // The secret key, URL and path serve the signing and the address only and stay out of the body.
                para.Remove("secretKey"); para.Remove("URL"); para.Remove("resourceCreate");
                request.AddJsonBody(para);

                var response = client.Execute(request);
                Console.WriteLine(response.Content);
                // Only a non-empty qrCodeUrl counts as success. The whole body is cached and
                // returned, and a failed reply caches nothing, so the next call posts again.
                string qrCodeUrl = response.Content.JSON_GetStringValueOrEmpty("qrCodeUrl");
                if(qrCodeUrl.IsNotEmpty())
                {
                    AddQrData(amount, billNumber, response.Content);
                    return response.Content;
                }
            }
            return "";
        }


        private static Dictionary<string, string> hardCodePara
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "partnerCode", "YOUR_PARTNER_CODE" },
                    { "partnerName", "partnerName" },
                    { "storeId", "YOUR_STORE_ID" },
                    { "requestType", "captureWallet" },
                    { "ipnUrl","https://momo.vn" },
                    { "redirectUrl", "https://momo.vn" },
                    { "orderId", "4GV00009" },
                    { "amount", "100000"},
                    { "lang", "vi" },
                    { "autoCapture", "true" },
                    { "orderInfo", "Thanh toán Momo" },
                    { "requestId", "4MM154044564752009" },

                    { "URL", "https://test-payment.momo.vn" },
                    { "resourceCreate", "v2/gateway/api/create" },
                    { "secretKey", "YOUR_SECRET_KEY" },
                    { "accessKey", "YOUR_ACCESS_KEY" },
                    { "description", "" },
                    { "extraData", "" },
                    { "signature", "YOUR_SIGNATURE" }
                };
            }
        }

        /// <summary>
        /// Returns HMAC-SHA256 of the UTF-8 message, keyed with the UTF-8 key, as 64 lowercase hex
        /// characters.
        /// </summary>
        private static string Signature(string key, string message)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            byte[] messageBytes = Encoding.UTF8.GetBytes(message);

            using(var hmac = new HMACSHA256(keyBytes))
            {
                byte[] hash = hmac.ComputeHash(messageBytes);
                string hashString = BitConverter.ToString(hash).Replace("-", "").ToLower();
                Console.WriteLine("HMACSHA256 hash in hex: " + hashString);
                return hashString;
            }
        }


        private static MemoryCache _cache = MemoryCache.Default;
        /// <summary>
        /// A fresh policy is built on each read, so the three-minute expiry counts from the moment
        /// an item is stored.
        /// </summary>
        private static CacheItemPolicy _defaultCacheItemPolicy
        {
            get
            {
                return new CacheItemPolicy
                {
                    AbsoluteExpiration = DateTimeOffset.Now.AddMinutes(3)
                };
            }
        }

        private static void AddToCache(string key, string value)
        {
            _cache.Set(key, value, _defaultCacheItemPolicy);
            Console.WriteLine($"Mục {key} đã được thêm vào cache.");
        }

        /// <summary>
        /// Joins bill number then amount with no separator, so bill HD01 and amount 150000 give
        /// HD01150000.
        /// </summary>
        private static string CreateCacheKey(decimal amount, string billNumber)
        {
            return $"{billNumber}{amount}";
        }


        private static void AddQrData(decimal amount, string billNumber, string qrData)
        {
            AddToCache(CreateCacheKey(amount, billNumber), qrData);
        }
        /// <summary>
        /// Returns an empty string rather than null when the key is absent, matching the emptiness
        /// check in the caller.
        /// </summary>
        private static string GetFromCache(string key)
        {
            if(_cache.Contains(key))
            {
                return _cache.Get(key) as string;
            }

            Console.WriteLine($"Mục {key} không tồn tại trong cache.");
            return "";
        }


        private static string GetQrData(decimal amount, string billNumber)
        {
            return GetFromCache(CreateCacheKey(amount, billNumber));
        }
    }
}
