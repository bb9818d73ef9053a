/*
 * Builds and sends VNPT brand-name SMS requests as JSON, and turns the provider's result codes
 * into messages. SMSDATA wraps one RQST, which carries the credentials, the template id, the
 * mobile list and numbered PARAM values; a SMSDATA is also what HostApi posts in its VNPT branch.
 * AOnVnptWs reads its credentials from HisObj.Smsapi once, when it is constructed. SendBRN then
 * normalises the phone, builds the request with CreateSMSDATA and posts it. It returns the reply
 * body, an empty string or the text of an exception. RPLY and KQ_SEND give a shape for that reply.
 */
using Newtonsoft.Json;
using PELBETOR.Common;
using PELBETOR.Entity.Sms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using static PELBETOR.Common.Lamdba;
using PELBETOR.Adapter.Common;
using PELBETOR.Entity.Smscenter;
using Roo.Exe;
using System;
using System.Net;
using System.Net.Security;

namespace PELBETOR.Adapter.Sms.Vnpt
{
    /// <summary>
    /// 24/11/2020 
    /// vnpt
    /// </summary>
    public class PARAM
    {
        /// <summary>
        /// Position of the value within the template, counted from "1".
        /// </summary>
        public string NUM { get; set; }
        public string CONTENT { get; set; }
        public PARAM() { }
    }

    public class RQST
    {
        /// <summary>
        /// Read-only values are serialised with every request, so each request names send_sms_list,
        /// REQID "1", an empty SCHEDULETIME and ISTELCOSUB "0".
        /// </summary>
        public string name { get => "send_sms_list"; }
        public string REQID { get => "1"; }
        public string LABELID { get; set; }
        public string CONTRACTTYPEID { get; set; }
        public string CONTRACTID { get; set; }
        public string TEMPLATEID { get; set; }
        public List<PARAM> PARAMS { get; set; }
        public string MOBILELIST { get; set; }

        public string SCHEDULETIME { get => ""; }
        public string ISTELCOSUB { get => "0"; }
        public string APIPASS { get; set; }
        /// <summary>
        /// These defaults stay in the request unless the caller sets them. CreateSMSDATA does not
        /// set them.
        /// </summary>
        public string AGENTID { get; set; } = "YOUR_AGENT_ID";
        public string APIUSER { get; set; } = "api-user-demo";
        public string USERNAME { get; set; } = "api-user-demo";
        public string DATACODING { get; set; } = "0";

        public RQST()
        {
        }
    }

    public class SMSDATA
    {
        public RQST RQST { get; set; }
        public SMSDATA()
        {
        }
    }

    public class RPLY
    {
        public string ERROR_DESC { get; set; }
        public string name { get; set; }
        public string ERROR { get; set; }

    }
    public class KQ_SEND
    {
        public RPLY RPLY { get; set; }

    }

    public class AOnVnptWs
    {
        public List<Smsapi> LstSmsapi = null;
        public string Labelid = "";
        public string Contractid = "";
        public string Contractidtype = "";
        public string Password = "";
        /// <summary>
        /// Each setting is the giatri of the first Smsapi whose tents matches the key. When a key
        /// is missing, FirstOrNew supplies a new entry instead of throwing, and when a key appears
        /// twice the first match wins.
        /// </summary>
        public AOnVnptWs()
        {
            LstSmsapi = HisObj.Smsapi;
            // These values are read only here, so later changes to HisObj.Smsapi need a new
            // instance to take effect.
            Labelid = LstSmsapi.Where(x => x.tents.forceEqual("labelid")).FirstOrNew().giatri.toVString();
            Contractid = LstSmsapi.Where(x => x.tents.forceEqual("contractid")).FirstOrNew().giatri.toVString();
            Contractidtype = LstSmsapi.Where(x => x.tents.forceEqual("contractidtype")).FirstOrNew().giatri.toVString();
            Password = LstSmsapi.Where(x => x.tents.forceEqual("password")).FirstOrNew().giatri.toVString();
        }

        /// <summary>
        /// Tạo dữ liệu send lên VNPT
        /// 1.24.264.0
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <param name="content"></param>
        /// <param name="templateId"></param>
        /// <param name="isSplit"></param>
        /// <returns></returns>
        public SMSDATA CreateSMSDATA(string phoneNumber, string content, string templateId, bool isSplit)
        {
            var sMSDATA = new SMSDATA
            {
                RQST = new RQST
                {
                    APIPASS = Password,
                    CONTRACTID = Contractid,
                    CONTRACTTYPEID = Contractidtype,
                    LABELID = Labelid,
                    MOBILELIST = phoneNumber,
                    TEMPLATEID = templateId,
                    PARAMS = new List<PARAM>()
                }
            };

            // A comma takes precedence over a semicolon. "A,B;C" splits into "A" and "B;C", which
            // become NUM "1" and "2". Content with neither separator, or with isSplit false,
            // becomes a single PARAM with NUM "1".
            List<string> lstContent = null;
            if (!isSplit)
            {
                lstContent = new List<string>() { content };
            }
            else if (content.Contains(","))
            {
                lstContent = content.split(",").ToList();
            }
            else if (content.Contains(";"))
            {
                lstContent = content.split(";").ToList();
            }
            else
            {
                lstContent = new List<string>() { content };
            }
            for (int i = 0; i < lstContent.Count; i++)
            {
                sMSDATA.RQST.PARAMS.Add(new PARAM { NUM = (i + 1).ToString(), CONTENT = lstContent[i] });
            }

            return sMSDATA;
        }

