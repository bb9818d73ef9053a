// Replacement of EasyInvoice's API (the paths HosFees/Hddt/ApiEasyInvoice and EasyInvoice/OnPortal post to under
// their urlPortal), not EasyInvoice's code, on http://localhost:8753/. The companies it holds (account and
// registered patterns and serials) are in EInvoice.EasyInvoice.json. Each call carries the "Authentication"
// token "signature:nonce:timestamp:username:password", whose signature is the base64 MD5 of
// POST + timestamp + nonce. importAndPublishInvoice keeps the invoice of XmlData under its Ikey with the next
// number of the series (the account's first one where none is sent); cancelInvoice marks it cancelled;
// viewInvoice answers its HTML and getInvoicePdf its PDF, built from what was sent. Answers are
// {Status, Message, Data}; Status 2 is success.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class EasyInvoiceServer
{
    public class Account
    {
        public string Company { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public List<Series> Series { get; set; }
    }

    public class Series
    {
        public string Pattern { get; set; }
        public string Serial { get; set; }
    }

    readonly InvoiceStore store;

    public EasyInvoiceServer(string folder)
    {
        store = new InvoiceStore(folder, "EasyInvoice");
    }

    static void Reply(HttpListenerContext context, int httpStatus, int status, string message, object data = null)
        => Listener.Reply(context, JsonConvert.SerializeObject(new { Status = status, Message = message, Data = data }), httpStatus);

    public void Handle(HttpListenerContext context)
    {
        var path = context.Request.Url.AbsolutePath.TrimEnd('/');
        var body = Listener.Body(context);
        Console.WriteLine("EasyInvoice {0}", path);
        var account = Authorized(context.Request.Headers["Authentication"], context.Request.HttpMethod);
        if (account == null)
        {
            Reply(context, 401, 1, "Xác thực không thành công: sai tài khoản, mật khẩu hoặc chữ ký");
            return;
        }
        var ask = JObject.Parse(body);
        if (path.EndsWith("/api/publish/importAndPublishInvoice"))
        {
            Publish(context, account, ask);
            return;
        }
        var ikey = (string)ask["Ikey"];
        var pattern = (string)ask["Pattern"] ?? "";
        var held = store.Find(account.Company, x => x.Key == ikey && (pattern == "" || x.Pattern == pattern));
        if (held == null)
            Reply(context, 404, 3, "Không tìm thấy hóa đơn có Ikey " + ikey);
        else if (path.EndsWith("/api/business/cancelInvoice"))
        {
            if (held.Cancelled != null)
            {
                Reply(context, 400, 4, "Hóa đơn đã bị hủy");
                return;
            }
            held.Cancelled = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            store.Save(held);
            Reply(context, 200, 2, "OK", new { Invoices = new[] { Answer(held) } });
        }
        else if (path.EndsWith("/api/publish/viewInvoice"))
            Reply(context, 200, 2, "OK", new { Html = held.Html("HÓA ĐƠN ĐIỆN TỬ") });
        else if (path.EndsWith("/api/publish/getInvoicePdf"))
        {
            var pdf = held.Pdf("HÓA ĐƠN ĐIỆN TỬ");
            context.Response.ContentType = "application/pdf";
            context.Response.OutputStream.Write(pdf, 0, pdf.Length);
        }
        else
            Reply(context, 404, 3, "Không có " + path);
    }

    static object Answer(KeptInvoice x) => new { Ikey = x.Key, x.Pattern, x.Serial, x.No, LookupCode = x.LookupCode };

    /// <summary>The account whose name and password the token carries, when its signature is right.</summary>
    static Account Authorized(string token, string method)
    {
        var parts = (token ?? "").Split(new[] { ':' }, 5);
        if (parts.Length < 5) return null;
        using (var md5 = MD5.Create())
        {
            var signature = Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(method.ToUpperInvariant() + parts[2] + parts[1])));
            if (signature != parts[0]) return null;
        }
        return InvoiceStore.Accounts<Account>("EasyInvoice").FirstOrDefault(x => x.UserName == parts[3] && x.Password == parts[4]);
    }

    void Publish(HttpListenerContext context, Account account, JObject ask)
    {
        var pattern = (string)ask["Pattern"] ?? "";
        var serial = (string)ask["Serial"] ?? "";
        var series = account.Series.FirstOrDefault(x => (pattern == "" || x.Pattern == pattern) && (serial == "" || x.Serial == serial));
        if (series == null)
        {
            Reply(context, 400, 5, $"Mẫu số {pattern} ký hiệu {serial} chưa đăng ký phát hành");
            return;
        }
        var doc = new XmlDocument();
        try
        {
            doc.LoadXml((string)ask["XmlData"] ?? "");
        }
        catch (XmlException ex)
        {
            Reply(context, 400, 5, "XmlData không đúng: " + ex.Message);
            return;
        }
        var issued = new List<KeptInvoice>();
        foreach (XmlNode invoice in doc.SelectNodes("//*[local-name()='Inv']/*[local-name()='Invoice']"))
        {
            var ikey = invoice.SelectSingleNode("*[local-name()='Ikey']")?.InnerText.Trim() ?? "";
            if (ikey == "" || issued.Any(x => x.Key == ikey) || store.Find(account.Company, x => x.Key == ikey) != null)
            {
                Reply(context, 400, 5, $"Ikey '{ikey}' trống hoặc đã có hóa đơn");
                return;
            }
            var kept = KeptInvoice.FromXml(invoice);
            kept.Company = account.Company;
            kept.Pattern = series.Pattern;
            kept.Serial = series.Serial;
            kept.Key = ikey;
            kept.Sent = invoice.OuterXml;
            issued.Add(kept);
        }
        if (issued.Count == 0)
        {
            Reply(context, 400, 5, "XmlData không có hóa đơn");
            return;
        }
        Reply(context, 200, 2, "OK", new { series.Pattern, series.Serial, Invoices = issued.Select(x => Answer(store.Issue(x))).ToList() });
    }
}
