using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using PELBETOR.Common;
using PELBETOR.Entity.HosFees.Hddt.EasyInvoice;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using PELBETOR.Adapter.HosFees.Hddt.EasyInvoice;

namespace PELBETOR.Adapter.HosFees.Hddt
{
    /// <summary>
    /// EasyInvoice for ApiHddt: the JSON that ApiHddt builds is posted to the portal (OptionApiEasyInvoice) with the
    /// same signed "Authentication" header as EasyInvoice.OnPortal, and the reply comes back as a PortalApi.
    /// </summary>
    public class ApiEasyInvoice
    {
        private readonly OptionApiEasyInvoice option;

        public ApiEasyInvoice(Option optionHIS)
        {
            // A missing OptionApiEasyInvoice section falls back to a default instance, so reading
            // option fields later does not fail on a null option.
            option = optionHIS.OptionApiEasyInvoice ?? new OptionApiEasyInvoice();
        }

        private string UrlRequestApi(V_RequestApi vRequestApi)
        {
            string url = "";
            switch (vRequestApi)
            {
                case V_RequestApi.importAndPublishInvoice: url = "api/publish/importAndPublishInvoice"; break;
                case V_RequestApi.downloadInvoice: url = "api/publish/viewInvoice"; break;
                case V_RequestApi.cancelInvoice: url = "api/business/cancelInvoice"; break;
                case V_RequestApi.getInvoicePdf: url = "api/publish/getInvoicePdf"; break;
            }
            // The trailing "/" is trimmed so the join has exactly one separator, e.g. "x/" and
            // "api/publish/viewInvoice" give "x/api/publish/viewInvoice". A request kind not
            // listed leaves url empty, so the post goes to the portal root plus "/".
            return "{0}/{1}".toVFormat(option.urlPortal.trimEndForce("/"), url);
        }

        private HttpResponseMessage Post(V_RequestApi vRequestApi, string jsonData)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // A fresh client is built per call, so the Authentication token is generated again
                // for every request.
                client.DefaultRequestHeaders.Add("Authentication", OnPortal.GenerateToken(V_HttpMethod.POST, option.userName, option.password));
                return client.PostAsync(UrlRequestApi(vRequestApi), new StringContent(jsonData, Encoding.UTF8, "application/json")).Result;
            }
        }

        /// <summary>The portal's reply; Status 2 is success.</summary>
        private PortalApi Send(PortalApi prtal, V_RequestApi vRequestApi, string jsonData, Action<ResultResponse> onSuccess)
        {
            try
            {
                var response = Post(vRequestApi, jsonData);
                prtal.HttpResponseMessage = response;
                prtal.Result = response.Content.ReadAsStringAsync().Result;
                var resultResponse = prtal.Result.ToJsonNewtonDeSerialize<ResultResponse>();
                // Success needs all three: an HTTP 2xx, a body that deserializes, and Status 2.
                // onSuccess runs only then; otherwise the raw reply text goes into the
                // description.
                if (response.IsSuccessStatusCode && resultResponse.IsNotNull() && resultResponse.Status == 2)
                {
                    prtal.Status = true;
                    onSuccess(resultResponse);
                }
                else
                    prtal.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + prtal.Result);
            }
            catch (Exception ex)
            {
                // Network and JSON failures are recorded on prtal instead of thrown, so callers
                // always get a PortalApi back.
                prtal.AddException(ex);
            }
            return prtal;
        }

        public PortalApi CreateInv(string jsonSendInvoice)
        {
            var prtal = new PortalApi(this, new StackFrame().GetMethod(), jsonSendInvoice);
            return Send(prtal, V_RequestApi.importAndPublishInvoice, jsonSendInvoice, resultResponse =>
            {
                // Without Data or Invoices, an empty ResponseInvoice is used, so the fields come
                // out empty instead of throwing.
                var invoice = resultResponse.Data?.Invoices?.FirstOrDefault() ?? new ResponseInvoice();
                prtal.ResultInvoice = new ResultInvoice()
                {
                    khct_hddt = invoice.Pattern,
                    quyen_hddt = invoice.Serial,
                    sobl_hddt = invoice.No.toVString().PadLeft(7, '0'),
                    matracuuhoadon_hddt = invoice.LookupCode
                };
            });
        }

        public PortalApi DeleteInv(string jsonDeleteInvoice)
        {
            return Send(new PortalApi(this, new StackFrame().GetMethod(), jsonDeleteInvoice), V_RequestApi.cancelInvoice, jsonDeleteInvoice, resultResponse => { });
        }

        /// <summary>The invoice's PDF in base64 (the portal answers with the file itself).</summary>
        public PortalApi GetInvoicePdf(string jsonDownload)
        {
            var prtal = new PortalApi(this, new StackFrame().GetMethod(), jsonDownload);
            try
            {
                var response = Post(V_RequestApi.getInvoicePdf, jsonDownload);
                prtal.HttpResponseMessage = response;
                // The body is read as bytes because a successful reply is the file itself; on
                // failure those bytes are decoded as UTF-8 text for the message.
                var fileBytes = response.Content.ReadAsByteArrayAsync().Result;
                // An empty body counts as a failure even with a 2xx status.
                if (response.IsSuccessStatusCode && fileBytes.IsNotNull() && fileBytes.Length > 0)
                {
                    prtal.Result = Convert.ToBase64String(fileBytes);
                    prtal.Status = true;
                }
                else
                    prtal.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + Encoding.UTF8.GetString(fileBytes ?? new byte[0]));
            }
            catch (Exception ex)
            {
                prtal.AddException(ex);
            }
            return prtal;
        }

        /// <summary>The invoice's HTML view.</summary>
        public PortalApi DownloadInvHtml(string jsonDownload)
        {
            var prtal = new PortalApi(this, new StackFrame().GetMethod(), jsonDownload);
            // Send has already put the raw JSON in Result; on success this replaces it with the
            // HTML, which is null when Data is missing.
            return Send(prtal, V_RequestApi.downloadInvoice, jsonDownload, resultResponse => prtal.Result = resultResponse.Data?.Html);
        }
    }
}
