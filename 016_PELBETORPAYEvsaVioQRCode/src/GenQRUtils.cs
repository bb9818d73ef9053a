using Newtonsoft.Json.Linq;

namespace PELBETOR.PAY.EvsaVio.QRCode
{
    /// <summary>
    /// Nguồn tạo mã QR, cũng là tên nút trong cấu hình qrcode_qrListener.
    /// </summary>
    public enum QRBY
    {
        VietQR,
        Vietin,
        Momo
    }

    public static class GenQRUtils
    {
        /// <summary>
        /// Nút cấu hình của nguồn by; nhà thuốc (nhathuoc = 1) đọc nút "[by]NhaThuoc", như "VietinNhaThuoc".
        /// Trả về null khi không có nút đó.
        /// </summary>
        public static JToken parseJTokenByOptJSON(string coderunOptJson, QRBY by, decimal nhathuoc = 0)
        {
            return JObject.Parse(coderunOptJson)[by.ToString() + (nhathuoc == 1 ? "NhaThuoc" : "")];
        }
    }
}
