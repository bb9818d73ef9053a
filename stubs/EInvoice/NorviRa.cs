// Replacement of the VAT (NorviRa) e-invoice portal (not its code), on localhost:8755: the REST calls of
// HosFees/Hddt/ApiVat on its Portal channel. POST /login (or /api/system/account/login) checks the account
// against EInvoice.Vat.json and gives a bearer token, which every other call must carry (401 otherwise);
// POST /api/<type>/create[-and-sign|-and-unofficial] keeps the invoice (JSON) and numbers it in its
// template/serial; POST /api/<type>/delete/<idErp> cancels it; GET /api/<type>/unofficial?Ids=<idErp> (or POST
// /api/<type>/unofficial/<idErp>) gives its PDF in base64.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

public static class NorviRa
{
    public static Action<HttpListenerContext> Handle(string folder)
    {
        var accounts = EInvoice.Accounts("Vat");
        var kept = new EInvoice.Kept(folder, "Vat");
        var tokens = new HashSet<string>();
        return context =>
        {
            var path = context.Request.Url.AbsolutePath;
            var body = EInvoice.Body(context);
            if (path.EndsWith("/login"))
            {
                var login = JObject.Parse(body);
                if (!accounts.Any(x => (string)x["username"] == (string)login["UserName"] && (string)x["password"] == (string)login["Password"]))
                {
                    EInvoice.Reply(context, Answer(false, 401, "Tài khoản hoặc mật khẩu không đúng.", null).ToString(), 401);
                    return;
                }
                var token = Guid.NewGuid().ToString("N");
                tokens.Add(token);
                var answer = Answer(true, 0, "", new JObject(new JProperty("token", token), new JProperty("accessToken", token),
                    new JProperty("expireOn", DateTime.Now.AddDays(1)), new JProperty("validFor", 86400)));
                answer["accessToken"] = token;
                EInvoice.Reply(context, answer.ToString());
                return;
            }
            if (!tokens.Contains((context.Request.Headers["Authorization"] ?? "").Replace("Bearer ", "")))
            {
                EInvoice.Reply(context, Answer(false, 401, "Phiên làm việc không hợp lệ.", null).ToString(), 401);
                return;
            }
            var call = Regex.Match(path, "^/api/[^/]+/(create|create-and-sign|create-and-unofficial|delete|unofficial)(?:/(.+))?$");
            var id = call.Groups[2].Success ? Uri.UnescapeDataString(call.Groups[2].Value) : context.Request.QueryString["Ids"];
            var invoice = kept.Find(x => (string)x["idErp"] == id);
            switch (call.Groups[1].Value)
            {
                case "delete":
                    if (invoice == null || (bool)invoice["cancelled"])
                    {
                        EInvoice.Reply(context, Answer(false, 404, "Không tìm thấy hóa đơn " + id + " để hủy.", null).ToString());
                        return;
                    }
                    invoice["cancelled"] = true;
                    kept.Save(invoice);
                    EInvoice.Reply(context, Answer(true, 0, "", new JObject(new JProperty("idErp", id), new JProperty("invoiceNo", invoice["number"].ToString()), new JProperty("invoiceStatus", 3))).ToString());
                    return;
                case "unofficial":
                    EInvoice.Reply(context, (invoice == null ? Answer(false, 404, "Không tìm thấy hóa đơn " + id + ".", null)
                        : Answer(true, 0, "", new JObject(new JProperty("id", id), new JProperty("data", Convert.ToBase64String(Pdf(invoice)))))).ToString());
                    return;
                case "":
                    EInvoice.Reply(context, Answer(false, 404, "Không có chức năng " + path, null).ToString(), 404);
                    return;
            }
            var sent = JObject.Parse(body);
            if (string.IsNullOrEmpty((string)sent["templateNo"]) || string.IsNullOrEmpty((string)sent["serialNo"]) || string.IsNullOrEmpty((string)sent["id"]))
            {
                EInvoice.Reply(context, Answer(false, 400, "Thiếu mẫu số, ký hiệu hoặc id của hóa đơn.", null).ToString());
                return;
            }
            invoice = new JObject(new JProperty("series", (string)sent["templateNo"] + ";" + (string)sent["serialNo"]), new JProperty("idErp", (string)sent["id"]), new JProperty("invoice", sent));
            var number = kept.Add(invoice);
            var data = new JObject(new JProperty("id", int.Parse(((string)invoice["file"]).Substring(0, 7))), new JProperty("idErp", (string)sent["id"]),
                new JProperty("idTransaction", (string)sent["idTransaction"]), new JProperty("invoiceNo", number.ToString()), new JProperty("invoiceStatus", 1), new JProperty("signStatus", 1));
            if (call.Groups[1].Value == "create-and-unofficial")
                data["fileUnOfficial"] = Convert.ToBase64String(Pdf(invoice));
            EInvoice.Reply(context, Answer(true, 0, "", data).ToString());
        };
    }

    private static JObject Answer(bool succeeded, int code, string message, JObject data)
        => new JObject(new JProperty("succeeded", succeeded), new JProperty("code", code), new JProperty("message", message), new JProperty("data", data));

    /// <summary>The invoice as sent: its buyer, each line with quantity, price and amount, and the total to pay.</summary>
    private static byte[] Pdf(JObject invoice)
    {
        var sent = (JObject)invoice["invoice"];
        var lines = new List<string>
        {
            "HÓA ĐƠN " + sent["invoiceTypeCode"] + " " + sent["templateNo"] + " " + sent["serialNo"] + " số " + ((int)invoice["number"]).ToString("D7") + ((bool)invoice["cancelled"] ? " (ĐÃ HỦY)" : ""),
            "Ngày: " + sent["invoiceDate"],
            "Người mua: " + sent["buyerFullName"] + " (" + sent["buyerCode"] + ")",
            "Địa chỉ: " + sent["buyerAddressLine"]
        };
        lines.AddRange(sent["invoiceDetails"].Select(x => x["productName"] + "  " + x["quantity"] + " " + x["unitName"] + " x " + x["unitPrice"] + " = " + x["amount"]));
        lines.Add("Tổng tiền thanh toán: " + sent["totalPaymentAmount"]);
        lines.Add("Bằng chữ: " + sent["paymentAmountWords"]);
        return EInvoice.Pdf(lines);
    }
}
