// Replacement of the VAT (NorviRa) e-invoice portal (not its code), on localhost:8755: the REST calls of
// HosFees/Hddt/ApiVat on its Portal channel. POST /login (or /api/system/account/login) checks the account
// against EInvoice.Vat.json and gives a bearer token, which every other call must carry (401 otherwise);
// POST /api/<type>/create[-and-sign|-and-unofficial] keeps the invoice (JSON) and numbers it in its
// template/serial; POST /api/<type>/delete/<idErp> cancels it; GET /api/<type>/unofficial?Ids=<idErp> (or POST
// /api/<type>/unofficial/<idErp>) gives its PDF in base64; POST /api/<type>/representation-pdf with ["<id>"]
// (or .../representation-pdf/<idErp> under TT78) gives its representation PDF in base64.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

public static class NorviRa
{
    public static Action<HttpListenerContext> Handle(string folder)
    {
        var accounts = InvoiceStore.Accounts<JObject>("Vat");
        var store = new InvoiceStore(folder, "Vat");
        var tokens = new Dictionary<string, string>();
        return context =>
        {
            var path = context.Request.Url.AbsolutePath;
            var body = Listener.Body(context);
            if (path.EndsWith("/login"))
            {
                var login = JObject.Parse(body);
                var account = accounts.FirstOrDefault(x => (string)x["username"] == (string)login["UserName"] && (string)x["password"] == (string)login["Password"]);
                if (account == null)
                {
                    Listener.Reply(context, Answer(false, 401, "Tài khoản hoặc mật khẩu không đúng.", null).ToString(), 401);
                    return;
                }
                var token = Guid.NewGuid().ToString("N");
                lock (tokens) tokens[token] = (string)account["username"];
                var answer = Answer(true, 0, "", new JObject(new JProperty("token", token), new JProperty("accessToken", token),
                    new JProperty("expireOn", DateTime.Now.AddDays(1)), new JProperty("validFor", 86400)));
                answer["accessToken"] = token;
                Listener.Reply(context, answer.ToString());
                return;
            }
            string user;
            lock (tokens) tokens.TryGetValue((context.Request.Headers["Authorization"] ?? "").Replace("Bearer ", ""), out user);
            if (user == null)
            {
                Listener.Reply(context, Answer(false, 401, "Phiên làm việc không hợp lệ.", null).ToString(), 401);
                return;
            }
            var call = Regex.Match(path, "^/api/[^/]+/(create|create-and-sign|create-and-unofficial|delete|unofficial|representation-pdf)(?:/(.+))?$");
            var id = call.Groups[2].Success ? Uri.UnescapeDataString(call.Groups[2].Value) : context.Request.QueryString["Ids"];
            var invoice = store.Find(user, x => x.Key == id);
            switch (call.Groups[1].Value)
            {
                case "delete":
                    if (invoice == null || invoice.Cancelled != null)
                    {
                        Listener.Reply(context, Answer(false, 404, "Không tìm thấy hóa đơn " + id + " để hủy.", null).ToString());
                        return;
                    }
                    invoice.Cancelled = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                    store.Save(invoice);
                    Listener.Reply(context, Answer(true, 0, "", new JObject(new JProperty("idErp", id), new JProperty("invoiceNo", invoice.No.ToString()), new JProperty("invoiceStatus", 3))).ToString());
                    return;
                case "unofficial":
                    Listener.Reply(context, (invoice == null ? Answer(false, 404, "Không tìm thấy hóa đơn " + id + ".", null)
                        : Answer(true, 0, "", new JObject(new JProperty("id", id), new JProperty("data", Convert.ToBase64String(invoice.Pdf("HÓA ĐƠN ĐIỆN TỬ")))))).ToString());
                    return;
                case "representation-pdf":
                    // Without the ERP id in the path, the invoice is the one whose portal id the body lists (2 or 2.0).
                    if (!call.Groups[2].Success)
                    {
                        id = (string)JArray.Parse(body).FirstOrDefault();
                        invoice = store.Find(user, x => decimal.TryParse(id, NumberStyles.Number, CultureInfo.InvariantCulture, out var portalId) && x.Id == portalId);
                    }
                    Listener.Reply(context, (invoice == null ? Answer(false, 404, "Không tìm thấy hóa đơn " + id + ".", null)
                        : Answer(true, 0, "", new JObject(new JProperty("id", id), new JProperty("base64", Convert.ToBase64String(invoice.Pdf("HÓA ĐƠN ĐIỆN TỬ (BẢN THỂ HIỆN)")))))).ToString());
                    return;
                case "":
                    Listener.Reply(context, Answer(false, 404, "Không có chức năng " + path, null).ToString(), 404);
                    return;
            }
            var sent = JObject.Parse(body);
            if (string.IsNullOrEmpty((string)sent["templateNo"]) || string.IsNullOrEmpty((string)sent["serialNo"]) || string.IsNullOrEmpty((string)sent["id"]))
            {
                Listener.Reply(context, Answer(false, 400, "Thiếu mẫu số, ký hiệu hoặc id của hóa đơn.", null).ToString());
                return;
            }
            invoice = store.Issue(new KeptInvoice
            {
                Company = user,
                Pattern = (string)sent["templateNo"],
                Serial = (string)sent["serialNo"],
                Key = (string)sent["id"],
                Issued = (string)sent["invoiceDate"],
                Buyer = (string)sent["buyerFullName"],
                BuyerCode = (string)sent["buyerCode"],
                Lines = (sent["invoiceDetails"] ?? new JArray()).Select(x => new KeptLine
                {
                    Name = (string)x["productName"],
                    Unit = (string)x["unitName"],
                    Quantity = (decimal?)x["quantity"] ?? 0,
                    Price = (decimal?)x["unitPrice"] ?? 0,
                    Amount = (decimal?)x["amount"] ?? 0,
                }).ToList(),
                Total = (decimal?)sent["totalPaymentAmount"] ?? 0,
                Sent = body,
            });
            var data = new JObject(new JProperty("id", invoice.Id), new JProperty("idErp", invoice.Key),
                new JProperty("idTransaction", (string)sent["idTransaction"]), new JProperty("invoiceNo", invoice.No.ToString()), new JProperty("invoiceStatus", 1), new JProperty("signStatus", 1));
            if (call.Groups[1].Value == "create-and-unofficial")
                data["fileUnOfficial"] = Convert.ToBase64String(invoice.Pdf("HÓA ĐƠN ĐIỆN TỬ"));
            Listener.Reply(context, Answer(true, 0, "", data).ToString());
        };
    }

    private static JObject Answer(bool succeeded, int code, string message, JObject data)
        => new JObject(new JProperty("succeeded", succeeded), new JProperty("code", code), new JProperty("message", message), new JProperty("data", data));
}
