using System.Net;

namespace PELBETOR.PAY.EvsaVio.Apis.Leasedline
{
    /// <summary>
    /// The same web service over the leased line: the calls go to Url through the hospital's relay at
    /// UrlBV, used as the HTTP proxy.
    /// </summary>
    public class OCall : Net.OCall
    {
        public string UrlBV { get; set; }

        public OCall(string url, string privateKey, string urlBV) : base(url, privateKey)
        {
            UrlBV = urlBV;
            if ((urlBV ?? "") != "") Proxy = new WebProxy(urlBV);
        }
    }
}
