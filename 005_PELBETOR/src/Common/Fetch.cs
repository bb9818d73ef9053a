using System;
using System.Net;
using RestSharp;

namespace PELBETOR.Common
{
    /// <summary>Gọi HTTP JSON (RestSharp 106).</summary>
    public static class Fetch
    {
        /// <summary>Gửi yêu cầu (method "GET", "POST" …) với thân JSON và token Bearer (nếu có).</summary>
        public static IRestResponse Response(string method, string url, string json, string token)
        {
            var client = new RestClient(url);
            var request = new RestRequest((Method)Enum.Parse(typeof(Method), method, true));
            if (token.IsNotEmpty()) request.AddHeader("Authorization", "Bearer " + token);
            if (json.IsNotEmpty()) request.AddParameter("application/json", json, ParameterType.RequestBody);
            return client.Execute(request);
        }

        /// <summary>Nội dung trả về của yêu cầu JSON; lỗi kết nối thì báo lỗi.</summary>
        public static string Json(string method, string url, string json)
        {
            var response = Response(method, url, json, "");
            if (response.ErrorException != null) throw response.ErrorException;
            return response.Content;
        }

        public static bool IsSuccess(HttpStatusCode statusCode) => (int)statusCode >= 200 && (int)statusCode < 300;

        public static string GetValueJSONByPathForce(string json, string path) => json.GetValueJSONByPathForce(path);
    }
}
