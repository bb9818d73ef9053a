// Stand-in for the maker's update web service (stubs/UpdateService), not the maker's code: a SOAP 1.1
// endpoint on this machine that answers 001's OnWS, GetVersion(name) with the file version and
// GetAssemblyByZip(name) with a zip holding the file, from the files of one folder.
// Start: mono bin/UpdateService.exe <folder> [http://127.0.0.1:8731/]
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

static class Program
{
    const string Ns = "http://tempuri.org/";

    static void Main(string[] args)
    {
        string folder = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
        var listener = new HttpListener();
        listener.Prefixes.Add(args.Length > 1 ? args[1] : "http://127.0.0.1:8731/");
        listener.Start();
        Console.WriteLine("UpdateService: {0} on {1}", folder, string.Join(" ", listener.Prefixes));
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            try
            {
                Answer(context, folder);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }
    }

    static void Answer(HttpListenerContext context, string folder)
    {
        var request = new XmlDocument();
        request.Load(context.Request.InputStream);
        XmlNode call = request.SelectSingleNode("//*[local-name()='Body']/*");
        string method = call.LocalName;
        string name = Path.GetFileName(call.SelectSingleNode("*[local-name()='name']")?.InnerText ?? "");
        string path = Path.Combine(folder, name);
        string result = null;
        if (name != "" && File.Exists(path))
        {
            if (method == "GetVersion") result = FileVersionInfo.GetVersionInfo(path).FileVersion ?? "";
            else if (method == "GetAssemblyByZip") result = Convert.ToBase64String(Zip(path, name));
            else throw new NotSupportedException(method);
        }
        Console.WriteLine("{0}({1}) -> {2}", method, name, result == null ? "none" : method == "GetVersion" ? result : "zip");

        string value = result == null ? "" : string.Format("<{0}Result>{1}</{0}Result>", method, SecurityElement.Escape(result));
        byte[] body = Encoding.UTF8.GetBytes(string.Format(
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
            "<{0}Response xmlns=\"{1}\">{2}</{0}Response></soap:Body></soap:Envelope>", method, Ns, value));
        context.Response.ContentType = "text/xml; charset=utf-8";
        context.Response.OutputStream.Write(body, 0, body.Length);
    }

    static byte[] Zip(string path, string name)
    {
        var stream = new MemoryStream();
        using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
        using (Stream entry = archive.CreateEntry(name).Open())
        using (Stream file = File.OpenRead(path))
        {
            file.CopyTo(entry);
        }
        return stream.ToArray();
    }
}
