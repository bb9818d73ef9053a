// Replacement of the MISA e-invoice API (not its code), on localhost:8756: the token call of
// HosFees/Hddt/ApiMisa (auth/token, account checked against EInvoice.Misa.json) and the calls of the SDK
// replacement stubs/MisaInvoice (invoice/publishing, invoice/cancel, invoice/download), which must carry the
// token and the company's tax code. Publishing checks the XML signature, keeps the signed invoice and numbers
// it in its template and series; a download gives its PDF in base64 or the XML as kept.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

public static class Misa
{
    public static Action<HttpListenerContext> Handle(string folder)
    {
        var accounts = EInvoice.Accounts("Misa");
        var kept = new EInvoice.Kept(folder, "Misa");
        var tokens = new Dictionary<string, string>();
        return context =>
        {
            var query = context.Request.QueryString;
            var path = context.Request.Url.AbsolutePath;
            var body = EInvoice.Body(context);
            if (path.EndsWith("/auth/token"))
            {
                var account = accounts.FirstOrDefault(x => new[] { "appid", "taxcode", "username", "password" }.All(y => (string)x[y] == query[y]));
                var token = Guid.NewGuid().ToString("N");
                if (account != null)
                    tokens[token] = query["taxcode"];
                EInvoice.Reply(context, new JObject(new JProperty("Success", account != null), new JProperty("ErrorCode", account == null ? "InvalidUserNameOrPassword" : null),
                    new JProperty("Data", account == null ? null : token)).ToString());
                return;
            }
            if (!tokens.TryGetValue((context.Request.Headers["Authorization"] ?? "").Replace("Bearer ", ""), out var taxCode) || taxCode != context.Request.Headers["CompanyTaxCode"])
            {
                EInvoice.Reply(context, Result(false, "InvalidToken").ToString(), 401);
                return;
            }
            if (path.EndsWith("/invoice/publishing"))
            {
                var published = JArray.Parse(body).Select(x => Publish(kept, (JObject)x)).ToList();
                var result = Result(published.All(x => x["ErrorCode"].Type == JTokenType.Null), null);
                result["PublishInvoices"] = new JArray(published);
                EInvoice.Reply(context, result.ToString());
            }
            else if (path.EndsWith("/invoice/cancel"))
            {
                var cancel = JObject.Parse(body);
                var invoice = kept.Find(x => (string)x["TransactionID"] == (string)cancel["TransactionID"]);
                var refusal = invoice == null ? "InvoiceNotFound" : (bool)invoice["cancelled"] ? "InvoiceCancelled" : null;
                if (refusal == null)
                {
                    invoice["cancelled"] = true;
                    invoice["DeletedReason"] = cancel["DeletedReason"];
                    kept.Save(invoice);
                }
                EInvoice.Reply(context, Result(refusal == null, refusal).ToString());
            }
            else if (path.EndsWith("/invoice/download"))
            {
                var found = JArray.Parse(body).Select(x => kept.Find(y => (string)y["TransactionID"] == (string)x)).ToList();
                var result = Result(found.All(x => x != null), found.All(x => x != null) ? null : "InvoiceNotFound");
                result["DownloadInvoices"] = new JArray(found.Where(x => x != null).Select(x => new JObject(new JProperty("TransactionID", x["TransactionID"]),
                    new JProperty("Data", query["downloadDataType"] == "pdf" ? Convert.ToBase64String(Pdf(x)) : (string)x["InvoiceData"]))));
                EInvoice.Reply(context, result.ToString());
            }
            else
                EInvoice.Reply(context, Result(false, "NotFound").ToString(), 404);
        };
    }

    private static JObject Result(bool success, string errorCode) => new JObject(new JProperty("Success", success), new JProperty("ErrorCode", errorCode));

    /// <summary>One signed invoice: refused when its signature fails or it names no template and series; one already kept under its RefID answers as before.</summary>
    private static JObject Publish(EInvoice.Kept kept, JObject sent)
    {
        var answer = new JObject(new JProperty("RefID", sent["RefID"]), new JProperty("TransactionID", sent["TransactionID"]), new JProperty("ErrorCode", null));
        var doc = new XmlDocument { PreserveWhitespace = true };
        doc.LoadXml((string)sent["InvoiceData"]);
        var signature = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).OfType<XmlElement>().FirstOrDefault();
        var signed = new SignedXml(doc);
        if (signature != null)
            signed.LoadXml(signature);
        var hdon = XElement.Parse(doc.OuterXml);
        var series = (string)hdon.Element("TemplateCode") + ";" + (string)hdon.Element("InvoiceSeries");
        var before = kept.Find(x => (string)x["RefID"] == (string)sent["RefID"] && !(bool)x["cancelled"]);
        if (signature == null || !signed.CheckSignature())
            answer["ErrorCode"] = "InvalidSignature";
        else if (series.StartsWith(";") || series.EndsWith(";"))
            answer["ErrorCode"] = "InvalidInvoiceSeries";
        else if (before != null)
        {
            answer["ErrorCode"] = "DuplicateInvoiceRefID";
            sent = before;
        }
        else
        {
            sent["series"] = series;
            kept.Add(sent);
        }
        if (answer["ErrorCode"].Type == JTokenType.Null || before != null)
        {
            answer["TransactionID"] = sent["TransactionID"];
            answer["InvTemplateNo"] = (string)hdon.Element("TemplateCode");
            answer["InvSeries"] = (string)hdon.Element("InvoiceSeries");
            answer["InvNo"] = ((int)sent["number"]).ToString("D7");
        }
        return answer;
    }

    /// <summary>The invoice as signed: its buyer, each line with quantity, price and amount, and the total with VAT.</summary>
    private static byte[] Pdf(JObject invoice)
    {
        var hdon = XElement.Parse((string)invoice["InvoiceData"]);
        string Text(XElement element, string name) => (string)element.Element(name);
        var lines = new List<string>
        {
            "HÓA ĐƠN " + Text(hdon, "TemplateCode") + " " + Text(hdon, "InvoiceSeries") + " số " + ((int)invoice["number"]).ToString("D7") + ((bool)invoice["cancelled"] ? " (ĐÃ HỦY)" : ""),
            "Ngày: " + Text(hdon, "InvoiceIssuedDate"),
            "Người mua: " + Text(hdon, "ReceiverName") + " " + Text(hdon, "BuyerLegalName") + " (" + Text(hdon, "CustomField2") + ")",
            "Địa chỉ: " + Text(hdon, "BuyerAddressLine")
        };
        lines.AddRange(hdon.Elements("OriginalInvoiceDetail").Select(x => Text(x, "ItemName") + "  " + Text(x, "Quantity") + " " + Text(x, "UnitName") + " x " + Text(x, "UnitPrice") + " = " + Text(x, "Amount")));
        lines.Add("Tổng tiền thanh toán: " + Text(hdon, "TotalAmountWithVat"));
        lines.Add("Bằng chữ: " + Text(hdon, "TotalAmountWithVatInWords"));
        return EInvoice.Pdf(lines);
    }
}
