using PELBETOR.PAY.EvsaVio.Hos.Entities;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace PELBETOR.PAY.EvsaVio.Apis.Net
{
    /// <summary>
    /// SOAP 1.1 client of the bank's hospital web service at Url (.asmx), reached over the internet.
    /// Each public method is one web method named as a v_MTI member (ApisHos.callApis picks it by name):
    /// it sends the signed and encrypted message with checksum MD5(message + PrivateKeyWhenSendData)
    /// and returns the encrypted reply.
    /// </summary>
    public class OCall
    {
        public const string SoapNamespace = "http://tempuri.org/";
        public string Url { get; set; }
        public string PrivateKeyWhenSendData { get; set; }
        protected IWebProxy Proxy { get; set; } = null;

        public OCall(string url, string privateKeyWhenSendData)
        {
            Url = url;
            PrivateKeyWhenSendData = privateKeyWhenSendData;
        }

        public string execute(string data) => Call(nameof(execute), data);
        public string refundTrx(string data) => Call(nameof(refundTrx), data);
        public string inquiryTrx(string data) => Call(nameof(inquiryTrx), data);
        public string genQrData(string data) => Call(nameof(genQrData), data);
        public string reconcileTrx(string data) => Call(nameof(reconcileTrx), data);
        public string PaymentMessages_1900(string data) => Call(nameof(PaymentMessages_1900), data);
        public string PaymentMessages_1400(string data) => Call(nameof(PaymentMessages_1400), data);
        public string _1900(string data) => Call(nameof(_1900), data);

        protected string Call(string method, string data)
        {
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + method + " xmlns=\"" + SoapNamespace + "\">"
                + "<data>" + SecurityElement.Escape(data) + "</data>"
                + "<checksum>" + Utils.CreateMD5(data + PrivateKeyWhenSendData) + "</checksum>"
                + "</" + method + "></soap:Body></soap:Envelope>";

            var request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "\"" + SoapNamespace + method + "\"");
            if (Proxy != null) request.Proxy = Proxy;
            byte[] body = Encoding.UTF8.GetBytes(envelope);
            using (Stream stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);

            string reply;
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                reply = reader.ReadToEnd();

            var doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(reply);
            XmlNodeList result = doc.GetElementsByTagName(method + "Result", SoapNamespace);
            return result.Count > 0 ? result[0].InnerText : "";
        }
    }
}
