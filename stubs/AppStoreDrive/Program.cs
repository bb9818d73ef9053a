// Stand-in for the cloud drive of the app store (stubs/AppStoreDrive), not the maker's code: on this
// machine, PUT /<path> keeps the request body as the file <folder>/<path>, GET /<path> gives it back.
// Start: mono bin/AppStoreDrive.exe <folder> [http://localhost:8732/]
using System;
using System.IO;
using System.Linq;
using System.Net;

public static class AppStoreDrive
{
    static void Main(string[] args)
    {
        Run(Path.GetFullPath(args.Length > 0 ? args[0] : "."), args.Length > 1 ? args[1] : "http://localhost:8732/");
    }

    public static void Run(string folder, string prefix)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("AppStoreDrive: {0} on {1}", folder, prefix);
        while (true)
        {
            var context = listener.GetContext();
            try
            {
                var parts = context.Request.Url.AbsolutePath.Split('/').Where(x => x != "").Select(Uri.UnescapeDataString).ToArray();
                if (parts.Length == 0 || parts.Any(x => x == ".." || x.Contains('/') || x.Contains('\\'))) throw new ArgumentException("path");
                var path = Path.Combine(folder, Path.Combine(parts));
                if (context.Request.HttpMethod == "PUT")
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    using (var file = File.Create(path)) context.Request.InputStream.CopyTo(file);
                }
                else if (File.Exists(path))
                {
                    var data = File.ReadAllBytes(path);
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                else context.Response.StatusCode = 404;
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 400;
                Console.WriteLine(ex.Message);
            }
            context.Response.Close();
        }
    }
}
