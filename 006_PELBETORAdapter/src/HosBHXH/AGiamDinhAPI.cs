using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018;

namespace PELBETOR.Adapter.HosBHXH
{
    /// <summary>
    /// QD130 calls to the BHXH assessment gateway, on the flow of guiHoSoGiamDinh: api/token/take with the
    /// account of current.system (congdulieuBHXH.url/taikhoan/matkhau, the password MD5-hashed), then
    /// api/egw/... with the token in the query. Each send returns the gateway's JSON {maKetQua, maGiaoDich}.
    /// </summary>
    public class AGiamDinhAPI
    {
        /// <summary>The current.system prefix of the gateway's url and account.</summary>
        protected virtual string KeyThamSo => "congdulieuBHXH";

        public bool IsPrivate { get; }
        public string PathGuiHoSoXmlQD130 { get; set; } = "api/egw/guiHoSoXmlQD130";
        public string PathCheckInKcbQd130 { get; set; } = "api/egw/checkInKcbQd130";
        public string PathNowOfBHXHDate { get; set; } = "api/egw/ngayGioHeThong";

        public AGiamDinhAPI(bool isPrivate = false)
        {
            IsPrivate = isPrivate;
        }

        protected virtual string ThamSo(string tents) => HOSSytem.GetThamSo(tents);
        private string Url => ThamSo(KeyThamSo + ".url");
        private string TaiKhoan => ThamSo(KeyThamSo + ".taikhoan");
        private string MatKhau => ThamSo(KeyThamSo + ".matkhau").toCreateMD5();

        /// <summary>Sends one QD130 dossier (GIAMDINHHS); the body is the XML's bytes as JSON, as in guiHoSoGiamDinh.</summary>
        public string guiHoSoXmlQD130(string xml)
        {
            try
            {
                return PostEgw(PathGuiHoSoXmlQD130, JsonConvert.SerializeObject(Encoding.UTF8.GetBytes(xml ?? "")), true);
            }
            catch (Exception ex) { throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), xml); }
        }

        /// <summary>Sends the visit-status message (CHI_TIEU_TRANG_THAI_KCB) already in base64.</summary>
        public string checkInKcbQd130(string xmlBase64)
        {
            try
            {
                return PostEgw(PathCheckInKcbQd130, JsonConvert.SerializeObject(xmlBase64 ?? ""), true);
            }
            catch (Exception ex) { throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), xmlBase64); }
        }

        /// <summary>The gateway's clock as yyyyMMddHHmm ("" when it gives none).</summary>
        public string NowOfBHXHDate_yyyyMMddHHmm()
        {
            try
            {
                var json = PostEgw(PathNowOfBHXHDate, "{}", false);
                var ngayGio = json.JSON_GetStringValueOrEmpty("ngayGio");
                return ngayGio.Length >= 12 ? ngayGio.Substring(0, 12) : "";
            }
            catch (Exception ex) { throw CommonMethod.LogException(ex, new StackFrame().GetMethod()); }
        }

        private string PostEgw(string path, string jsonBody, bool coMaCSKCB)
        {
            var url = Url;
            if (url.IsEmpty()) throw new Exception("Chưa cấu hình tham số [{0}.url].".toVFormat(KeyThamSo));
            var taikhoan = TaiKhoan;
            var matkhau = MatKhau;
            var mabvbh = HOSSytem.GetThamSo("mabvbh");
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(url);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                var login = client.PostAsync("api/token/take", new FormUrlEncodedContent(new Dictionary<string, string> { { "username", taikhoan }, { "password", matkhau } })).Result;
                var kqPhienLamViec = login.Content.ReadAsStringAsync().Result.ToJsonNewtonDeSerialize<KQPhienLamViec>();
                if (!login.IsSuccessStatusCode || kqPhienLamViec.IsNull() || kqPhienLamViec.maKetQua != "200" || kqPhienLamViec.APIKey.IsNull())
                    throw new Exception("Không thể lấy phiên làm việc với hệ thống giám định. [maKetQua:{0}]".toVFormat(kqPhienLamViec?.maKetQua));
                var apiKey = kqPhienLamViec.APIKey;
                var query = "token={0}&id_token={1}&username={2}&password={3}".toVFormat(Uri.EscapeDataString(apiKey.access_token ?? ""), Uri.EscapeDataString(apiKey.id_token ?? ""), Uri.EscapeDataString(taikhoan), matkhau);
                if (coMaCSKCB) query += "&loaiHoSo=3&maTinh={0}&maCSKCB={1}".toVFormat(mabvbh.SubStringOnLeft(2), Uri.EscapeDataString(mabvbh));
                var response = client.PostAsync(path + "?" + query, new StringContent(jsonBody, Encoding.UTF8, "application/json")).Result;
                return response.Content.ReadAsStringAsync().Result;
            }
        }
    }

    /// <summary>
    /// The same calls against the training gateway (current.system congdulieuBHXH_daotao.url/taikhoan/matkhau,
    /// settings with no built-in default: read as they stand, empty when unset).
    /// </summary>
    public class AGiamDinhAPIDaotao : AGiamDinhAPI
    {
        protected override string KeyThamSo => "congdulieuBHXH_daotao";
        protected override string ThamSo(string tents) => Common.HisSystemObj.FindGiaTriSYSSringWithouCauhinh(tents);
    }
}
