using RestSharp;

namespace PELBETOR.Common.RSharp
{
    /// <summary>RestClient (RestSharp 106) dựng theo địa chỉ gốc của dịch vụ.</summary>
    public class RClient : RestClient
    {
        public RClient(string baseUrl) : base(baseUrl)
        {
        }
    }
}
