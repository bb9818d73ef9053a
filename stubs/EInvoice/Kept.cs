// What the e-invoice replacements of stubs/EInvoice keep of an invoice, and how they show it: not a provider's
// code. A provider file turns what it is sent into a KeptInvoice, gives it the next number of its series,
// keeps it as <data folder>/<provider>/<company>-<pattern>-<serial>-<number>.json (a character other than a
// letter, a digit or '-' written as '_') and shows it as a PDF or an HTML page built from its lines of text
// (the PDF through PdfPig, with the DejaVu font of this machine). The accounts a provider holds are read here too.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;

public class KeptLine
{
    public string Name { get; set; }
    public string Unit { get; set; }
    public decimal Quantity { get; set; }
    public decimal Price { get; set; }
    public decimal Amount { get; set; }
}

public class KeptInvoice
{
    public string Company { get; set; }
    public string Pattern { get; set; }
    public string Serial { get; set; }
    public int No { get; set; }
    /// <summary>The provider's own id of the invoice: its place among all the invoices it keeps.</summary>
    public int Id { get; set; }
    /// <summary>The key the caller finds it by (fkey, Ikey, transaction id).</summary>
    public string Key { get; set; }
    public string LookupCode { get; set; }
    public string Issued { get; set; }
    public string Buyer { get; set; }
    public string BuyerCode { get; set; }
    public List<KeptLine> Lines { get; set; } = new List<KeptLine>();
    public decimal Total { get; set; }
    public string Cancelled { get; set; }
    /// <summary>What the caller sent, as it came.</summary>
    public string Sent { get; set; }

    public string Number => No.ToString("0000000");

    /// <summary>Buyer, lines (Products/Product) and amount (the element total) of an invoice XML as VNPT, EasyInvoice and Viettak take it.</summary>
    public static KeptInvoice FromXml(XmlNode invoice, string total = "Amount")
    {
        string Text(XmlNode node, string name) => node.SelectSingleNode($"*[local-name()='{name}']")?.InnerText.Replace("<![CDATA[", "").Replace("]]>", "").Trim() ?? "";
        decimal Number(XmlNode node, string name) => decimal.TryParse(Text(node, name), NumberStyles.Number, CultureInfo.InvariantCulture, out var v) ? v : 0;
        return new KeptInvoice
        {
            Issued = DateTime.Now.ToString("dd/MM/yyyy"),
            Buyer = Text(invoice, "Buyer") != "" ? Text(invoice, "Buyer") : Text(invoice, "CusName"),
            BuyerCode = Text(invoice, "CusCode"),
            Lines = invoice.SelectNodes("*[local-name()='Products']/*[local-name()='Product']").Cast<XmlNode>().Select(x => new KeptLine
            {
                Name = Text(x, "ProdName"),
                Unit = Text(x, "ProdUnit"),
                Quantity = Number(x, "ProdQuantity"),
                Price = Number(x, "ProdPrice"),
                Amount = Number(x, "Amount"),
            }).ToList(),
            Total = Number(invoice, total),
        };
    }

    static string Money(decimal value) => value.ToString("0.##", CultureInfo.InvariantCulture);

    /// <summary>The invoice as lines of text, the first one its title.</summary>
    public List<string> Text(string title)
    {
        var text = new List<string>
        {
            title,
            $"Mẫu số {Pattern} - Ký hiệu {Serial} - Số {Number} - Ngày {Issued}",
            $"Mã tra cứu: {LookupCode}",
            $"Người mua: {Buyer} ({BuyerCode})",
        };
        text.AddRange(Lines.Select((x, i) => $"{i + 1}. {x.Name}: {Money(x.Quantity)} {x.Unit} x {Money(x.Price)} = {Money(x.Amount)}"));
        text.Add($"Tổng cộng: {Money(Total)}");
        if (Cancelled != null) text.Add($"ĐÃ HỦY: {Cancelled}");
        return text;
    }

    /// <summary>A one-page PDF of the lines of text, in DejaVu Sans (fonts-dejavu-core), which has the Vietnamese letters.</summary>
    public byte[] Pdf(string title)
    {
        var builder = new PdfDocumentBuilder();
        var font = builder.AddTrueTypeFont(File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"));
        var page = builder.AddPage(PageSize.A4);
        var y = 800.0;
        foreach (var line in Text(title))
        {
            page.AddText(line, 10, new PdfPoint(40, y), font);
            y -= 16;
        }
        return builder.Build();
    }

    public string Html(string title)
    {
        var text = Text(title).Select(x => SecurityElement.Escape(x)).ToList();
        return $"<html><head><meta charset=\"utf-8\"><title>{text[0]}</title></head><body><h3>{text[0]}</h3>" +
               string.Concat(text.Skip(1).Select(x => $"<p>{x}</p>")) + "</body></html>";
    }
}

/// <summary>The invoices one provider keeps, in a folder of their own.</summary>
public class InvoiceStore
{
    readonly string folder;

    public InvoiceStore(string folder, string provider)
    {
        this.folder = Path.Combine(folder, provider);
        Directory.CreateDirectory(this.folder);
    }

    /// <summary>The provider's accounts, from EInvoice.&lt;provider&gt;.json beside the program.</summary>
    public static List<T> Accounts<T>(string provider)
        => JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"EInvoice.{provider}.json")));

    public IEnumerable<KeptInvoice> All
        => Directory.GetFiles(folder, "*.json").Select(x => JsonConvert.DeserializeObject<KeptInvoice>(File.ReadAllText(x)));

    public KeptInvoice Find(string company, Func<KeptInvoice, bool> match)
        => All.FirstOrDefault(x => x.Company == company && match(x));

    /// <summary>Keeps a new invoice under the next number of its company's series and the next id, with a lookup code (a new one where the caller gave none).</summary>
    public KeptInvoice Issue(KeptInvoice invoice)
    {
        invoice.No = All.Where(x => x.Company == invoice.Company && x.Pattern == invoice.Pattern && x.Serial == invoice.Serial)
            .Select(x => x.No).DefaultIfEmpty(0).Max() + 1;
        invoice.Id = All.Count() + 1;
        invoice.LookupCode = invoice.LookupCode ?? Guid.NewGuid().ToString("N").Substring(0, 10).ToUpperInvariant();
        Save(invoice);
        return invoice;
    }

    public void Save(KeptInvoice invoice)
    {
        var name = string.Concat($"{invoice.Company}-{invoice.Pattern}-{invoice.Serial}-{invoice.Number}".Select(c => char.IsLetterOrDigit(c) || c == '-' ? c : '_'));
        File.WriteAllText(Path.Combine(folder, name + ".json"), JsonConvert.SerializeObject(invoice, Newtonsoft.Json.Formatting.Indented));
    }
}
