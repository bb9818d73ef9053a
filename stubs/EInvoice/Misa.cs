// Replacement of the MISA e-invoice API (not its code), on localhost:8756: the token call of
// HosFees/Hddt/ApiMisa (auth/token, account checked against EInvoice.Misa.json), its paper-conversion call
// (code/itg/invoicepublished/voucher-paper for a coded series, itg/invoicepublished/voucher-paper for one
// without code) and the calls of the SDK replacement stubs/MisaInvoice (invoice/publishing, invoice/cancel,
// invoice/download), which must carry the token and the company's tax code. Publishing checks the XML
// signature, keeps the signed invoice and numbers it in its template and series; a download gives its PDF in
// base64 or the XML as kept; a conversion gives the PDF of the paper copy, naming the converter and the date.
using System;
using System.Collections.Generic;
using System.Globalization;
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
        var accounts = InvoiceStore.Accounts<JObject>("Misa");
        var store = new InvoiceStore(folder, "Misa");
        var tokens = new Dictionary<string, string>();
        return context =>
        {
            var query = context.Request.QueryString;
            var path = context.Request.Url.AbsolutePath;
            var body = Listener.Body(context);
            if (path.EndsWith("/auth/token"))
            {
                var account = accounts.FirstOrDefault(x => new[] { "appid", "taxcode", "username", "password" }.All(y => (string)x[y] == query[y]));
                var token = Guid.NewGuid().ToString("N");
                if (account != null)
                    tokens[token] = query["taxcode"];
                Listener.Reply(context, new JObject(new JProperty("Success", account != null), new JProperty("ErrorCode", account == null ? "InvalidUserNameOrPassword" : null),
                    new JProperty("Data", account == null ? null : token)).ToString());
                return;
            }
            if (!tokens.TryGetValue((context.Request.Headers["Authorization"] ?? "").Replace("Bearer ", ""), out var taxCode) || taxCode != context.Request.Headers["CompanyTaxCode"])
            {
                Listener.Reply(context, Result(false, "InvalidToken").ToString(), 401);
                return;
            }
            KeptInvoice Held(JToken transactionId) => store.Find(taxCode, x => x.LookupCode == (string)transactionId);
            JObject Found(List<KeptInvoice> found) => Result(!found.Contains(null), found.Contains(null) ? "InvoiceNotFound" : null);
            if (path.EndsWith("/invoice/publishing"))
            {
                var published = JArray.Parse(body).Select(x => Publish(store, taxCode, (JObject)x)).ToList();
                var result = Result(published.All(x => x["ErrorCode"].Type == JTokenType.Null), null);
                result["PublishInvoices"] = new JArray(published);
                Listener.Reply(context, result.ToString());
            }
            else if (path.EndsWith("/invoice/cancel"))
            {
                var cancel = JObject.Parse(body);
                var invoice = Held(cancel["TransactionID"]);
                var refusal = invoice == null ? "InvoiceNotFound" : invoice.Cancelled != null ? "InvoiceCancelled" : null;
                if (refusal == null)
                {
                    invoice.Cancelled = (string)cancel["DeletedReason"] ?? "";
                    store.Save(invoice);
                }
                Listener.Reply(context, Result(refusal == null, refusal).ToString());
            }
            else if (path.EndsWith("/invoice/download"))
            {
                var found = JArray.Parse(body).Select(Held).ToList();
                var result = Found(found);
                result["DownloadInvoices"] = new JArray(found.Where(x => x != null).Select(x => new JObject(new JProperty("TransactionID", x.LookupCode),
                    new JProperty("Data", query["downloadDataType"] == "pdf" ? Convert.ToBase64String(x.Pdf("HÓA ĐƠN ĐIỆN TỬ")) : x.Sent))));
                Listener.Reply(context, result.ToString());
            }
            else if (path.EndsWith("/invoicepublished/voucher-paper"))
            {
                var convert = JObject.Parse(body);
                var found = convert["TransactionIDList"].Select(Held).ToList();
                var result = Found(found);
                if (!found.Contains(null))
                    result["Data"] = new JArray(found.Select(x => new JObject(new JProperty("TransactionID", x.LookupCode), new JProperty("Data", Convert.ToBase64String(
                        x.Pdf("HÓA ĐƠN CHUYỂN ĐỔI TỪ HÓA ĐƠN ĐIỆN TỬ - Người chuyển đổi: " + convert["Converter"] + " - Ngày chuyển đổi: " + convert["ConvertDate"])))))).ToString(Newtonsoft.Json.Formatting.None);
                Listener.Reply(context, result.ToString());
            }
            else
                Listener.Reply(context, Result(false, "NotFound").ToString(), 404);
        };
    }

    private static JObject Result(bool success, string errorCode) => new JObject(new JProperty("Success", success), new JProperty("ErrorCode", errorCode));

    /// <summary>One signed invoice: refused when its signature fails or it names no template and series; one already kept under its RefID answers as before.</summary>
    private static JObject Publish(InvoiceStore store, string taxCode, JObject sent)
    {
        var answer = new JObject(new JProperty("RefID", sent["RefID"]), new JProperty("TransactionID", sent["TransactionID"]), new JProperty("ErrorCode", null));
        var doc = new XmlDocument { PreserveWhitespace = true };
        doc.LoadXml((string)sent["InvoiceData"]);
        var signature = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).OfType<XmlElement>().FirstOrDefault();
        var signed = new SignedXml(doc);
        if (signature != null)
            signed.LoadXml(signature);
        var hdon = XElement.Parse(doc.OuterXml);
        string Text(XElement element, string name) => (string)element.Element(name) ?? "";
        decimal Number(XElement element, string name) => decimal.TryParse(Text(element, name), NumberStyles.Number, CultureInfo.InvariantCulture, out var v) ? v : 0;
        var before = store.Find(taxCode, x => x.Key == (string)sent["RefID"] && x.Cancelled == null);
        var invoice = before ?? new KeptInvoice
        {
            Company = taxCode,
            Pattern = Text(hdon, "TemplateCode"),
            Serial = Text(hdon, "InvoiceSeries"),
            Key = (string)sent["RefID"],
            LookupCode = (string)sent["TransactionID"],
            Issued = Text(hdon, "InvoiceIssuedDate"),
            Buyer = (Text(hdon, "ReceiverName") + " " + Text(hdon, "BuyerLegalName")).Trim(),
            BuyerCode = Text(hdon, "CustomField2"),
            Lines = hdon.Elements("OriginalInvoiceDetail").Select(x => new KeptLine
            {
                Name = Text(x, "ItemName"),
                Unit = Text(x, "UnitName"),
                Quantity = Number(x, "Quantity"),
                Price = Number(x, "UnitPrice"),
                Amount = Number(x, "Amount"),
            }).ToList(),
            Total = Number(hdon, "TotalAmountWithVat"),
            Sent = (string)sent["InvoiceData"],
        };
        if (signature == null || !signed.CheckSignature())
            answer["ErrorCode"] = "InvalidSignature";
        else if (invoice.Pattern == "" || invoice.Serial == "")
            answer["ErrorCode"] = "InvalidInvoiceSeries";
        else if (before != null)
            answer["ErrorCode"] = "DuplicateInvoiceRefID";
        else
            store.Issue(invoice);
        if (answer["ErrorCode"].Type == JTokenType.Null || before != null)
        {
            answer["TransactionID"] = invoice.LookupCode;
            answer["InvTemplateNo"] = Text(hdon, "TemplateCode");
            answer["InvSeries"] = Text(hdon, "InvoiceSeries");
            answer["InvNo"] = invoice.Number;
        }
        return answer;
    }
}
