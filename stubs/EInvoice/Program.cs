// Replacements of the e-invoice providers' servers (stubs/EInvoice), not the providers' code: each other
// file of this folder stands for one provider, listens on its own port of this machine, reads the
// accounts it holds from EInvoice.<provider>.json beside the exe and keeps what it is sent under
// <data folder>/<provider>.
// Start: mono bin/EInvoice.exe [<data folder>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;

public static class EInvoice
{
    static void Main(string[] args)
    {
        Run(Path.GetFullPath(args.Length > 0 ? args[0] : "EInvoiceData"));
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Starts every provider on its port; what they are sent is kept under folder.</summary>
    public static void Run(string folder)
    {
        lock (typeof(EInvoice))
        {
            // A second Run in the same process (tests) keeps the servers already started.
            if (started) return;
            started = true;
        }
        Listener.Serve("http://localhost:8751/", new VnptServer(folder).Handle);
        Listener.Serve("http://localhost:8752/", new ViettelServer(folder).Handle);
        Listener.Serve("http://localhost:8753/", new EasyInvoiceServer(folder).Handle);
        Listener.Serve("http://localhost:8754/", Viettak.Handle(folder));
        Listener.Serve("http://localhost:8755/", NorviRa.Handle(folder));
        Listener.Serve("http://localhost:8756/", Misa.Handle(folder));
    }

    static bool started;

    /// <summary>The accounts a provider holds: the list "accounts" of EInvoice.&lt;provider&gt;.json beside the exe.</summary>
    public static JArray Accounts(string provider)
        => (JArray)JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EInvoice." + provider + ".json")))["accounts"];

    public static string Body(HttpListenerContext context)
    {
        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            return reader.ReadToEnd();
    }

    /// <summary>The fields of a form post (application/x-www-form-urlencoded).</summary>
    public static Dictionary<string, string> Form(string body)
        => body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Split(new[] { '=' }, 2))
            .ToDictionary(x => WebUtility.UrlDecode(x[0]), x => x.Length > 1 ? WebUtility.UrlDecode(x[1]) : "");

    public static void Reply(HttpListenerContext context, string text, int status = 200, string type = "application/json")
    {
        var data = Encoding.UTF8.GetBytes(text);
        context.Response.StatusCode = status;
        context.Response.ContentType = type + "; charset=utf-8";
        context.Response.OutputStream.Write(data, 0, data.Length);
    }

    /// <summary>A one-page PDF of the lines, in DejaVu Sans (fonts-dejavu-core), which has the Vietnamese letters.</summary>
    public static byte[] Pdf(IEnumerable<string> lines)
    {
        var builder = new PdfDocumentBuilder();
        var font = builder.AddTrueTypeFont(File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"));
        var page = builder.AddPage(PageSize.A4);
        var y = 800.0;
        foreach (var line in lines)
        {
            page.AddText(line, 10, new PdfPoint(40, y), font);
            y -= 16;
        }
        return builder.Build();
    }

    /// <summary>
    /// The invoices a provider keeps: one JSON file each under folder/provider, named in the order they came,
    /// so that the number of an invoice is one more than those kept before it in its series.
    /// </summary>
    public class Kept
    {
        private readonly string dir;

        public Kept(string folder, string provider)
        {
            dir = Path.Combine(folder, provider);
            Directory.CreateDirectory(dir);
        }

        private IEnumerable<JObject> All() => Directory.GetFiles(dir, "*.json").OrderBy(x => x).Select(x => JObject.Parse(File.ReadAllText(x)));

        /// <summary>Keeps the invoice under the next number of its series ("series"), which it returns.</summary>
        public int Add(JObject invoice)
        {
            var number = All().Count(x => (string)x["series"] == (string)invoice["series"]) + 1;
            invoice["number"] = number;
            invoice["cancelled"] = false;
            invoice["file"] = (Directory.GetFiles(dir, "*.json").Length + 1).ToString("D7") + ".json";
            Save(invoice);
            return number;
        }

        /// <summary>The last kept invoice that matches, or null.</summary>
        public JObject Find(Func<JObject, bool> match) => All().LastOrDefault(match);

        public void Save(JObject invoice) => File.WriteAllText(Path.Combine(dir, (string)invoice["file"]), invoice.ToString());
    }
}
