// Replacement of Viettel's e-invoice API (the paths HosFees/Hddt/ApiViettel calls under <urlPortal>/InvoiceAPI/),
// not Viettel's code, on http://localhost:8752/. The companies it holds (tax code, account, registered
// template codes and series) are in EInvoice.Viettel.json. A call carries the account as Basic authorization
// or as the access_token cookie that /auth/login gives. createInvoice keeps the invoice JSON with the next
// number of its series (invoiceNo = series + 7 digits, a transaction id and a reservation code);
// cancelTransactionInvoice marks it cancelled; createExchangeInvoiceFile and getInvoiceRepresentationFile
// answer its PDF (base64 in fileToBytes) built from what was sent.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class ViettelServer
{
    public class Account
    {
        public string TaxCode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public List<Series> Series { get; set; }
    }

    public class Series
    {
        public string TemplateCode { get; set; }
        public string InvoiceSeries { get; set; }
    }

    readonly InvoiceStore store;
    readonly Dictionary<string, string> tokens = new Dictionary<string, string>();

    public ViettelServer(string folder)
    {
        store = new InvoiceStore(folder, "Viettel");
    }

    static void Json(HttpListenerContext context, int status, object body)
        => Listener.Reply(context, JsonConvert.SerializeObject(body), status);

    static void Error(HttpListenerContext context, int status, string code, string description)
        => Json(context, status, new { errorCode = code, description, result = (object)null });

    public void Handle(HttpListenerContext context)
    {
        var path = context.Request.Url.AbsolutePath.TrimEnd('/');
        var body = Listener.Body(context);
        var accounts = InvoiceStore.Accounts<Account>("Viettel");
        Console.WriteLine("Viettel {0}", path);
        if (path == "/auth/login")
        {
            var login = JObject.Parse(body);
            var user = accounts.FirstOrDefault(x => x.UserName == (string)login["username"] && x.Password == (string)login["password"]);
            if (user == null)
            {
                Error(context, 401, "UNAUTHORIZED", "Tên đăng nhập hoặc mật khẩu không đúng");
                return;
            }
            var token = Guid.NewGuid().ToString("N");
            lock (tokens) tokens[token] = user.UserName;
            Json(context, 200, new { access_token = token, token_type = "bearer" });
            return;
        }

        var account = Authorized(context, accounts);
        if (account == null)
        {
            Error(context, 401, "UNAUTHORIZED", "Tên đăng nhập hoặc mật khẩu không đúng");
            return;
        }
        var form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
        var parts = path.Split('/');
        switch (parts.Length > 3 ? parts[3] : "")
        {
            case "createInvoice":
                Create(context, account, parts.Length > 4 ? parts[4] : "", JObject.Parse(body));
                break;
            case "cancelTransactionInvoice":
                Cancel(context, account, form);
                break;
            case "createExchangeInvoiceFile":
                SendFile(context, account, form["supplierTaxCode"], form["invoiceNo"], null, "PDF", "HÓA ĐƠN CHUYỂN ĐỔI - Người chuyển đổi: " + form["exchangeUser"]);
                break;
            case "getInvoiceRepresentationFile":
                var ask = JObject.Parse(body);
                SendFile(context, account, (string)ask["supplierTaxCode"], (string)ask["invoiceNo"], (string)ask["templateCode"], (string)ask["fileType"], "HÓA ĐƠN ĐIỆN TỬ (BẢN THỂ HIỆN)");
                break;
            default:
                Error(context, 404, "NOT_FOUND", path);
                break;
        }
    }

    /// <summary>The account of the Basic authorization, or of the access_token cookie /auth/login gave.</summary>
    Account Authorized(HttpListenerContext context, List<Account> accounts)
    {
        var basic = context.Request.Headers["Authorization"];
        if (basic != null && basic.StartsWith("Basic "))
        {
            var pair = Encoding.ASCII.GetString(Convert.FromBase64String(basic.Substring(6))).Split(new[] { ':' }, 2);
            return accounts.FirstOrDefault(x => pair.Length == 2 && x.UserName == pair[0] && x.Password == pair[1]);
        }
        var cookie = (context.Request.Headers["Cookie"] ?? "").Split(';').Select(x => x.Trim())
            .FirstOrDefault(x => x.StartsWith("access_token="))?.Substring("access_token=".Length);
        string user = null;
        lock (tokens) if (cookie != null) tokens.TryGetValue(cookie, out user);
        return accounts.FirstOrDefault(x => user != null && x.UserName == user);
    }

    void Create(HttpListenerContext context, Account account, string taxCode, JObject invoice)
    {
        var general = invoice["generalInvoiceInfo"];
        var template = (string)general?["templateCode"];
        var series = (string)general?["invoiceSeries"];
        if (taxCode != account.TaxCode)
        {
            Error(context, 400, "INVALID_TAX_CODE", "Mã số thuế không thuộc tài khoản");
            return;
        }
        if (!account.Series.Any(x => x.TemplateCode == template && x.InvoiceSeries == series))
        {
            Error(context, 400, "TEMPLATE_NOT_FOUND", $"Mẫu hóa đơn {template} ký hiệu {series} chưa đăng ký");
            return;
        }
        var buyer = invoice["buyerInfo"];
        var kept = store.Issue(new KeptInvoice
        {
            Company = account.TaxCode,
            Pattern = template,
            Serial = series,
            Key = (string)general["transactionUuid"] ?? Guid.NewGuid().ToString(),
            Issued = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"),
            Buyer = (string)buyer?["buyerName"] ?? (string)buyer?["buyerLegalName"],
            BuyerCode = (string)buyer?["buyerCode"],
            Lines = (invoice["itemInfo"] ?? new JArray()).Select(x => new KeptLine
            {
                Name = (string)x["itemName"],
                Unit = (string)x["unitName"],
                Quantity = (decimal?)x["quantity"] ?? 0,
                Price = (decimal?)x["unitPrice"] ?? 0,
                Amount = (decimal?)x["totalAmount"] ?? ((decimal?)x["itemTotalAmountWithoutTax"] ?? 0) + ((decimal?)x["taxAmount"] ?? 0),
            }).ToList(),
            Total = (decimal?)invoice["summarizeInfo"]?["totalAmountWithTax"] ?? 0,
            Sent = invoice.ToString(Formatting.None),
        });
        Json(context, 200, new
        {
            errorCode = (string)null,
            description = (string)null,
            result = new { supplierTaxCode = account.TaxCode, invoiceNo = kept.Serial + kept.Number, transactionID = kept.Key, reservationCode = kept.LookupCode }
        });
    }

    KeptInvoice Held(Account account, string taxCode, string invoiceNo, string template = null)
        => taxCode != account.TaxCode ? null : store.Find(account.TaxCode, x => x.Serial + x.Number == invoiceNo && (template == null || x.Pattern == template));

    void Cancel(HttpListenerContext context, Account account, NameValueCollection form)
    {
        var held = Held(account, form["supplierTaxCode"], form["invoiceNo"]);
        if (held == null)
        {
            Error(context, 400, "NO_RECORD_FOUND", "Hóa đơn không tồn tại");
            return;
        }
        if (held.Cancelled != null)
        {
            Error(context, 400, "INVOICE_CANCELED", "Hóa đơn đã bị hủy");
            return;
        }
        held.Cancelled = $"{form["reasonDelete"]} ({form["additionalReferenceDesc"]})";
        store.Save(held);
        Json(context, 200, new { errorCode = (string)null, description = (string)null, result = (object)null });
    }

    void SendFile(HttpListenerContext context, Account account, string taxCode, string invoiceNo, string template, string fileType, string title)
    {
        var held = Held(account, taxCode, invoiceNo, template);
        if (held == null)
            Error(context, 400, "INVOICE_NOT_FOUND", "Không tìm thấy hóa đơn");
        else if (fileType != "PDF")
            Error(context, 400, "FILE_TYPE_NOT_SUPPORTED", "Định dạng tệp không hỗ trợ: " + fileType);
        else
            Json(context, 200, new { errorCode = (string)null, description = (string)null, fileName = invoiceNo + ".pdf", fileToBytes = Convert.ToBase64String(held.Pdf(title)) });
    }
}
