using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Net;

namespace PELBETOR.Common
{
    /// <summary>
    /// Plain HTTP calls with a JSON body, on RestSharp.
    /// </summary>
    public static class Fetch
    {
        public static IRestResponse Response(string method, string url, string jsonData, string authorization)
        {
            var client = new RestClient(url);
            var request = new RestRequest((Method)Enum.Parse(typeof(Method), method, true));
            if (!string.IsNullOrEmpty(authorization)) request.AddHeader("Authorization", authorization);
            if (!string.IsNullOrEmpty(jsonData)) request.AddParameter("application/json", jsonData, ParameterType.RequestBody);
            return client.Execute(request);
        }

        /// <summary>
        /// The reply's body; the call's error when nothing came back.
        /// </summary>
        public static string Json(string method, string url, string jsonData)
        {
            var response = Response(method, url, jsonData, "");
            if (response.ResponseStatus != ResponseStatus.Completed && response.ErrorException != null) throw response.ErrorException;
            return response.Content;
        }

        public static bool IsSuccess(HttpStatusCode statusCode)
        {
            return (int)statusCode >= 200 && (int)statusCode <= 299;
        }

        /// <summary>
        /// The value at a dotted path of a JSON text ("data.access_token"), "" when it is not there or the text is no JSON.
        /// </summary>
        public static string GetValueJSONByPathForce(string json, string path)
        {
            try
            {
                var token = JToken.Parse(json).SelectToken(path);
                return token == null ? "" : token.ToString();
            }
            catch
            {
                return "";
            }
        }
    }
}
