// Stand-in for MoMo's payment gateway create call (POST <URL>/<resourceCreate>, as 016 ByMomo and GenQR
// send it), not MoMo's code: partnerCode and accessKey must be a partner's of Bank.Momo.json and the
// signature the HMAC-SHA256 of the fields under its secretKey; the order then gets a qrCodeUrl made from
// the partner, order id and amount. Orders are kept in <data folder>/Momo.json, each order id once.
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

public class Momo
{
    readonly string folder;
    readonly JObject data;

    public Momo(string folder)
    {
        this.folder = folder;
        data = Bank.Load(folder, "Momo");
    }

    public void Handle(HttpListenerContext context)
    {
        JObject request = JObject.Parse(Listener.Body(context));
        string Field(string name) => (string)request[name] ?? "";
        var partner = data["Partners"].FirstOrDefault(p => (string)p["partnerCode"] == Field("partnerCode") && (string)p["accessKey"] == Field("accessKey"));
        string raw = "accessKey=" + Field("accessKey") + "&amount=" + Field("amount") + "&extraData=" + Field("extraData") + "&ipnUrl=" + Field("ipnUrl")
            + "&orderId=" + Field("orderId") + "&orderInfo=" + Field("orderInfo") + "&partnerCode=" + Field("partnerCode") + "&redirectUrl=" + Field("redirectUrl")
            + "&requestId=" + Field("requestId") + "&requestType=" + Field("requestType");
        var answer = new JObject
        {
            ["partnerCode"] = Field("partnerCode"), ["orderId"] = Field("orderId"), ["requestId"] = Field("requestId"), ["amount"] = Field("amount"),
            ["responseTime"] = DateTimeOffset.Now.ToUnixTimeMilliseconds(), ["resultCode"] = 0, ["message"] = "Successful."
        };
        lock (data)
        {
            var orders = (JArray)data["Orders"];
            if (partner == null || Field("signature") != Signature((string)partner["secretKey"], raw)) Refuse(answer, 11, "Access denied: partner, access key or signature");
            else if (!long.TryParse(Field("amount"), out long amount) || amount <= 0) Refuse(answer, 22, "Invalid amount");
            else if (orders.Any(o => (string)o["partnerCode"] == Field("partnerCode") && (string)o["orderId"] == Field("orderId"))) Refuse(answer, 41, "Duplicate orderId");
            else
            {
                answer["qrCodeUrl"] = "momo://app?action=payWithApp&isScanQR=true&serviceType=qr&partnerCode=" + Uri.EscapeDataString(Field("partnerCode"))
                    + "&orderId=" + Uri.EscapeDataString(Field("orderId")) + "&amount=" + amount;
                orders.Add(answer.DeepClone());
                Bank.Keep(folder, "Momo", data);
            }
        }
        Listener.Reply(context, answer.ToString());
    }

    static void Refuse(JObject answer, int resultCode, string message)
    {
        answer["resultCode"] = resultCode;
        answer["message"] = message;
    }

    static string Signature(string secretKey, string raw)
    {
        using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secretKey)))
            return BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(raw))).Replace("-", "").ToLower();
    }
}
