// Replacements of the insurance gateway, the ministry portal and the HIV data receiver (stubs/Insurance),
// not their code: each other file of this folder stands for one service, listens on its own port of this
// machine, reads the accounts it holds from Insurance.<service>.json beside the exe and keeps what it is
// sent under <data folder>/<service>.
// Start: mono bin/Insurance.exe [<data folder>]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

public static class Insurance
{
    static void Main(string[] args)
    {
        Run(Path.GetFullPath(args.Length > 0 ? args[0] : "InsuranceData"));
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Starts every service on its port; what they are sent is kept under folder.</summary>
    public static void Run(string folder)
    {
        Serve("http://localhost:8741/", new Gateway(folder, "Gateway").Handle);
        Serve("http://localhost:8742/", new Gateway(folder, "GatewayDaotao").Handle);
        Serve("http://localhost:8743/", new Portal(folder).Handle);
        Hiv.Start(folder, "http://localhost:8745/hiv");
    }

    /// <summary>Answers each request to prefix with handle, on a thread of its own.</summary>
    public static void Serve(string prefix, Action<HttpListenerContext> handle)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("Insurance: {0}", prefix);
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
