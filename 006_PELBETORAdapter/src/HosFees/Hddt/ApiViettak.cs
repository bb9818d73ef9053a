using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using PELBETOR.Adapter.HosFees.Hddt.Viettak;
using Invoices = PELBETOR.Entity.HosFees.Hddt.Viettak.Invoices;
using ResultResponse = PELBETOR.Entity.HosFees.Hddt.Viettak.ResultResponse;

namespace PELBETOR.Adapter.HosFees.Hddt
{
    /// <summary>
    /// Viettak for ApiHddt: the same form posts as Viettak.OnPortal (username, pass and the invoice XML or its
    /// pattern, serial and number) to the portal of OptionApiViettak, the reply as a PortalApi.
    /// </summary>
    public class ApiViettak
    {
        private readonly OptionApiViettak option;

        public ApiViettak(Option optionHIS)
        {
            option = optionHIS.OptionApiViettak ?? new OptionApiViettak();
        }

        private string Post(V_RequestApi vRequestApi, Dictionary<string, string> fields)
        {
            // The credentials are written into the caller's dictionary and overwrite any username
            // or pass already there.
            fields["username"] = option.userName;
            fields["pass"] = option.password;
            string url = "";
            switch (vRequestApi)
            {
                case V_RequestApi.ImportAndPublishInv: url = "eInvoicing/API/ImportAndPublishInv.jsp"; break;
                case V_RequestApi.DownloadInvPDFFkey: url = "eInvoicing/API/DownloadInvPDFFkey.jsp"; break;
                case V_RequestApi.CancelInvoiceAction: url = "eInvoicing/API/CancelInvoiceAction.jsp"; break;
            }
            using (var httpClient = new HttpClient())
            {
                var response = httpClient.PostAsync("{0}/{1}".toVFormat(option.urlPortal.trimEndForce("/"), url), new FormUrlEncodedContent(fields)).Result;
                // A non-2xx status is thrown rather than returned, so the callers' catch records
                // it as an exception, not as a business error.
                if (!response.IsSuccessStatusCode)
                    throw new Exception("Không kết nối được với hệ thống Viettak");
                return response.Content.ReadAsStringAsync().Result;
            }
        }

        /// <summary>The "result" of the JSON object inside the reply text.</summary>
        private static string ResultOf(string reply) => reply.getStringBetweenFristWithStartEndString("{", "}").ToJsonNewtonDeSerialize<ResultResponse>()?.result.toVString();

        public PortalApi CreateInv(Invoices invoices)
        {
            var prtal = new PortalApi(this, new StackFrame().GetMethod(), invoices);
            try
            {
                prtal.Result = Post(V_RequestApi.ImportAndPublishInv, new Dictionary<string, string>
                {
                    { "xmlInvData", invoices.GetXmlSendHddt() }, { "pattern", invoices.Pattern }, { "serial", invoices.Serial }
                });
                // Success needs "OK" in any case and a "_" somewhere in the reply. Only the text
                // between the first "{" and the next "}" is parsed for "result".
                if (CommonMethod.ContainsIgnoreCase(prtal.Result, "OK") && prtal.Result.Contains("_"))
                {
                    // The invoice number is the last "_" piece of result, normalised to seven
                    // digits: "45" becomes "0000045". Longer numbers are not cut.
                    var items = ResultOf(prtal.Result).split("_");
                    prtal.ResultInvoice = new ResultInvoice()
                    {
                        khct_hddt = invoices.Pattern,
                        quyen_hddt = invoices.Serial,
                        sobl_hddt = items[items.Length - 1].toInt64().toVString().PadLeft(7, '0')
                    };
                    prtal.Status = true;
                }
                else
                    prtal.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + prtal.Result);
            }
            catch (Exception ex)
            {
                prtal.AddException(ex);
            }
            return prtal;
        }

        /// <summary>
        /// invno goes out as a plain number without leading zeros, so "0000045" is sent as "45".
        /// </summary>
        private Dictionary<string, string> InvoiceFields(string khct_hddt, string quyen_hddt, string sobl_hddt)
            => new Dictionary<string, string> { { "pattern", khct_hddt }, { "serial", quyen_hddt }, { "invno", sobl_hddt.toInt64().ToString() } };

        public PortalApi DeleteInv(string khct_hddt, string quyen_hddt, string sobl_hddt)
        {
            var prtal = new PortalApi(this, new StackFrame().GetMethod(), khct_hddt, quyen_hddt, sobl_hddt);
            try
            {
                prtal.Result = Post(V_RequestApi.CancelInvoiceAction, InvoiceFields(khct_hddt, quyen_hddt, sobl_hddt));
                // Any "OK" anywhere in the reply, in any case, counts as a successful cancel.
                if (CommonMethod.ContainsIgnoreCase(prtal.Result, "OK"))
                    prtal.Status = true;
                else
                    prtal.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + prtal.Result);
            }
            catch (Exception ex)
            {
                prtal.AddException(ex);
            }
            return prtal;
        }

        /// <summary>The invoice's PDF in base64 ("PDF:" reply).</summary>
        public PortalApi GetInvoicePdf(string khct_hddt, string quyen_hddt, string sobl_hddt)
        {
            var prtal = new PortalApi(this, new StackFrame().GetMethod(), khct_hddt, quyen_hddt, sobl_hddt);
            try
            {
                var reply = Post(V_RequestApi.DownloadInvPDFFkey, InvoiceFields(khct_hddt, quyen_hddt, sobl_hddt));
                // The reply is parsed only if it contains both "{" and "}". The "PDF:" prefix is
                // removed ignoring case, and an empty result is reported as a failure with the raw
                // reply.
                var pdfBase64 = CommonMethod.ContainsIgnoreCaseByAnd(reply, "{", "}") ? CommonMethod.ReplaceIgnoreCase(ResultOf(reply), "PDF:", "") : "";
                if (pdfBase64.IsNotEmpty())
                {
                    prtal.Result = pdfBase64;
                    prtal.Status = true;
                }
                else
                    prtal.AddDescriptionException("LỖI NGHIỆP VỤ HÓA ĐƠN ĐIỆN TỬ: " + reply);
            }
            catch (Exception ex)
            {
                prtal.AddException(ex);
            }
            return prtal;
        }
    }
}
