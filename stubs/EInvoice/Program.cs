// Replacements of the e-invoice providers' servers (stubs/EInvoice), not the providers' code: each other
// file of this folder stands for one provider, listens on its own port of this machine, reads the
// accounts it holds from EInvoice.<provider>.json beside the exe and keeps what it is sent under
// <data folder>/<provider>.
// Start: mono bin/EInvoice.exe [<data folder>]
using System;
using System.IO;
using System.Net;
using System.Text;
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
        Serve("http://localhost:8751/", new VnptServer(folder).Handle);
        Serve("http://localhost:8752/", new ViettelServer(folder).Handle);
        Serve("http://localhost:8753/", new EasyInvoiceServer(folder).Handle);
    }

    static bool started;

    /// <summary>Answers each request to prefix with handle, on a thread of its own.</summary>
    public static void Serve(string prefix, Action<HttpListenerContext> handle)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("EInvoice: {0}", prefix);
        new Thread(() =>
        {
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    handle(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                    var data = Encoding.UTF8.GetBytes(ex.Message);
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
    }
}
