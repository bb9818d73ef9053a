/*
 * Models the result of an HTTP call. ResponseResult holds the raw HttpResponseMessage, the send
 * mode and the input-check state. On a success status it parses the body into a CommonResult.
 * IsSuccessStatusCode and StatusCode are computed from Response on each read and are null when no
 * response is held. Response is marked JsonIgnore, so serializing a ResponseResult keeps the
 * derived values and the parsed fields but not the message itself.
 */
using Newtonsoft.Json;
using PELBETOR.Common;
using Roo.Exe;
using System.Collections.Generic;
using System.Net.Http;

namespace PELBETOR.Entity.DQG
{
    /// <summary>
    /// Shape of the JSON body that is parsed on success. Code defaults to 0 and the strings to null
    /// when the body is not read.
    /// </summary>
    public class CommonResult
    {

        public CommonResult()
        {
        }

        public int Code { get; set; }
        public string mess { get; set; }

        public string ma_don_thuoc_quoc_gia { get; set; }

        public string ma_hoa_don { get; set; }
    }

    public class ResponseResult
    {
        [JsonIgnore]
        public HttpResponseMessage Response { get; set; }

        /// <summary>
        /// StringEnumConverter writes the enum by its name instead of its number, for example
        /// "CreateAndUpdate".
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public v_Send vSend { get; set; } = v_Send.CreateAndUpdate;

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public v_ConditionDataInput CheckDuLieuDauVao { get; set; } = v_ConditionDataInput.ThoaDieuKien;

        /// <summary>
        /// Recomputed on every read from Response, so it follows whatever Response is assigned
        /// later.
        /// </summary>
        public bool? IsSuccessStatusCode
        {
            get
            {
                return this.Response.IsNotNull() ? this.Response.IsSuccessStatusCode : (bool?)null;
            }
        }
        public int? StatusCode
        {
            get
            {
                // Casts the HttpStatusCode enum to its number, for example NotFound becomes 404.
                return this.Response.IsNotNull() ? (int)this.Response.StatusCode : (int?)null;
            }
        }
        public string Mota { get; set; } = "";

        public CommonResult CommonResult { get; set; }

        public ResponseResult()
        {
            this.CommonResult = new CommonResult();
            this.vSend = v_Send.CreateAndUpdate;
        }
        /// <summary>
        /// Reads the body only when the response is non-null and has a success status. The read
        /// uses .Result, so it blocks the calling thread until the content arrives. The body is
        /// expected to be a JSON object shaped like CommonResult. Its four fields are copied into
        /// the CommonResult created just above. On a failure status or a null response,
        /// CommonResult keeps its defaults.
        /// </summary>
        public ResponseResult(System.Net.Http.HttpResponseMessage response, v_Send _vSend)
        {
            this.CommonResult = new CommonResult();
            this.vSend = _vSend;
            Response = response;
            if (this.Response.IsNotNull() && this.Response.IsSuccessStatusCode)
            {
                var r = response.Content.ReadAsStringAsync().Result.ToJsonNewtonDeSerialize<CommonResult>();
                CommonResult.Code = r.Code;
                CommonResult.mess = r.mess;
                CommonResult.ma_hoa_don = r.ma_hoa_don;
                CommonResult.ma_don_thuoc_quoc_gia = r.ma_don_thuoc_quoc_gia;
            }

        }

    }

    /// <summary>
    /// Pairs mahh with mathuoc_duocquocgia, the same two property names used on ChitietPshdxn.
    /// </summary>
    public class CheckMaDQG
    {
        public string mahh { get; set; }
        public string mathuoc_duocquocgia { get; set; }
    }
}