        /// <summary>
        /// Kiểm tra số điện thoại VALID
        /// 1.24.264.0
        /// </summary>
        /// <param name="phone"></param>
        private string ValidatePhoneNumber(string phone)
        {
            try
            {
                var phoneV = phone.toVString();
                // Adds the prefix when it is missing, then drops a zero right after it. "
                // 0912345678 " turns into "84912345678", with the trailing space trimmed
                // afterwards.
                if (!phoneV.startsWith("84")) phoneV = "84" + phoneV;

                if (phoneV.startsWith("84"))
                {
                    var newPhone = phoneV.ToCharArray().ToList();
                    if (newPhone[2] == '0')
                    {
                        newPhone.RemoveAt(2);
                    }
                    // Trailing spaces are only trimmed after the zero check, so the zero check
                    // looks at the untrimmed string.
                    return new string(newPhone.ToArray()).trimEndForce(" ");
                }
                else
                {
                    return phoneV.trimEndForce(" ");
                }
            }
            catch (Exception ex)
            {
                // log the exception
                Exception logException = Roo.Exe.Utils.LogException(ex, "", new StackFrame().GetMethod(), phone);
                // An input too short for the zero check, such as an empty string, ends up here and
                // is returned untrimmed.
                return phone;
            }
        }

        /// <summary>
        /// Gửi SMS
        /// vinaphone
        /// VNPT-2021.06.23
        /// 1.24.364.0
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <param name="content"></param>
        /// <param name="templateId"></param>
        /// <param name="isSplit"></param>
        /// <returns></returns>
        public string SendBRN(string phoneNumber, string content, string templateId, bool isSplit)
        {
            string responseBody = "";
            try
            {
                var sMSDATA = CreateSMSDATA(ValidatePhoneNumber(phoneNumber), content, templateId, isSplit);

                HttpContent jsonContent = new StringContent(sMSDATA.ToJsonNewtonSerialize(), Encoding.UTF8, "application/json");
                using (var httpClient = new HttpClient())
                {
                    // This setting is process-wide in .NET, so it also applies to every connection
                    // opened after this call.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                    var url = "http://203.0.113.35:8888/";
                    var opViettel = HisObj.GetOptionSmscenter();
                    if (opViettel.IsNotNull() && opViettel.OpVina.IsNotNull() && opViettel.OpVina.APIURL.IsNotEmpty())
                    {
                        url = opViettel.OpVina.APIURL;
                    }
                    var uri = new Uri(url);
                    url = uri.GetLeftPart(UriPartial.Authority);

                    httpClient.BaseAddress = new Uri(url);
                    httpClient.DefaultRequestHeaders.Accept.Clear();
                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    // Blocks the calling thread until the response arrives.
                    HttpResponseMessage response = httpClient.PostAsync("smsmarketing/api", jsonContent).Result;

                    if (response.IsSuccessStatusCode)
                    {
                        responseBody = response.Content.ReadAsStringAsync().Result;
                    }
                    else
                    {
                        // A non-success status gives an empty string, so callers cannot tell it
                        // from an empty reply body.
                        responseBody = "";
                    }

                }


            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown. Their full text becomes the return value, so
                // callers have to inspect the string to spot a failure.
                responseBody = ex.ToString();
            }
            return responseBody;
        }
        /// <summary>
        /// Trả về message theo kết quả gửi
        /// 1.24.264.0
        /// </summary>
        /// <param name="kqSend"></param>
        /// <returns></returns>
        public string MessSendBRN(string kqSend)
        {
            // A null or unlisted code falls to the default case.
            switch (kqSend)
            {
                case "-2":
                    return "Incorrect password";
                case "-1":
                    return "Exception";
                case "0":
                    return "Success";
                case "1":
                    return "Username, password, IP, status các API không hợp lệ";
                case "2":
                    return "Thời gian đặt lịch sai định dạng";
                case "8":
                    return "Sai thời gian quy định đối với tin nhắn QC";
                case "3":
                    return "ID method không hợp lệ";
                case "9":
                    return "Template không hợp lệ hoặc không tồn tại với nhãn và đại lý";
                case "10":
                    return "User_name không hợp lệ (user đăng nhập của Agent không đúng)";
                case "11":
                    return "Độ dài tin nhắn không hợp lệ (quá 640 kí tự)";
                case "12":
                    return "Thời gian không hợp lệ với chính sách của Vinaphone";
                case "13":
                    return "Hợp đồng không đúng";
                case "14":
                    return "Label không hợp lệ";
                default:
                    return "Kết quả trả về ngoài mô tả.";
            }
        }

    }
}
