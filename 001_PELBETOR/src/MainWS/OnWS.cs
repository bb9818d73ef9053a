using System;
using System.Configuration;
using System.Net;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace PELBETOR.MainWS
{
    /// <summary>
    /// Client của web service cập nhật (SOAP): phiên bản và tập tin nén theo tên.
    /// Địa chỉ lấy từ appSettings "PELBETOR.MainWS.OnWS" trong tập tin .config của exe.
    /// </summary>
    public static class OnWS
    {
        public enum v_Method
        {
            GetVersion,
            GetAssemblyByZip,
        }

        /// <summary>
        /// Lần gọi trước không tới được web service: GetValue bỏ qua, chỉ GetValueForce gọi lại
        /// </summary>
        private static bool isOffline = false;

        /// <summary>
        /// Địa chỉ web service; đọc trước khi tạo client (System.Web của Mono thay cấu hình khi nạp)
        /// </summary>
        public static string UrlWS = ConfigurationManager.AppSettings["PELBETOR.MainWS.OnWS"];

        public static object GetValue(v_Method method, params object[] args)
        {
            if (isOffline) return null;
            return GetValueForce(method, args);
        }

        public static object GetValueForce(v_Method method, params object[] args)
        {
            try
            {
                var ws = new ServiceUpdate { Url = UrlWS };
                object value = method == v_Method.GetVersion ? (object)ws.GetVersion("" + args[0]) : ws.GetAssemblyByZip("" + args[0]);
                isOffline = false;
                return value;
            }
            catch (WebException)
            {
                isOffline = true;
                throw;
            }
        }

        [WebServiceBinding(Name = "ServiceUpdateSoap", Namespace = "http://tempuri.org/")]
        private class ServiceUpdate : SoapHttpClientProtocol
        {
            [SoapDocumentMethod("http://tempuri.org/GetVersion")]
            public string GetVersion(string name)
            {
                return (string)Invoke("GetVersion", new object[] { name })[0];
            }

            [SoapDocumentMethod("http://tempuri.org/GetAssemblyByZip")]
            public byte[] GetAssemblyByZip(string name)
            {
                return (byte[])Invoke("GetAssemblyByZip", new object[] { name })[0];
            }
        }
    }
}
