/*
 * Issues, cancels and downloads electronic invoices through the API3.SDK classes that
 * MeInvoiceFactory builds, and also makes direct HTTP posts for the login token and the
 * voucher-paper conversion. GetToken fetches a bearer token once and caches it. Every factory call
 * and CreateResponse obtains the token through GetToken, so the first operation on an instance
 * triggers the login request. Each operation that returns PortalApi catches its own errors and
 * reports the outcome through Status, Result and exception descriptions. Issuing either passes the
 * invoice to the SDK's HSM call, or builds the XML with the SDK, signs it locally with the
 * certificate from GetCertificate2 and then publishes it. The Option constructor copies the
 * settings and also assigns static URL fields on MeInvoiceFactory.
 */
using API3.SDK;
using API3.SDK.Interface;
using API3.SDK.Model.Parameter;
using API3.SDK.Model.SDKResult;
using API3.SDK.SignUtils;
using Newtonsoft.Json;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.HosFees.Hddt.Misa;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace PELBETOR.Adapter.HosFees.Hddt
{

    public class ApiMisa
    {
        public string appid { get; set; } = "";


        public string taxcode { get; set; } = "";

        public string username { get; set; } = "";

        public string password { get; set; } = "";

        public string urlPortal { get; set; } = "";


        public string certBase64 { get; set; } = "";

        public string certPass { get; set; } = "";


        /// <summary>
        /// Bearer token cached after the first successful GetToken call. While it is non-empty,
        /// every request this instance makes reuses it without logging in again.
        /// </summary>
        private string token = "";

        /// <summary>
        /// Certificate decoded from certBase64 on first use when the store is not used, then kept
        /// for later signings by this instance.
        /// </summary>
        private X509Certificate2 fCert = null;


        /// <summary>
        /// When true, GetCertificate2 asks SignXmlUtil for a store certificate on every call, and
        /// certBase64 and certPass are not read.
        /// </summary>
        public bool UseGetCertificateFromStore { get; set; } = false;

        public bool isUseHSM { get; set; } = false; //<-- có sử dụng ký HSM không ?

        public bool isUseMTT { get; set; } = false; //<-- có sử dụng Máy tính tiền hay không?

        /// <summary>
        /// Request kinds that CreateUrlRequestApi maps to relative portal paths. A value outside
        /// the switch falls to the default case and gets an empty path.
        /// </summary>
        [Serializable]
        public enum V_RequestApi
        {
            token,
            PublishInvoiceEsign,

            downloadPdf,

            downloadXml,

            deleted,

            downloadInvConvert,

            downloadInvConvertTT78CoMa,

            downloadInvConvertTT78KhongMa,


            downloadInvConvertTT78MayTinhTien,

        }

        /// <summary>
        /// Joins urlPortal, with trimEnd('/') applied, and the relative path through the "{0}/{1}"
        /// pattern. The result is absolute, which is why CreateResponse can post to it directly.
        /// </summary>
        private string CreateUrlRequestApi(V_RequestApi vRequestApi)
        {
            string urlRequestApi = "";

            switch (vRequestApi)
            {
                case V_RequestApi.token:
                    urlRequestApi = "auth/token";
                    break;

                case V_RequestApi.PublishInvoiceEsign:
                    urlRequestApi = "invoice/PublishInvoiceEsign";
                    break;

                case V_RequestApi.downloadPdf:
                    urlRequestApi = "invoice/download?downloadDatatype=pdf";
                    break;

                case V_RequestApi.downloadXml:
                    urlRequestApi = "invoice/download?downloadDatatype=xml";
                    break;

                case V_RequestApi.deleted:
                    urlRequestApi = "invoice/deleted";
                    break;

                case V_RequestApi.downloadInvConvert:
                    // The path ends in a query key, so a converter value appended after it
                    // completes the query string, as CreateResponse does when its converter
                    // argument is non-empty.
                    urlRequestApi = "invoice/voucher-paper?converter=";
                    break;

                case V_RequestApi.downloadInvConvertTT78CoMa:
                    urlRequestApi = "code/itg/invoicepublished/voucher-paper";
                    break;

                case V_RequestApi.downloadInvConvertTT78KhongMa:
                    urlRequestApi = "itg/invoicepublished/voucher-paper";
                    break;
                case V_RequestApi.downloadInvConvertTT78MayTinhTien:
                    urlRequestApi = "itg/invoice-calculating-published/voucher-paper";
                    break;

                default:
                    break;
            }
            return "{0}/{1}".toVFormat(urlPortal.trimEnd('/'), urlRequestApi);
        }


        public string GetToken()
        {
            // The login runs only while no token is cached. Otherwise the stored value is returned
            // at the bottom without any request.
            if (this.token.IsEmpty())
            {
                string urlRequestApi = CreateUrlRequestApi(V_RequestApi.token);
                // The credentials go into the query string here and are sent again as the JSON
                // body built below.
                urlRequestApi = urlRequestApi + "?appid=" + appid;
                urlRequestApi = urlRequestApi + "&taxcode=" + taxcode;
                urlRequestApi = urlRequestApi + "&username=" + username;
                urlRequestApi = urlRequestApi + "&password=" + password;
                try
                {
                    using (var client = new HttpClient())
                    {
                        // ServicePointManager settings are process-wide, so they apply to every
                        // later request in the process, not only to this client.
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        client.BaseAddress = new Uri(urlRequestApi);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        client.MaxResponseContentBufferSize = 2000005000;

                        var contentType = "application/json";
                        Dictionary<string, string> parameters = new Dictionary<string, string>() {
                    { "appid" , appid },
                    { "taxcode" , taxcode},
                    { "username" ,username  },
                    { "password" ,password  }
                };

                        var content = new StringContent(parameters.ToJsonNewtonSerialize(), Encoding.UTF8, contentType);


                        // .Result blocks the calling thread until the post completes. A transport
                        // failure surfaces as an AggregateException and lands in the catch below.
                        var response = client.PostAsync(urlRequestApi, content).Result;


                        if (response.IsNotNull())
                        {
                            if (response.IsSuccessStatusCode)
                            {
                                var result = response.Content.ReadAsStringAsync().Result.ToJsonNewtonDeSerializeForceNew<EResultRespone>();
                                // A token is accepted only when the response body deserializes
                                // with Success set and a non-empty Data. Data, taken as a string,
                                // becomes the cached token.
                                if (result.Success && result.Data.toVString().IsNotEmpty())
                                {
                                    this.token = result.Data.toVString();
                                    return token;
                                }
                            }
                        }
                        // Reached on a null response, a non-success status, or a body without a
                        // usable token. The thrown exception passes through the catch below, which
                        // adds the message again before rethrowing.
                        throw new Exception(CreateUrlRequestApi(V_RequestApi.token)).AddString("Lỗi lấy Token");
                    }
                }
                catch (Exception ex)
                {

                    throw ex.AddString("Lỗi lấy Token");
                }
            }
            return token;
        }


        /// <summary>
        /// Returns the signing certificate for the non-HSM publish path. With the store flag set, a
        /// store certificate is returned on every call. Otherwise the base64 certificate is built
        /// once and cached in fCert.
        /// </summary>
        public X509Certificate2 GetCertificate2()
        {
            if (UseGetCertificateFromStore)
            {
                return SignXmlUtil.GetCertificateFromStore();
            }
            else
            if (fCert == null)
            {
                // A null or empty certPass selects the constructor without a password. Any other
                // value is passed as the key password.
                if ((this.certPass ?? "") != "")
                    fCert = new X509Certificate2(Convert.FromBase64String(this.certBase64), this.certPass);
                else
                    fCert = new X509Certificate2(Convert.FromBase64String(this.certBase64));

            }
            return fCert;
        }

        /// <summary>
        /// Posts jsonData to the endpoint for vRequestApi with the cached bearer token and the
        /// CompanyTaxCode header, and returns the raw response without checking its status.
        /// </summary>
        private HttpResponseMessage CreateResponse(V_RequestApi vRequestApi, string jsonData, string converter = "")
        {
            try
            {


                string urlRequestApi = CreateUrlRequestApi(vRequestApi);
                // The converter text is appended directly to the path, so it must already be in
                // query-string form.
                if (converter.IsNotEmpty())
                    urlRequestApi += converter;
                using (var client = new HttpClient())
                {
                    // BaseAddress has no effect on the post below, because urlRequestApi is
                    // already absolute and HttpClient uses an absolute URI as given.
                    client.BaseAddress = new Uri(urlPortal);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.MaxResponseContentBufferSize = 2000005000;


                    // GetToken runs here, so a missing token triggers the login request before
                    // this post is sent.
                    client.DefaultRequestHeaders.Add("Authorization", "Bearer " + GetToken());
                    client.DefaultRequestHeaders.Add("CompanyTaxCode", taxcode);


                    var contentType = "application/json";
                    var content = new StringContent(jsonData, Encoding.UTF8, contentType);

                    return client.PostAsync(urlRequestApi, content).Result;

                }
            }
            catch (Exception ex)
            {
                // Failures are passed to LogException with the calling method, the request kind
                // and the payload, and whatever it returns is thrown. Callers such as
                // DownloadInvPdfConvert catch it.
                throw ex.LogException(new StackFrame().GetMethod(), vRequestApi, jsonData);
            }
        }

        public PortalApi CreateInv(string jsonSendInvoice)
        {
            return CreateInvByDLL(jsonSendInvoice);

        }

        /// <summary>
        /// True when the text has at least two characters and the second one is "C". For example,
        /// "1C23TAA" gives true, "1K23TAA" gives false, and null or a single character gives false.
        /// </summary>
        private bool GetIsInvoiceCode(string InvSeries) => (InvSeries ?? "").Length > 1 && (InvSeries ?? "").Substring(1, 1) == "C";

        /// <summary>
        /// Phát hành hóa đơn
        /// </summary>
        /// <param name="jsonSendInvoice">Hóa đơn DTO</param>
        private PortalApi CreateInvByDLL(string jsonSendInvoice)
        {


            // The PortalApi is created from this instance, the calling method and the raw input,
            // and collects the result, status and errors of this call.
            PortalApi prtal = new PortalApi(this, new StackFrame().GetMethod(), jsonSendInvoice);
            try
            {
                EOnPortal eOnPortal = jsonSendInvoice.ToJsonNewtonDeSerialize<EOnPortal>();
                ListCreateInvoiceDataResult result = new ListCreateInvoiceDataResult();


                var invoicePublishingClass = MeInvoiceFactory.CreateInvoicePublishingClass(this.taxcode, this.GetToken());

                var lists = new List<OriginalInvoiceData>();

                // Only the first entry of InvoiceDataList is issued. Further entries are ignored,
                // and an empty list throws into the catch.
                var eInvoiceDataList = eOnPortal.InvoiceDataList.First();
                // A serialize-and-deserialize round trip converts the portal DTO into the SDK
                // request type by matching JSON property names. Properties without a counterpart
                // are dropped.
                var eNvoiceDataRequestToMISA = eInvoiceDataList.ToJsonNewtonSerialize().ToJsonNewtonDeSerialize<OriginalInvoiceDataExtend>();



                ListPublishInvoiceResult publishInvoiceResult = new ListPublishInvoiceResult();
                // The HSM path sends the unsigned invoice data to PublishInvoiceHSM in one call,
                // with no local XML building or signing.
                if (this.isUseHSM)
                {
                    var outputPublishInvData = new List<OriginalInvoiceDataHSM>();
                    var invoiceDataHSM = new OriginalInvoiceDataHSM()
                    {
                        RefID = eNvoiceDataRequestToMISA.RefID,
                        OriginalInvoiceData = eNvoiceDataRequestToMISA
                    };
                    outputPublishInvData.Add(invoiceDataHSM);
                    publishInvoiceResult = invoicePublishingClass.PublishInvoiceHSM(outputPublishInvData, GetIsInvoiceCode(eNvoiceDataRequestToMISA.InvSeries));

                }
                else
                {
                    lists.Add(eNvoiceDataRequestToMISA);
                    // The SDK builds the invoice XML from the request, and the flag comes from the
                    // second character of InvSeries through GetIsInvoiceCode.
                    result = invoicePublishingClass.CreateInvoiceData(lists, GetIsInvoiceCode(eNvoiceDataRequestToMISA.InvSeries));
                    var xmldoc = new XmlDocument();
                    // Only the first created invoice is used, matching the single invoice sent in
                    // the list.
                    xmldoc.LoadXml(result.CreateInvoiceDatas[0].InvoiceData);
                    SignXmlUtil.SignXml(xmldoc, GetCertificate2());//<-- ký lần 1
                    List<PublishInvoiceData> listPublish = new List<PublishInvoiceData>();
                    PublishInvoiceData publishInvoiceData = new PublishInvoiceData();
                    // The signed XML, rather than the unsigned SDK output, is what gets published.
                    publishInvoiceData.InvoiceData = xmldoc.InnerXml;
                    // RefID and TransactionID are copied from the create result so the publish
                    // call refers to the same created invoice.
                    publishInvoiceData.RefID = result.CreateInvoiceDatas[0].RefID;
                    publishInvoiceData.TransactionID = result.CreateInvoiceDatas[0].TransactionID;
                    listPublish.Add(publishInvoiceData);

                    publishInvoiceResult = invoicePublishingClass.PublishInvoice(listPublish, GetIsInvoiceCode(eNvoiceDataRequestToMISA.InvSeries));
                }
                if (publishInvoiceResult.IsNull())
                    prtal.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: dll Misa trả về NULL");
                if (publishInvoiceResult.IsNotNull())
                {
                    prtal.Result = publishInvoiceResult.ToJsonNewtonSerialize();
                    // The branch is entered on a success with an empty error code on the first
                    // published entry, or when that entry carries either of the two duplicate
                    // RefID codes. In both cases the invoice counts as issued.
                    if (
                        publishInvoiceResult.Success && 
                        publishInvoiceResult.PublishInvoices.IsNotNullAndAny() && 
                        publishInvoiceResult.PublishInvoices.First().ErrorCode.IsEmpty() ||
                        (publishInvoiceResult.PublishInvoices.First().ErrorCode == "InvalidDuplicateRefID") ||
                        (publishInvoiceResult.PublishInvoices.First().ErrorCode == "DuplicateInvoiceRefID")
                    )
                    {
                        prtal.ResultInvoice = null;
                        prtal.Status = true;
                        // The first published entry supplies the lookup code, template, series and
                        // number that the caller stores.
                        prtal.ResultInvoice = new ResultInvoice()
                        {
                            matracuuhoadon_hddt = publishInvoiceResult.PublishInvoices.First().TransactionID,
                            khct_hddt = publishInvoiceResult.PublishInvoices.First().InvTemplateNo,
                            quyen_hddt = publishInvoiceResult.PublishInvoices.First().InvSeries,
                            sobl_hddt = publishInvoiceResult.PublishInvoices.First().InvNo
                        };


                        // When a number came back but the template or series is empty, the values
                        // from the input invoice are filled in so that the stored record is
                        // complete.
                        if (prtal.ResultInvoice.sobl_hddt.IsNotEmpty())
                        {
                            if (prtal.ResultInvoice.khct_hddt.IsEmpty())
                                prtal.ResultInvoice.khct_hddt = eInvoiceDataList.TemplateCode;

                            if (prtal.ResultInvoice.quyen_hddt.IsEmpty())
                                prtal.ResultInvoice.quyen_hddt = eInvoiceDataList.InvoiceSeries;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                prtal.AddException(ex);
            }
            // The final Status depends only on whether ResultInvoice was built. Without it, the
            // serialized SDK response is added to the exception description.
            if (prtal.ResultInvoice.IsNotNull())
            {
                prtal.Status = true;
            }
            else
            {
                prtal.Status = false;
                prtal.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + prtal.Result);
            }

            return prtal;
        }

        public PortalApi DeleteInv(string jsonDeleteInvoice)
        {
            return DeleteInvByDLL(jsonDeleteInvoice);
        }

        /// <summary>
        /// Cancels a published invoice identified by TransactionId, using the reference date and
        /// reason from the JSON input, and sets Status only when the SDK reports success with a
        /// blank error code.
        /// </summary>
        public PortalApi DeleteInvByDLL(string jsonDeleteInvoice)
        {
            PortalApi prtal = new PortalApi(this, new StackFrame().GetMethod(), jsonDeleteInvoice);
            try
            {
                var onPortalDeleteInv = jsonDeleteInvoice.ToJsonNewtonDeSerialize<EOnPortalDeleteInv>();
                var invoicePublished = MeInvoiceFactory.CreateInvoicePublishedClass(this.taxcode, this.GetToken());
                // The flag is taken from the concatenation of khct_hddt and quyen_hddt. For
                // example, "1" and "C23TAA" give "1C23TAA" and therefore true. When khct_hddt is
                // longer than one character, its own second character decides.
                var onIsInvoice = GetIsInvoiceCode(onPortalDeleteInv.khct_hddt + onPortalDeleteInv.quyen_hddt);
               
                // With isUseMTT, the separate MTT cancel call is used, and it takes no code flag.
                var results = isUseMTT ? invoicePublished.CancelInvoiceMTT(
                    onPortalDeleteInv.TransactionId,
                    onPortalDeleteInv.RefDate.toDateTime(),
                    onPortalDeleteInv.DeletedReason) : invoicePublished.CancelInvoice(
                    onPortalDeleteInv.TransactionId,
                    onPortalDeleteInv.RefDate.toDateTime(),
                    onPortalDeleteInv.DeletedReason,
                    onIsInvoice);

                if (results.IsNull())
                    prtal.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: dll Misa trả về NULL");
                if (results.IsNotNull())
                {
                    prtal.Result = results.ToJsonNewtonSerialize();
                    // Success requires both the Success flag and a null, empty or whitespace
                    // ErrorCode. Anything else records the serialized response as a business
                    // error.
                    if (results.Success && String.IsNullOrWhiteSpace(results.ErrorCode))
                    {
                        prtal.Status = true;
                    }
                    else
                    {
                        prtal.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + prtal.Result);
                    }

                }
            }
            catch (Exception ex)
            {
                prtal.AddException(ex);
            }
            return prtal;
        }


        /// <summary>
        /// Downloads one invoice, looked up by matracuu_hddt, in the format chosen by
        /// requestApiDownloadType, and puts the file data from the first returned item into Result.
        /// </summary>
        private PortalApi GetInvoice(V_RequestApi requestApiDownloadType, thuchi thuchi)
        {
            PortalApi prtal = new PortalApi(this, new StackFrame().GetMethod(), requestApiDownloadType, thuchi);
            try
            {
                // Any request kind other than downloadPdf requests "xml".
                string typeDowload = "xml";

                if (requestApiDownloadType == V_RequestApi.downloadPdf)
                {
                    typeDowload = "pdf";
                }

                DownloadInvoiceResult result;
                // With isUseMTT, the calculating-published class is used with the code flag fixed
                // to true. Otherwise the flag is derived from khct_hddt plus quyen_hddt.
                if (this.isUseMTT)
                {
                    var invoiceCalculatingPublished = MeInvoiceFactory.CreateCalculatingPublishedClass(this.taxcode, this.GetToken());
                    result = invoiceCalculatingPublished.DownloadInvoiceData(typeDowload, new List<string> { thuchi.matracuu_hddt },true);
                }
                else
                {
                    var invoicePublished = MeInvoiceFactory.CreateInvoicePublishedClass(this.taxcode, this.GetToken());
                    result = invoicePublished.DownloadInvoiceData(typeDowload, new List<string> { thuchi.matracuu_hddt },GetIsInvoiceCode(thuchi.khct_hddt+thuchi.quyen_hddt));
                }
                if (result.IsNull())
                    prtal.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: dll Misa trả về NULL");
                if (result.IsNotNull())
                {
                    prtal.Result = result.ToJsonNewtonSerialize();
                    if (result.Success && result.DownloadInvoices.IsNotNullAndAny())
                    {

                        prtal.Status = true;
                        // On success, the serialized response set just above is replaced by the
                        // Data of the first downloaded invoice, so Result then holds only the file
                        // content.
                        prtal.Result = result.DownloadInvoices.First().Data;
                    }
                    else
                    {
                        // Status is false on a provider failure here, and the exception
                        // description holds the response.
                        prtal.Status = false;
                        prtal.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + prtal.Result);
                    }
                }
            }
            catch (Exception ex)
            {
                prtal.AddException(ex);
            }
            return prtal;
        }
                
        /// <summary>
        /// Requests a converted paper copy of one invoice through a direct HTTP post instead of the
        /// SDK. On success, Result holds the Data of the first DownloadInvoice carried in the
        /// response.
        /// </summary>
        public PortalApi DownloadInvPdfConvert(thuchi thuchi, string converter)
        {
            PortalApi prtal = new PortalApi(this, new StackFrame().GetMethod(), thuchi, converter);
            try
            {
                try
                {
                    // The endpoint comes from isUseMTT first. Otherwise it is chosen by the code
                    // flag from khct_hddt plus quyen_hddt, selecting the TT78CoMa path when true
                    // and the TT78KhongMa path when false.
                    var typeDown = isUseMTT 
                        ? V_RequestApi.downloadInvConvertTT78MayTinhTien 
                        :(GetIsInvoiceCode(thuchi.khct_hddt+thuchi.quyen_hddt) ? V_RequestApi.downloadInvConvertTT78CoMa: V_RequestApi.downloadInvConvertTT78KhongMa);

                    // The body names the converter, the conversion date as DATESYS in dd/MM/yyyy
                    // form, and a one-element TransactionIDList holding matracuu_hddt.
                    Dictionary<string, dynamic> objSend = new Dictionary<string, dynamic>()
                        {
                            {"Converter",converter },
                            {"ConvertDate", CmdPgSQL.DATESYS.toStringChuan("dd/MM/yyyy")},
                            {"TransactionIDList", new List<string>()
                                {
                                    thuchi.matracuu_hddt
                                } 
                            }
                        };
                    // An empty converter is passed, so no query text is appended, and the
                    // converter travels only in the JSON body.
                    prtal.HttpResponseMessage = CreateResponse(
                        typeDown, objSend.toJSonSerialize(),
                        ""
                    );
                }
                catch (Exception ex)
                {
                    // A failed post is recorded here and execution continues. HttpResponseMessage
                    // then stays unset, so the block below is skipped.
                    prtal.AddException(ex);
                }


                // The body is read only for a 200 OK response. Any other status leaves Result and
                // Status untouched by this method.
                if ((prtal.HttpResponseMessage.IsNotNull() &&
                prtal.HttpResponseMessage.IsSuccessStatusCode) &&
                prtal.HttpResponseMessage.StatusCode == System.Net.HttpStatusCode.OK)
                {

                    prtal.Result = prtal.HttpResponseMessage.Content.ReadAsStringAsync().Result;
                    if (prtal.Result.IsNotEmpty())
                    {

                        try
                        {
                            var jsonNETJsonConvert = prtal.Result.ToJsonNewtonDeSerializeForceNew<EResultRespone>();

                            if (jsonNETJsonConvert.IsNotNull() && jsonNETJsonConvert.Success && jsonNETJsonConvert.Data.toVString().IsNotEmpty())
                            {
                                prtal.Status = true;
                                // The Data field of the response is itself a JSON string that
                                // holds a list of DownloadInvoice. Only the first item's Data is
                                // kept.
                                var dataHtml = jsonNETJsonConvert.Data.toVString().ToJsonNewtonDeSerialize<List<DownloadInvoice>>().First();
                                prtal.Result = dataHtml.Data;
                            }
                            else
                            {
                                prtal.Status = false;
                                prtal.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + prtal.Result);
                            }
                        }
                        catch (Exception ex)
                        {
                            prtal.AddException(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                prtal.AddException(ex);
            }
            return prtal;
        }

        public PortalApi DownloadInvHtml(thuchi thuchi)
        {
            // Requests the downloadXml kind, so GetInvoice asks for "xml".
            return GetInvoice(V_RequestApi.downloadXml, thuchi);
        }

        public PortalApi DownloadInvPdf(thuchi thuchi)
        {
            return GetInvoice(V_RequestApi.downloadPdf, thuchi);
        }

        /// <summary>
        /// All string properties keep their empty defaults, and both flags stay false until they
        /// are set.
        /// </summary>
        public ApiMisa() { }


        /// <summary>
        /// Copies the credentials, the certificate and the mode flags from optionHIS.OptionApiMisa.
        /// The flag values are converted through toBool.
        /// </summary>
        public ApiMisa(Option optionHIS)
        {

            this.appid = optionHIS.OptionApiMisa.appid;
            this.taxcode = optionHIS.OptionApiMisa.taxcode;
            this.username = optionHIS.OptionApiMisa.username;
            this.password = optionHIS.OptionApiMisa.password;
            this.urlPortal = optionHIS.OptionApiMisa.urlPortal;
            this.certBase64 = optionHIS.OptionApiMisa.OptionApiMisaESign.certBase64;
            this.certPass = optionHIS.OptionApiMisa.OptionApiMisaESign.certPass;
            this.UseGetCertificateFromStore = optionHIS.OptionApiMisa.UseGetCertificateFromStore.toBool();
            this.isUseHSM = optionHIS.OptionApiMisa.IsUseHSM.toBool();//<-- true= Sử dụng ký số HSM
            this.isUseMTT = optionHIS.OptionApiMisa.IsUseMTT.toBool();//<-- true= Sử dụng máy tính tiền
            // These MeInvoiceFactory fields are static, so each construction overwrites the URLs
            // for every instance, and the last instance constructed decides them.
            MeInvoiceFactory.MEAPIV3URL = optionHIS.OptionApiMisa.MEAPIV3URL;
            MeInvoiceFactory.MECODEAPIV3URL = optionHIS.OptionApiMisa.MECODEAPIV3URL;
            MeInvoiceFactory.MEDownloadURL = optionHIS.OptionApiMisa.MEDownloadURL;
            MeInvoiceFactory.MESearchURL = optionHIS.OptionApiMisa.MESearchURL;
        }
    }
}
