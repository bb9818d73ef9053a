// Shared by the replacement programs of stubs/ (Bank, EInvoice, Insurance, Sync), not a vendor's code:
// the HTTP listener that hands each request of a prefix to one service of the program.
using System;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;

public static class Listener
{
    /// <summary>Answers each request to prefix with handle, on a thread of its own; an error answers 500 with its message.</summary>
    public static void Serve(string prefix, Action<HttpListenerContext> handle)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("{0}: {1}", Assembly.GetExecutingAssembly().GetName().Name, prefix);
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
