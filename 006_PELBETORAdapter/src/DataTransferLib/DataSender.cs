using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.IO.Compression;
using System.Xml;


namespace PELBETOR.Adapter.DataTransferLib
{
    /// <summary>
    /// The receiving service's one operation: a gzipped package and its kind in, the service's reply (its ket_qua as XML) out.
    /// </summary>
    [ServiceContract]
    public interface IDataReceiver
    {
        [OperationContract]
        string SendData(byte[] compressed, Int16 packageType);
    }

    /// <summary>
    /// Builds a WCF MTOM binding with username-over-SSL message security for a receiving service
    /// and sends the packages through it.
    /// </summary>
    public class DataSender
    {
        /// <summary>
        /// int.MaxValue, used as every quota so that large packages are not rejected by default WCF
        /// limits.
        /// </summary>
        const int _size = 2147483647;
        const int _minuteTimeOut = 59;

        private string _username;
        private string _password;

        private CustomBinding binding;

        private Uri serviceUrl;
        private EndpointAddress endpoint;

        /// <summary>
        /// khởi tạo DataSender, cần cung cấp địa chỉ webservice cần nhận dữ liệu & tài khoản đã đăng ký với cơ quan tiếp nhận
        /// </summary>
        /// <param name="url"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public DataSender(string url, string username = null, string password = null)
        {
            // kiểm tra url cung cấp có hợp lệ ko
            if (string.IsNullOrWhiteSpace(url))
            {
                throw new Exception("url is not valid");
            }

            // kiểm tra url cung cấp có hợp lệ ko
            // - sai cú pháp
            // - sai scheme (chỉ http/https)
            if (!Uri.TryCreate(url, UriKind.Absolute, out serviceUrl) 
                || (serviceUrl.Scheme != Uri.UriSchemeHttp && serviceUrl.Scheme != Uri.UriSchemeHttps))
            {
                // Only absolute http or https URLs are accepted; the same exception text is used
                // as for an empty URL.
                throw new Exception("url is not valid");
            }

            // ghi nhận thông tin user/pass
            _username = username;
            _password = password;

            // khởi tạo providers
            binding = new CustomBinding();
            // The XmlDictionaryReaderQuotas object is only a holder whose values are copied into
            // the encoder's quotas.
            MtomMessageEncodingBindingElement messageElement = new MtomMessageEncodingBindingElement();            
            new XmlDictionaryReaderQuotas()
            {
                MaxStringContentLength = _size,
                MaxArrayLength = _size,
                MaxBytesPerRead = _size,
                MaxDepth = _size,
                MaxNameTableCharCount = _size
            }.CopyTo(messageElement.ReaderQuotas);
            binding.Elements.Add(messageElement);
            // Binding elements are added in the order encoding, security, transport; WCF expects
            // the transport element to be last.
            SymmetricSecurityBindingElement securityElement = SecurityBindingElement.CreateUserNameForSslBindingElement();
            binding.Elements.Add(securityElement);
            HttpTransportBindingElement transportElement = new HttpTransportBindingElement();
            transportElement.MaxBufferPoolSize = _size;
            transportElement.MaxReceivedMessageSize = _size;
            binding.Elements.Add(transportElement);

            // The endpoint identity is a fixed DNS identity, checked against the server
            // certificate, not the URL host.
            endpoint = new EndpointAddress(serviceUrl, EndpointIdentity.CreateDnsIdentity("103.1.210.73"));

        }

        public bool IsOnline()
        {
            // Always reports offline.
            return false;
        }

        public string SendData(Stream inputStream, Int16 packageType)
        {
            byte[] input = ZipHelper.Compress(inputStream);
            return SendData(input, packageType);
        }

        public string SendData(string fileName, Int16 packageType)
        {
            byte[] input = ZipHelper.Compress(fileName);
            return SendData(input, packageType);
        }

        public string SendData(byte[] compressed, Int16 packageType)
        {
            binding.SendTimeout = TimeSpan.FromMinutes(_minuteTimeOut);
            var factory = new ChannelFactory<IDataReceiver>(binding, endpoint);
            factory.Credentials.UserName.UserName = _username;
            factory.Credentials.UserName.Password = _password;
            factory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;
            factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
            try
            {
                return factory.CreateChannel().SendData(compressed, packageType);
            }
            finally
            {
                factory.Abort();
            }
        }

        /// <summary>
        /// The file is taken as already gzipped and sent without recompression.
        /// </summary>
        public string SendGZipData(string fileName, Int16 packageType)
        {
            byte[] input = File.ReadAllBytes(fileName);
            return SendData(input, packageType);
        }
    }
}
