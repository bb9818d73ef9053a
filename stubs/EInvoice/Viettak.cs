// Replacement of the Viettak e-invoice portal (not its code), on localhost:8754: the form posts of
// HosFees/Hddt/ApiViettak and Viettak/OnPortal to eInvoicing/API/*.jsp. Every post carries the account
// (username, pass), checked against EInvoice.Viettak.json; the reply is a JSON {"result": ...}: "OK:..._<number>"
// when an invoice is issued, "OK" when cancelled, "PDF:<base64>" for a download, "ERR:<code>" for a refusal.
using System;
using System.Linq;
using System.Net;
using System.Xml;
using Newtonsoft.Json.Linq;

public static class Viettak
{
    public static Action<HttpListenerContext> Handle(string folder)
    {
        var accounts = InvoiceStore.Accounts<JObject>("Viettak");
        var store = new InvoiceStore(folder, "Viettak");
        return context =>
        {
            var form = EInvoice.Form(Listener.Body(context));
            string Field(string name) => form.TryGetValue(name, out var value) ? value : "";
            string result;
            if (!accounts.Any(x => (string)x["username"] == Field("username") && (string)x["password"] == Field("pass")))
                result = "ERR:-1";
            else if (context.Request.Url.AbsolutePath.EndsWith("/ImportAndPublishInv.jsp"))
                result = Issue(store, Field("username"), Field("pattern"), Field("serial"), Field("xmlInvData"));
            else
            {
                var invoice = store.Find(Field("username"), x => x.Pattern == Field("pattern") && x.Serial == Field("serial") && x.No.ToString() == Field("invno"));
                if (context.Request.Url.AbsolutePath.EndsWith("/CancelInvoiceAction.jsp"))
                {
                    result = invoice == null || invoice.Cancelled != null ? "ERR:-5" : "OK";
                    if (result == "OK")
                    {
                        invoice.Cancelled = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                        store.Save(invoice);
                    }
                }
                else
                    result = invoice == null ? "ERR:-4" : "PDF:" + Convert.ToBase64String(invoice.Pdf("HÓA ĐƠN ĐIỆN TỬ"));
            }
            Listener.Reply(context, new JObject(new JProperty("result", result)).ToString());
        };
    }

    /// <summary>The Invoice of the XML sent, with its products and its Total (with VAT), under the next number of the series.</summary>
    private static string Issue(InvoiceStore store, string company, string pattern, string serial, string xml)
    {
        var doc = new XmlDocument();
        try
        {
            doc.LoadXml(xml);
        }
        catch (XmlException)
        {
            return "ERR:-2";
        }
        var sent = doc.SelectSingleNode("//Invoice");
        if (sent == null) return "ERR:-2";
        var invoice = KeptInvoice.FromXml(sent, "Total");
        invoice.Company = company;
        invoice.Pattern = pattern;
        invoice.Serial = serial;
        invoice.Sent = xml;
        var number = store.Issue(invoice).No;
        return "OK:" + pattern + ";" + serial + "-" + number + "_" + number;
    }
}
