/*
 * Holds licensing data and fetches, stores and checks an expiry token. ELicense is a flat record
 * of license parameters and hospital contact details, all strings, each tagged with a display
 * description. ExpiresToken gets an expiry date online, from a URL chosen by KindToken, or
 * offline, by decrypting a key code. Both paths end in analyzeToken, which reads the reply as
 * ResultToken JSON or as a bare yyyy-MM-dd date, converts it with ToAZ keyed by the hospital code
 * and keeps it in Token. GetExpiresDate turns Token back with ToZA. GuidConverter derives a fixed
 * GUID string from text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PELBETOR.Common;
using PELBETOR.Entity;
using System.Net.NetworkInformation;
using MIRORIA.Hospital.BHYT.General;
namespace PELBETOR.Entity.Common
{
    #region PELBETOR_ELicense
    public class ELicense
    {
        public ELicense() { }

        [PELBETORAttribute(field_description = "idComment")]
        public string idComment { get; set; }

        [PELBETORAttribute(field_description = "STT")]
        public string stt { get; set; }

        [PELBETORAttribute(field_description = "Mã số")]
        public string mats { get; set; }

        [PELBETORAttribute(field_description = "Tên tham số")]
        public string tents { get; set; }

        [PELBETORAttribute(field_description = "Giá trị")]
        public string giatri { get; set; }

        [PELBETORAttribute(field_description = "Diễn giải")]
        public string diengiai { get; set; }

        [PELBETORAttribute(field_description = "Bắt đầu")]
        public string ngaybd { get; set; }

        [PELBETORAttribute(field_description = "Kết thúc")]
        public string ngaykt { get; set; }

        [PELBETORAttribute(field_description = "Loại")]
        public string loai { get; set; }

        [PELBETORAttribute(field_description = "Mã bv")]
        public string mabvbh { get; set; }

        [PELBETORAttribute(field_description = "Tên bv")]
        public string tenbv { get; set; }

        [PELBETORAttribute(field_description = "Địa chỉ")]
        public string diachi { get; set; }

        [PELBETORAttribute(field_description = "Điện thoại")]
        public string dienthoai { get; set; }

        [PELBETORAttribute(field_description = "Đại diện")]
        public string daidien { get; set; }

        [PELBETORAttribute(field_description = "Điện thoại")]
        public string dienthoaidd { get; set; }

        [PELBETORAttribute(field_description = "Kết nối")]
        public string slketnoi { get; set; }

        [PELBETORAttribute(field_description = "Fax")]
        public string sofax { get; set; }

        [PELBETORAttribute(field_description = "Mã SYT")]
        public string masyt { get; set; }

        [PELBETORAttribute(field_description = "Tên SYT")]
        public string tensyt { get; set; }

        [PELBETORAttribute(field_description = "Mail")]
        public string email { get; set; }

        [PELBETORAttribute(field_description = "Website")]
        public string website { get; set; }

        [PELBETORAttribute(field_description = "Mã số thuế")]
        public string msthue { get; set; }

        [PELBETORAttribute(field_description = "Bảo trì 2017")]
        public string is2017 { get; set; }

        [PELBETORAttribute(field_description = "Bảo trì MIRORIA")]
        public string isdhg { get; set; }
    }
    #endregion
}
namespace PELBETOR.Entity.Common
{
    /// <summary>
    /// Reply shape of the token service: analyzeToken reads DateExpires as yyyy-MM-dd, and on the
    /// manual path mabvbh must match the caller's hospital code.
    /// </summary>
    public class ResultToken
    {
        public string DateExpires { get; set; }
        public string UseHddtBy { get; set; }
        public string Trial { get; set; }
        public string mabvbh { get; set; }
    }
    /// <summary>
    /// Unknow has no explicit value, so it takes 3 after HisFeatureApi = 2 and does not collide
    /// with CustomMinutes = 4.
    /// </summary>
    public enum KindToken
    {
        HddtApi = 0,
        SmsCenterApi = 1,
        HisFeatureApi = 2,
        Unknow,
        CustomMinutes = 4,
        MIRORIA = 5,
        Demo = 6,
    }
    public class ExpiresToken
    {
        /// <summary>
        /// Only the three API kinds get a long label; any other kind falls back to its member name,
        /// so Demo yields "Demo".
        /// </summary>
        public static string KindTokenToString(KindToken kindToken)
        {
            switch (kindToken)
            {
                case KindToken.SmsCenterApi: return "Quản lý tin nhắn trung tâm (SMS Center) - MIRORIA.Hospital";
                case KindToken.HddtApi: return "Sử dụng hóa đơn điện tử - MIRORIA.Hospital";
                case KindToken.HisFeatureApi: return "Sử dụng chức năng mở rộng - MIRORIA.Hospital";
                default: return kindToken.ToString();
            }
        }
        Dictionary<KindToken, string> dicUrls = null;
        /// <summary>
        /// Built lazily and rebuilt whenever the cache is null or empty. Only SmsCenterApi,
        /// HddtApi, HisFeatureApi and Unknow have entries, so indexing with any other kind throws
        /// KeyNotFoundException.
        /// </summary>
        Dictionary<KindToken, string> DicUrls
        {
            get
            {
                if (dicUrls.IsNullOrNotAny())
                {
                    dicUrls = new Dictionary<KindToken, string>() {
                        {KindToken.SmsCenterApi,"https://script.google.com/macros/s/YOUR_SCRIPT_ID/exec" },
                        {KindToken.HddtApi,"https://script.google.com/macros/s/YOUR_SCRIPT_ID/exec" },
                        {KindToken.HisFeatureApi,"https://script.google.com/macros/s/YOUR_SCRIPT_ID/exec" },
                        {KindToken.Unknow,"https://script.google.com/macros/s/YOUR_SCRIPT_ID/exec" },
                    };
                }
                return dicUrls;
            }
        }
        /// <summary>
        /// Newtonsoft writes this property as the member name, such as "HddtApi", instead of its
        /// number.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public KindToken KindToken { get; set; } = KindToken.Unknow;
        public ExpiresToken() { }
        public string Token { get; set; }
        public ResultToken ResultToken { get; set; }
        public string CodeFeature { get; set; }
        /// <summary>
        /// Returns null when Token is empty, and also returns null by swallowing any exception from
        /// ToZA or the yyyy-MM-dd parse.
        /// </summary>
        public DateTime? GetExpiresDate(string mabvbh)
        {
            if (Token.IsNotEmpty())
            {
                try
                {
                    return Token.ToZA(mabvbh).toDateTime("yyyy-MM-dd");
                }
                catch { return default; }
            }
            return default;
        }
        public string GetTokenApi(string mabvbh)
        {
            // The kind is reported as unconfigured only when both its URL and CodeFeature are
            // empty; either one alone is enough to continue.
            if (DicUrls[KindToken].IsEmpty() && CodeFeature.IsEmpty())
                throw new Exception(string.Format("Chưa cấu hình loại Token [{0}]. Vui lòng liên hệ bộ phận phát triển phần mềm.", KindToken));
            // HddtApi always sends "hddt", replacing any CodeFeature set by the caller.
            if (KindToken == KindToken.HddtApi)
                CodeFeature = "hddt";
            // For HddtApi and hospital code 79001, the query part becomes
            // "?mabvbh=79001&codefeature=hddt".
            var url = DicUrls[KindToken] + "?mabvbh=" + mabvbh + "&codefeature=" + CodeFeature;
            var result = "";
            try
            {
                // Download errors are swallowed here, so a failed request surfaces as the
                // empty-result message below.
                result = PELBETOR.Common.Gas.CommonMethod.DownloadString(url);
            }
            catch { }
            if (result.IsEmpty())
                throw new Exception("Không thể lấy hạn sử dụng mới. Vui lòng kiểm tra lại đường truyền Internet.");
            // A reply equal to ERROR, ignoring case, is rejected with its own message instead of
            // being parsed.
            if (PELBETOR.Common.Gas.CommonMethod.EqualsIgnoreCase(result, "ERROR"))
                throw new Exception("Không thể lấy hạn sử dụng mới. Vui lòng liên hệ bộ phận phát triển phần mềm.");
            return analyzeToken(result, mabvbh);
        }
        /// <summary>
        /// Offline path: keyCode is decrypted with today's date as yyyyMMdd for passphrase, so the
        /// passphrase changes each day. The decrypted JSON must name the same hospital code,
        /// compared ignoring case. Every failure, including that mismatch, is rethrown with one
        /// generic message and the cause as InnerException.
        /// </summary>
        public string GetTokenApiByManual(string keyCode, string mabvbh)
        {
            var result = "";
            try
            {
                result = CryptoJS.OpenSSLDecrypt(keyCode, DateTime.Now.toStringChuan("yyyyMMdd"));
                if (result.IsNotEmpty())
                {
                    var tmp = result.ToJsonNewtonDeSerialize<ResultToken>();
                    if (PELBETOR.Common.Gas.CommonMethod.EqualsIgnoreCase(tmp.mabvbh, mabvbh).IsFasle())
                    {
                        throw new Exception("Không thể lấy hạn sử dụng mới [SAI MÃ BỆNH VIỆN]. Vui lòng liên hệ bộ phận phát triển phần mềm.");
                    }
                    return analyzeToken(result, mabvbh);
                }
                else
                    throw new Exception("Không thể lấy hạn sử dụng mới. Vui lòng liên hệ bộ phận phát triển phần mềm.");
            }
            catch (Exception ex)
            {

                throw new Exception("Không thể lấy hạn sử dụng mới. Vui lòng liên hệ bộ phận phát triển phần mềm.", ex);
            }

        }
        /// <summary>
        /// Clears ResultToken first, so a failed JSON parse leaves it null. The reply is then read
        /// either as ResultToken, using DateExpires, or as a bare date string. The ToAZ result
        /// keyed by mabvbh is stored in Token and returned, so later calls to GetExpiresDate read
        /// it back.
        /// </summary>
        string analyzeToken(string result, string mabvbh)
        {
            try
            {
                ResultToken = null;
                string token = "";
                try
                {
                    ResultToken = result.ToJsonNewtonDeSerialize<ResultToken>();
                }
                catch
                {
                    ResultToken = null;
                }
                if (ResultToken.IsNull())
                {
                    var date = result.toDateTime("yyyy-MM-dd");
                    token = result.ToAZ(mabvbh);
                    this.Token = token;
                }
                else
                {
                    var date = ResultToken.DateExpires.toDateTime("yyyy-MM-dd");
                    token = ResultToken.DateExpires.ToAZ(mabvbh);
                    this.Token = token;
                }
                return token;
            }
            catch (Exception ex)
            {

                // Any failure is passed to LogException with the kind's label and the hospital
                // code, and the exception it returns is thrown.
                throw Roo.Exe.Utils.LogException(ex, "Lỗi dữ liệu lấy hạn sử dụng " + KindTokenToString(KindToken) + ".", new System.Diagnostics.StackFrame().GetMethod(), mabvbh);
            }

        }
        /// <summary>
        /// Compares the date read back from Token with nowDate through IsLess; GetExpiresDate
        /// yields null when no valid Token is held.
        /// </summary>
        public bool IsExpires(string mabvbh, DateTime nowDate)
        {
            return GetExpiresDate(mabvbh).IsLess(nowDate);
        }

    }
}
namespace PELBETOR.Entity.Common
{
    public class GuidConverter
    {
        /// <summary>
        /// Hashes the UTF-8 bytes of input with SHA-256 and keeps the first 16 bytes, so the same
        /// text always gives the same GUID. A null input makes GetBytes throw
        /// ArgumentNullException.
        /// </summary>
        public static string StringToGuid(string input)
        {
            using (var sha256 = System.Security.Cryptography.SHA256.Create())
            {
                var hash = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input));
                var truncatedHash = new byte[16]; // Guid is 16 bytes
                Array.Copy(hash, truncatedHash, 16);
                // The Guid constructor reads its first three fields little-endian, so the printed
                // string does not show the hash bytes in order.
                var guid = new Guid(truncatedHash);
                return guid.ToString();
            }
        }
    }
}
