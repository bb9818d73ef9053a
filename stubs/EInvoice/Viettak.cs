// Replacement of the Viettak e-invoice portal (not its code), on localhost:8754: the form posts of
// HosFees/Hddt/ApiViettak and Viettak/OnPortal to eInvoicing/API/*.jsp. Every post carries the account
// (username, pass), checked against EInvoice.Viettak.json; the reply is a JSON {"result": ...}: "OK:..._<number>"
// when an invoice is issued, "OK" when cancelled, "PDF:<base64>" for a download, "ERR:<code>" for a refusal.
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

public static class Viettak
{
    public static System.Action<HttpListenerContext> Handle(string folder)
    {
        var accounts = EInvoice.Accounts("Viettak");
        var kept = new EInvoice.Kept(folder, "Viettak");
        return context =>
        {
            var form = EInvoice.Form(EInvoice.Body(context));
            string Field(string name) => form.TryGetValue(name, out var value) ? value : "";
            string result;
            if (!accounts.Any(x => (string)x["username"] == Field("username") && (string)x["password"] == Field("pass")))
                result = "ERR:-1";
            else if (context.Request.Url.AbsolutePath.EndsWith("/ImportAndPublishInv.jsp"))
                result = Issue(kept, Field("pattern"), Field("serial"), Field("xmlInvData"));
            else
            {
                var invoice = kept.Find(x => (string)x["series"] == Field("pattern") + ";" + Field("serial") && (string)x["number"] == Field("invno"));
                if (context.Request.Url.AbsolutePath.EndsWith("/CancelInvoiceAction.jsp"))
                {
                    result = invoice == null || (bool)invoice["cancelled"] ? "ERR:-5" : "OK";
                    if (result == "OK")
                    {
                        invoice["cancelled"] = true;
                        kept.Save(invoice);
                    }
                }
                else
                    result = invoice == null ? "ERR:-4" : "PDF:" + System.Convert.ToBase64String(Pdf(invoice));
            }
            EInvoice.Reply(context, new JObject(new JProperty("result", result)).ToString());
        };
    }

    private static string Issue(EInvoice.Kept kept, string pattern, string serial, string xml)
    {
        try
        {
            XDocument.Parse(xml);
        }
        catch (System.Xml.XmlException)
        {
            return "ERR:-2";
        }
        var number = kept.Add(new JObject(new JProperty("series", pattern + ";" + serial), new JProperty("xml", xml)));
        return "OK:" + pattern + ";" + serial + "-" + number + "_" + number;
    }

    /// <summary>The invoice as sent: its buyer, each product with quantity, price and amount, and the total.</summary>
    private static byte[] Pdf(JObject invoice)
    {
        var inv = XDocument.Parse((string)invoice["xml"]).Descendants("Invoice").First();
        string Text(XElement element, string name) => ((string)element.Element(name) ?? "").Replace("<![CDATA[", "").Replace("]]>", "");
        var lines = new[]
        {
            "HÓA ĐƠN " + ((string)invoice["series"]).Replace(";", " ") + " số " + ((int)invoice["number"]).ToString("D7") + ((bool)invoice["cancelled"] ? " (ĐÃ HỦY)" : ""),
            "Ngày: " + Text(inv, "ArisingDate"),
            "Người mua: " + Text(inv, "CusName") + " " + Text(inv, "Buyer"),
            "Địa chỉ: " + Text(inv, "CusAddress")
        }.Concat(inv.Descendants("Product").Select(x => Text(x, "ProdName") + "  " + Text(x, "ProdQuantity") + " " + Text(x, "ProdUnit") + " x " + Text(x, "ProdPrice") + " = " + Text(x, "Amount")))
         .Concat(new[] { "Tổng cộng: " + Text(inv, "Total"), "Bằng chữ: " + Text(inv, "AmountInWords") });
        return EInvoice.Pdf(lines);
    }
}
