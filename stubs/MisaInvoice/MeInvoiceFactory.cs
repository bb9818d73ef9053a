// Replacement for the MISA e-invoice SDK (API3.SDK): builds the invoice XML on this side, signs it with the
// certificate the caller gives, and sends, cancels and downloads through the MISA API at MEAPIV3URL (a setting,
// OptionApiMisa.MEAPIV3URL). Only the members that PELBETOR calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using API3.SDK.Interface;
using API3.SDK.Model.Parameter;
using API3.SDK.Model.SDKResult;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace API3.SDK
{
    public static class MeInvoiceFactory
    {
        public static string MEAPIV3URL { get; set; }
        public static string MECODEAPIV3URL { get; set; }
        public static string MEDownloadURL { get; set; }
        public static string MESearchURL { get; set; }

        public static IInvoicePublishing CreateInvoicePublishingClass(string taxCode, string token) => new MeInvoiceClient(taxCode, token);
        public static IInvoicePublished CreateInvoicePublishedClass(string taxCode, string token) => new MeInvoiceClient(taxCode, token);
        /// <summary>Invoices from a cash register (MTT).</summary>
        public static IInvoicePublished CreateCalculatingPublishedClass(string taxCode, string token) => new MeInvoiceClient(taxCode, token) { Calculating = true };
    }

    internal class MeInvoiceClient : IInvoicePublishing, IInvoicePublished
    {
        private readonly string taxCode;
        private readonly string token;
        public bool Calculating { get; set; }

        public MeInvoiceClient(string taxCode, string token)
        {
            this.taxCode = taxCode;
            this.token = token;
        }

        private string Url(bool isInvoiceCode) => ((isInvoiceCode && !string.IsNullOrEmpty(MeInvoiceFactory.MECODEAPIV3URL)) ? MeInvoiceFactory.MECODEAPIV3URL : MeInvoiceFactory.MEAPIV3URL ?? "").TrimEnd('/');

        private T Post<T>(string url, object body)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
                client.DefaultRequestHeaders.Add("CompanyTaxCode", taxCode);
                var reply = client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")).Result;
                return JsonConvert.DeserializeObject<T>(reply.Content.ReadAsStringAsync().Result);
            }
        }

        /// <summary>The invoice XML of each data set, built here; the transaction id is made on this side, as MISA numbers it on publishing.</summary>
        public ListCreateInvoiceDataResult CreateInvoiceData(List<OriginalInvoiceData> invoices, bool isInvoiceCode)
        {
            var result = new ListCreateInvoiceDataResult { Success = true, CreateInvoiceDatas = new List<CreateInvoiceDataResult>() };
            foreach (var invoice in invoices)
            {
                var json = new JObject(new JProperty("HDon", JObject.FromObject(invoice)));
                result.CreateInvoiceDatas.Add(new CreateInvoiceDataResult
                {
                    RefID = invoice.RefID,
                    TransactionID = Guid.NewGuid().ToString("N").ToUpperInvariant(),
                    InvoiceData = JsonConvert.DeserializeXmlNode(json.ToString()).OuterXml
                });
            }
            return result;
        }

        public ListPublishInvoiceResult PublishInvoice(List<PublishInvoiceData> invoices, bool isInvoiceCode)
            => Post<ListPublishInvoiceResult>(Url(isInvoiceCode) + "/invoice/publishing", invoices);

        public ListPublishInvoiceResult PublishInvoiceHSM(List<OriginalInvoiceDataHSM> invoices, bool isInvoiceCode)
            => Post<ListPublishInvoiceResult>(Url(isInvoiceCode) + "/invoice/publishing-hsm", invoices);

        public CancelInvoiceResult CancelInvoice(string transactionId, DateTime refDate, string reason, bool isInvoiceCode)
            => Post<CancelInvoiceResult>(Url(isInvoiceCode) + "/invoice/cancel", new { TransactionID = transactionId, RefDate = refDate, DeletedReason = reason });

        public CancelInvoiceResult CancelInvoiceMTT(string transactionId, DateTime refDate, string reason)
            => Post<CancelInvoiceResult>(Url(false) + "/invoice/cancel-mtt", new { TransactionID = transactionId, RefDate = refDate, DeletedReason = reason });

        public DownloadInvoiceResult DownloadInvoiceData(string downloadDataType, List<string> transactionIds, bool isInvoiceCode)
            => Post<DownloadInvoiceResult>((string.IsNullOrEmpty(MeInvoiceFactory.MEDownloadURL) ? Url(isInvoiceCode) + "/invoice/download" : MeInvoiceFactory.MEDownloadURL.TrimEnd('/'))
                + "?downloadDataType=" + downloadDataType + (Calculating ? "&isCalculating=true" : ""), transactionIds);
    }
}

