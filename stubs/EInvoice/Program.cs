// Replacements of the e-invoice providers' servers (stubs/EInvoice), not the providers' code: each other
// file of this folder stands for one provider and listens on its own port of this machine; Kept.cs holds
// what they share: the accounts each reads from EInvoice.<provider>.json beside the exe, the invoices it
// keeps under <data folder>/<provider> and the PDF or HTML built from one.
// Start: mono bin/EInvoice.exe [<data folder>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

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

    /// <summary>The fields of a form post (application/x-www-form-urlencoded).</summary>
    public static Dictionary<string, string> Form(string body)
        => body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Split(new[] { '=' }, 2))
            .ToDictionary(x => WebUtility.UrlDecode(x[0]), x => x.Length > 1 ? WebUtility.UrlDecode(x[1]) : "");
}
