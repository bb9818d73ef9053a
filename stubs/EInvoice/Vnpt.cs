// Replacement of VNPT's e-invoice web services (publish, business and portal ASMX services that the SOAP clients
// PELBETOR.WebServices.Hddt.* call), not VNPT's code: one SOAP 1.1 endpoint for the three, on
// http://localhost:8751/ (each of OptionApiVnpt's UrlPublishService, UrlBusinessService and UrlPortalService may
// point at it). The companies it holds, with their admin account (Account/ACpass), web-service account
// (username/password) and registered series (pattern, serial), are in EInvoice.Vnpt.json. Issuing keeps each
// <Inv> of the XML under its key with the next number of the series and answers "OK:pattern;serial-key_number";
// cancelling marks a kept invoice cancelled; the PDF (base64) and the HTML for storage are built from it.
// Errors are VNPT's "ERR:n" answers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Xml;

public class VnptServer
{
    public class Account
    {
        public string Company { get; set; }
        public string AdminUser { get; set; }
        public string AdminPassword { get; set; }
        public string ServiceUser { get; set; }
        public string ServicePassword { get; set; }
        public List<Series> Series { get; set; }
    }

    public class Series
    {
        public string Pattern { get; set; }
        public string Serial { get; set; }
    }

    readonly InvoiceStore store;

    public VnptServer(string folder)
    {
        store = new InvoiceStore(folder, "Vnpt");
    }

    public void Handle(HttpListenerContext context)
    {
        var request = new XmlDocument();
        request.LoadXml(Listener.Body(context));
        var call = request.SelectSingleNode("//*[local-name()='Body']/*");
        var args = call.ChildNodes.OfType<XmlElement>().ToDictionary(x => x.LocalName.ToLowerInvariant(), x => x.InnerText);
        string Arg(params string[] names) => names.Select(x => args.TryGetValue(x.ToLowerInvariant(), out var v) ? v : null).FirstOrDefault(x => x != null);

        // The admin pair is asked where the call passes one; the service pair always.
        var user = Arg("username");
        var password = Arg("password", "pass", "userPass");
        var account = InvoiceStore.Accounts<Account>("Vnpt").FirstOrDefault(x => x.ServiceUser == user && x.ServicePassword == password
            && (!args.ContainsKey("account") || x.AdminUser == Arg("Account") && x.AdminPassword == Arg("ACpass")));
        string result;
        if (account == null)
            result = call.LocalName == "UpdateCus" ? "-1" : "ERR:1";
        else
            switch (call.LocalName)
            {
                case "ImportAndPublishInv":
                    result = Publish(account, Arg("xmlInvData"), Arg("pattern"), Arg("serial"));
                    break;
                case "UpdateCus":
                    result = Count(Arg("XMLCusData"), "Customer");
                    break;
                case "cancelInv":
                    result = Cancel(account, Arg("fkey"));
                    break;
                case "UnConfirmPaymentFkey":
                    result = Arg("lstFkey").Split('_').All(x => Held(account, x) != null) ? "OK:" : "ERR:6";
                    break;
                case "listInvByCusFkey":
                    var held = Held(account, Arg("key"));
                    result = held == null ? "" : $"<Data><Item><invNum>{held.No}</invNum><pattern>{held.Pattern}</pattern><serial>{held.Serial}</serial>" +
                                                 $"<status>{(held.Cancelled == null ? 1 : 3)}</status></Item></Data>";
                    break;
                case "downloadInvPDFFkey":
                case "downloadInvPDFFkeyNoPay":
                    result = Show(account, Arg("fkey"), x => Convert.ToBase64String(x.Pdf("HÓA ĐƠN ĐIỆN TỬ")));
                    break;
                case "convertForStoreFkey":
                    result = Show(account, Arg("fkey"), x => x.Html("HÓA ĐƠN CHUYỂN ĐỔI TỪ HÓA ĐƠN ĐIỆN TỬ"));
                    break;
                default:
                    throw new NotSupportedException(call.LocalName);
            }
        Console.WriteLine("VNPT {0} -> {1}", call.LocalName, result.Length > 80 ? result.Substring(0, 80) : result);
        Listener.Reply(context, "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
            $"<{call.LocalName}Response xmlns=\"http://tempuri.org/\"><{call.LocalName}Result>{SecurityElement.Escape(result)}</{call.LocalName}Result>" +
            $"</{call.LocalName}Response></soap:Body></soap:Envelope>", 200, "text/xml");
    }

    static string Count(string xml, string element)
    {
        try
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.GetElementsByTagName(element).Count.ToString();
        }
        catch (XmlException)
        {
            return "-3";
        }
    }

    KeptInvoice Held(Account account, string fkey) => store.Find(account.Company, x => x.Key == fkey);

    string Show(Account account, string fkey, Func<KeptInvoice, string> show)
    {
        var held = Held(account, fkey);
        return held == null ? "ERR:6" : show(held);
    }

    string Cancel(Account account, string fkey)
    {
        var held = Held(account, fkey);
        if (held == null) return "ERR:2";
        if (held.Cancelled != null) return "ERR:9";
        held.Cancelled = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        store.Save(held);
        return "OK:";
    }

    /// <summary>Each &lt;Inv&gt; of the batch, under its &lt;key&gt;, gets the next number of the series.</summary>
    string Publish(Account account, string xml, string pattern, string serial)
    {
        if (!account.Series.Any(x => x.Pattern == pattern && x.Serial == serial)) return "ERR:20";
        var invoices = new List<KeptInvoice>();
        try
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            foreach (XmlElement inv in doc.SelectNodes("//*[local-name()='Inv']"))
            {
                var invoice = inv.SelectSingleNode("*[local-name()='Invoice']");
                var key = inv.SelectSingleNode("*[local-name()='key']")?.InnerText.Trim() ?? "";
                if (invoice == null || key == "") return "ERR:3";
                if (Held(account, key) != null) return "ERR:13";
                var kept = KeptInvoice.FromXml(invoice);
                kept.Company = account.Company;
                kept.Pattern = pattern;
                kept.Serial = serial;
                kept.Key = key;
                kept.Sent = inv.OuterXml;
                invoices.Add(kept);
            }
        }
        catch (XmlException)
        {
            return "ERR:3";
        }
        if (invoices.Count == 0) return "ERR:3";
        return $"OK:{pattern};{serial}-" + string.Join(",", invoices.Select(x => $"{x.Key}_{store.Issue(x).No}"));
    }
}