namespace API3.SDK.Interface
{
    public interface IInvoicePublishing
    {
        ListCreateInvoiceDataResult CreateInvoiceData(List<OriginalInvoiceData> invoices, bool isInvoiceCode);
        ListPublishInvoiceResult PublishInvoice(List<PublishInvoiceData> invoices, bool isInvoiceCode);
        ListPublishInvoiceResult PublishInvoiceHSM(List<OriginalInvoiceDataHSM> invoices, bool isInvoiceCode);
    }

    public interface IInvoicePublished
    {
        CancelInvoiceResult CancelInvoice(string transactionId, DateTime refDate, string reason, bool isInvoiceCode);
        CancelInvoiceResult CancelInvoiceMTT(string transactionId, DateTime refDate, string reason);
        DownloadInvoiceResult DownloadInvoiceData(string downloadDataType, List<string> transactionIds, bool isInvoiceCode);
    }
}

namespace API3.SDK.Model.Parameter
{
    /// <summary>One invoice's data; the fields other than these two travel as they came.</summary>
    public class OriginalInvoiceData
    {
        public string RefID { get; set; }
        public string InvSeries { get; set; }
        [JsonExtensionData]
        public IDictionary<string, JToken> Fields { get; set; } = new Dictionary<string, JToken>();
    }

    public class OriginalInvoiceDataExtend : OriginalInvoiceData
    {
    }

    /// <summary>Unsigned data, signed by MISA's HSM.</summary>
    public class OriginalInvoiceDataHSM
    {
        public string RefID { get; set; }
        public OriginalInvoiceData OriginalInvoiceData { get; set; }
    }

    /// <summary>A signed invoice XML to publish.</summary>
    public class PublishInvoiceData
    {
        public string RefID { get; set; }
        public string TransactionID { get; set; }
        public string InvoiceData { get; set; }
    }
}

namespace API3.SDK.Model.SDKResult
{
    public class CreateInvoiceDataResult
    {
        public string RefID { get; set; }
        public string TransactionID { get; set; }
        public string InvoiceData { get; set; }
    }

    public class ListCreateInvoiceDataResult
    {
        public bool Success { get; set; }
        public string ErrorCode { get; set; }
        public List<CreateInvoiceDataResult> CreateInvoiceDatas { get; set; }
    }

    public class PublishInvoiceResult
    {
        public string RefID { get; set; }
        public string TransactionID { get; set; }
        public string InvTemplateNo { get; set; }
        public string InvSeries { get; set; }
        public string InvNo { get; set; }
        public string ErrorCode { get; set; }
    }

    public class ListPublishInvoiceResult
    {
        public bool Success { get; set; }
        public string ErrorCode { get; set; }
        public List<PublishInvoiceResult> PublishInvoices { get; set; }
    }

    public class CancelInvoiceResult
    {
        public bool Success { get; set; }
        public string ErrorCode { get; set; }
    }

    public class DownloadInvoice
    {
        public string TransactionID { get; set; }
        public string Data { get; set; }
    }

    public class DownloadInvoiceResult
    {
        public bool Success { get; set; }
        public string ErrorCode { get; set; }
        public List<DownloadInvoice> DownloadInvoices { get; set; }
    }
}

namespace API3.SDK.SignUtils
{
    public static class SignXmlUtil
    {
        /// <summary>The first certificate with a private key in the user's personal store.</summary>
        public static X509Certificate2 GetCertificateFromStore()
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                return store.Certificates.Cast<X509Certificate2>().FirstOrDefault(x => x.HasPrivateKey);
            }
            finally { store.Close(); }
        }

        /// <summary>An enveloped XML signature (with the certificate) appended to the document's root.</summary>
        public static void SignXml(XmlDocument xmlDoc, X509Certificate2 cert)
        {
            var signedXml = new SignedXml(xmlDoc) { SigningKey = cert.GetRSAPrivateKey() };
            var reference = new Reference { Uri = "" };
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            signedXml.AddReference(reference);
            var keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(cert));
            signedXml.KeyInfo = keyInfo;
            signedXml.ComputeSignature();
            xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(signedXml.GetXml(), true));
        }
    }
}
