using Newtonsoft.Json.Linq;

namespace PELBETOR.PAY.EvsaVio.QRCode
{
    public static class ByVietinBidv
    {
        /// <summary>
        /// Mã QR của điểm bán VietinBank cấu hình trong nút "Vietin" (hoặc "VietinNhaThuoc") của qrcode_qrListener,
        /// dựng như các điểm bán cố định của GenQR.
        /// </summary>
        public static string genQRDataByQrListenerOption(string coderunOptJson, decimal nhathuoc = 0, decimal amount = 0, string billNumber = "")
        {
            JToken opt = GenQRUtils.parseJTokenByOptJSON(coderunOptJson, QRBY.Vietin, nhathuoc);
            if (opt == null) return "";
            return GenQR.baseCreateQRAsBIDV(opt.Value<string>("MasterMerchantCode"), opt.Value<string>("Merchant_ID"), opt.Value<string>("Ten_Merchant"),
                opt.Value<string>("Ma_Noi_Dia"), opt.Value<string>("Terminal_ID"), opt.Value<string>("Ten_Terminal"), amount, billNumber);
        }
    }
}
