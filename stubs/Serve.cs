// Shared by the replacement programs of stubs/ (Bank, EInvoice, Insurance, Sync), not a vendor's code:
// the HTTP listener that hands each request of a prefix to one service of the program, the reader of a
// request's body and the reply.
using System;
using System.IO;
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
                    Reply(context, ex.Message, 500, "text/plain");
                }
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
    }

    /// <summary>The body of the request, as UTF-8 text.</summary>
    public static string Body(HttpListenerContext context)
    {
        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            return reader.ReadToEnd();
    }

    /// <summary>Answers text (UTF-8) with status and content type.</summary>
    public static void Reply(HttpListenerContext context, string text, int status = 200, string type = "application/json")
    {
        var data = Encoding.UTF8.GetBytes(text);
        context.Response.StatusCode = status;
        context.Response.ContentType = type + "; charset=utf-8";
        context.Response.OutputStream.Write(data, 0, data.Length);
    }
}
