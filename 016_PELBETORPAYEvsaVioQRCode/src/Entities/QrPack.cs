using System.Text;

namespace PELBETOR.PAY.EvsaVio.QRCode.Entities
{
    /// <summary>
    /// Ghi QRBean thành dữ liệu QR EMVCo: mỗi trường là tag + độ dài hai chữ số + giá trị, trường rỗng bỏ qua,
    /// tài khoản điểm bán ở tag 26 (00 mã ngân hàng, 01 mã điểm bán), dữ liệu bổ sung ở tag 62,
    /// cuối cùng 6304 + CRC-16/CCITT-FALSE (bốn chữ số hex hoa) tính trên toàn chuỗi trước nó.
    /// </summary>
    public class QrPack
    {
        public string qrData { get; set; } = "";

        /// <summary>
        /// key là khóa của bên tạo mã; dữ liệu QR EMVCo không mang khóa nên không dùng đến.
        /// </summary>
        public QrPack pack(QRBean bean, string key)
        {
            var sb = new StringBuilder();
            Append(sb, "00", bean.payLoad);
            Append(sb, "01", bean.pointOIMethod);
            Append(sb, "26", Field("00", bean.masterMerchant) + Field("01", bean.merchantCode));
            Append(sb, "52", bean.merchantCC);
            Append(sb, "53", bean.ccy);
            Append(sb, "54", bean.amount);
            Append(sb, "55", bean.tipAndFee);
            Append(sb, "56", bean.fixedFee);
            Append(sb, "57", bean.percentFee);
            Append(sb, "58", bean.countryCode);
            Append(sb, "59", bean.merchantName);
            Append(sb, "60", bean.merchantCity);
            Append(sb, "61", bean.pinCode);
            QRAddtionalBean a = bean.addtionalBean;
            if (a != null)
            {
                string consumerRequest = ((a.consumerAddress ?? "") != "" ? "A" : "") + ((a.consumerMobile ?? "") != "" ? "M" : "") + ((a.consumerEmail ?? "") != "" ? "E" : "");
                Append(sb, "62", Field("01", a.billNumber) + Field("02", a.mobile) + Field("03", a.storeID) + Field("04", a.loyaltyNumber)
                    + Field("05", a.referenceID) + Field("06", a.customerID) + Field("07", a.terminalID) + Field("08", a.purpose)
                    + Field("09", consumerRequest));
            }
            sb.Append("6304");
            qrData = sb.ToString() + new CRC().ComputeChecksum(Encoding.UTF8.GetBytes(sb.ToString())).ToString("X4");
            return this;
        }

        private static string Field(string tag, string value)
        {
            return (value ?? "") == "" ? "" : tag + value.Length.ToString("00") + value;
        }

        private static void Append(StringBuilder sb, string tag, string value)
        {
            sb.Append(Field(tag, value));
        }
    }
}
