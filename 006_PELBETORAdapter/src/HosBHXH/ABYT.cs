/*
 * Sends an XML document to a SOAP web service and returns the text of the reply's return element.
 * SendData picks the service method from the document's text. callCheckoutWS Base64-encodes the
 * XML and hands it, with the configured account, password and an empty file name, to
 * invokeService. invokeService checks the endpoint with a GET, posts an envelope built by
 * createSoapEnvelope and unwraps the reply with stripResponse. The constructor reads the account,
 * password and endpoint once, and every call shares them.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using PELBETOR.Common;

namespace PELBETOR.Adapter.HosBHXH
{
    public class ABYT
    {
       
        private string _usr = "";
        private string _pwd = "";
        private string _url = "";
        public ABYT()
        {

            // Account and password come from system settings, while the endpoint at the next line
            // uses a separate lookup.
            _usr = Common.HisSystemObj.FindGiaTriSYSSring("congdulieuyte.taikhoan");
            _pwd = Common.HisSystemObj.FindGiaTriSYSSring("congdulieuyte.matkhau");
            _url = Common.HisSystemObj.FindGiaTriSYSSringWithouCauhinh("congdulieuyte.url");
            // When the endpoint lookup yields an empty value, a built-in default address is used.
            if (_url.IsEmpty()) _url = "https://gateway.congdulieuyte.vn/hPortal/services/WSPortal?wsdl";
         }
        private string fSoapEnvelope = "";
        private string SoapEnvelope
        {
            get
            {
                // The template is built on first access and cached. Its empty Body element is the
                // insertion point that createSoapEnvelope searches for.
                if (fSoapEnvelope == "")
                    fSoapEnvelope = @"<?xml version=""1.0"" encoding=""UTF-8""?><soap:Envelope xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><soap:Body></soap:Body></soap:Envelope>";
                return fSoapEnvelope;
            }
        }

        public string SendData(string xmldata)
        {
            // Parsing first makes malformed XML throw here, before any network call. The
            // document's re-serialised OuterXml is what gets sent.
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xmldata);
            string name = "guiTTXV";
            // The test ignores case, so a document containing "<checkin>" becomes "<CHECKIN>" and
            // goes to guiTTNV; any other document goes to guiTTXV.
            if(xmldata.ToUpper().Contains("CHECKIN"))
                name = "guiTTNV";

            return callCheckoutWS(_url, doc, name);

        }
        /// <summary>
        /// Goi WS TTVT
        /// </summary>
        private string callCheckoutWS(string ws, System.Xml.XmlDocument doc, string wsMethod)
        {

            // The XML travels as Base64 of its UTF-8 bytes, so it is a plain text value inside the
            // xmlData element.
            string xmlData = System.Convert.ToBase64String(UTF8Encoding.UTF8.GetBytes(doc.OuterXml));
            
            // Names and values are paired by index, so both arrays must keep the same order and
            // length.
            string results = invokeService(ws, wsMethod,
                                new string[] { "_usr", "_pwd",
                                                "xmlData", "nameofFile" },
                                new string[] { _usr, _pwd,
                                                xmlData, ""});



            return results;
        }
        /// <summary>
        /// Goi webservice 
        /// description : goi WS
        /// </summary>
        /// <param name="wsUrl">url webservice</param>
        /// <param name="wsMethod">func ws</param>
        /// <param name="wsParam">danh sach param</param>
        /// <param name="wsValue">gia tri param</param>
        /// <returns></returns>
        public string invokeService(string wsUrl, string wsMethod, string[] wsParam, string[] wsValue)
        {
            try
            {
                // If the GET check reports the endpoint as unreachable, the method returns an
                // empty string without posting.
                bool isAvailable = WebSiteIsAvailable(wsUrl);
                bool goiTiep = false;
                if (!isAvailable)
                {
                    if (goiTiep)
                    {
                        while (!isAvailable)
                        {
                            System.Threading.Thread.Sleep(1000);
                            isAvailable = WebSiteIsAvailable(wsUrl);
                        }
                    }
                    else
                        return "";

                }

                WebResponse response = null;
                string responseXML = "";
                HttpWebRequest req = createWebRequest(wsUrl, wsMethod);

                // The writer is disposed before GetResponse, which flushes the whole envelope into
                // the request body.
                using (System.IO.Stream stm = req.GetRequestStream())
                {
                    using (System.IO.StreamWriter stmw = new System.IO.StreamWriter(stm))
                    {
                        string content = createSoapEnvelope(wsMethod, wsParam, wsValue);
                        stmw.Write(content);
                    }
                }

                // The response is closed, or the next POST to the same host waits for a free connection.
                using (response = req.GetResponse())
                using (System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream()))
                    responseXML = reader.ReadToEnd();

                // The reply is HTML-decoded before unwrapping, so entity-escaped markup inside the
                // return element becomes real XML.
                return stripResponse(wsMethod, System.Web.HttpUtility.HtmlDecode(responseXML));
            }
            catch (Exception ex)
            {
                // Any exception, including a failed lookup in stripResponse, is written to the
                // console and becomes an empty string.
                Console.WriteLine(ex.Message);

                return "";
            }
        }

        /// <summary>
        /// Kiem tra website
        /// </summary>
        /// <param name="Url"></param>
        /// <returns></returns>
        public static bool WebSiteIsAvailable(string Url)
        {
            string msg = string.Empty;
            // Any WebException counts as unavailable, including error HTTP statuses, for which
            // GetResponse throws. Other exception types reach the caller.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Url);
            req.Credentials = CredentialCache.DefaultCredentials;
            req.Method = "GET";
            try
            {
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse()) { }
            }
            catch (WebException ex)
            {
                msg += (msg.Length > 0 ? "\n" : "") + ex.Message;
            }

            return msg.Length == 0;
        }
        private HttpWebRequest createWebRequest(string wsUrl, string wsMethod)
        {
            
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(wsUrl);            webRequest.Headers.Add("SOAPAction", "\"http://tempuri.org/" + wsMethod + "\"");
            webRequest.Headers.Add("To", wsUrl);
            // 600000 ms gives each call up to ten minutes.
            webRequest.Timeout = 600000;

            webRequest.ContentType = "text/xml;charset=\"utf-8\"";
            webRequest.Accept = "text/xml";
            webRequest.Method = "POST";

            return webRequest;
        }

        private string createSoapEnvelope(string wsMethod, string[] wsParam, string[] wsValue)
        {
            // Each parameter becomes a child element with an HTML-encoded value. For example, _usr
            // with value "a&b" gives <guiTTXV><_usr>a&amp;b</_usr>…</guiTTXV>.
            string content = "<" + wsMethod + ">";
            string tmp = string.Empty;
            for (int i = 0; i < wsParam.Length; i++)
            {
                tmp += "<" + wsParam[i] + ">" + System.Web.HttpUtility.HtmlEncode(wsValue[i]) + "</" + wsParam[i] + ">";
            }
            content = content + tmp + "</" + wsMethod + ">";

            StringBuilder soapEnvelope = new StringBuilder(SoapEnvelope);
            // The method element goes immediately before the closing Body tag of the cached
            // template.
            soapEnvelope.Insert(soapEnvelope.ToString().IndexOf("</soap:Body>"), content);         

            return soapEnvelope.ToString();

        }

                                              
    string stripResponse(string wsMethod, string SoapResponse)
        {
            string responseData = "";
            string ns = "";

            // ws_dyncall replies are matched by a regex that expects that exact attribute text.
            // Other methods are parsed as XML and return the inner XML of the first element named
            // method plus "Return". If nothing matches, the lookup throws.
            if (wsMethod == "ws_dyncall")
            {
                ns = wsMethod + "Return xsi:type=\"soapenc:string\" xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\"";
                string regexStr = "<" + ns + ">(?<Return>.*?)</" + wsMethod + "Return>";
                responseData = System.Text.RegularExpressions.Regex.Match(SoapResponse, regexStr).Groups["Return"].Captures[0].Value;
            }
            else
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                dom.LoadXml(SoapResponse);
                System.Xml.XmlNodeList listNode = dom.GetElementsByTagName(wsMethod + "Return");
                responseData = listNode[0].InnerXml;
            }

            return responseData;
        }
    }
}
