// Stand-ins of the bank gateways and QR services that the Adapter's payment parts call (stubs/Bank), not
// the banks' code: each other file of this folder stands for one service on its own port of this machine
// (8761-8765); a service that holds cards, partners or orders reads them from Bank.<service>.json beside
// the exe and keeps what it is sent, and the balances it changes, in <data folder>/<service>.json.
// Start: mono bin/Bank.exe [<data folder>]
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

public static class Bank
{
    static void Main(string[] args)
    {
        Run(Path.GetFullPath(args.Length > 0 ? args[0] : "BankData"));
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Starts every service on its port; what they are sent is kept under folder.</summary>
    public static void Run(string folder)
    {
        Directory.CreateDirectory(folder);
        var vietinBank = new VietinBank(folder);
        Listener.Serve("http://localhost:8761/", vietinBank.Handle);
        LeasedLineRelay.Run(8762, "http://localhost:8761/");
        Listener.Serve("http://localhost:8763/", new ShbRelay(folder).Handle);
        Listener.Serve("http://localhost:8764/", new Momo(folder).Handle);
        Listener.Serve("http://localhost:8765/", new QrMiddleman(folder).Handle);
    }

    /// <summary>What the service holds: &lt;folder&gt;/&lt;name&gt;.json as last kept, else Bank.&lt;name&gt;.json beside the exe.</summary>
    public static JObject Load(string folder, string name)
    {
        string kept = Path.Combine(folder, name + ".json");
        return JObject.Parse(File.ReadAllText(File.Exists(kept) ? kept : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bank." + name + ".json")));
    }

    public static void Keep(string folder, string name, JObject data) => File.WriteAllText(Path.Combine(folder, name + ".json"), data.ToString());

    /// <summary>Uppercase hex MD5 of the ASCII text, as the banks' checksums are made.</summary>
    public static string Md5(string text)
    {
        using (var md5 = MD5.Create()) return BitConverter.ToString(md5.ComputeHash(Encoding.ASCII.GetBytes(text))).Replace("-", "");
    }

    static readonly Random random = new Random();

    public static string Digits(int length)
    {
        var sb = new StringBuilder();
        lock (random) for (int i = 0; i < length; i++) sb.Append(random.Next(10));
        return sb.ToString();
    }
}
