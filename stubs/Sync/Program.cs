// Replacements of the accounting and drug-portal servers that PELBETOR syncs with (stubs/Sync), not
// their code: each other file of this folder stands for one service, listens on its own port of this
// machine, reads the accounts it holds from Sync.<service>.json beside the exe and keeps what it is
// sent under <data folder>/<service>.
// Start: mono bin/Sync.exe [<data folder>]   (MISA AMIS on localhost:8771, DQG on localhost:8772)
using System;
using System.IO;
using System.Net;
using System.Threading;
using Newtonsoft.Json.Linq;

public static class Sync
{
    static void Main(string[] args)
    {
        Run(Path.GetFullPath(args.Length > 0 ? args[0] : "SyncData"));
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Starts both services on their ports; what they are sent is kept under folder.</summary>
    public static void Run(string folder, string misaPrefix = "http://localhost:8771/", string dqgPrefix = "http://localhost:8772/")
    {
        Listener.Serve(misaPrefix, new MisaAmis(Path.Combine(folder, "Misa"), Held("Misa")).Handle);
        Listener.Serve(dqgPrefix, new Dqg(Path.Combine(folder, "Dqg"), Held("Dqg")).Handle);
    }

    /// <summary>What a service holds: Sync.&lt;service&gt;.json beside this program.</summary>
    static JObject Held(string service) => JObject.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Sync).Assembly.Location), "Sync." + service + ".json")));

    /// <summary>The JSON body of a request (an empty one when none is sent).</summary>
    public static JObject Body(HttpListenerContext context)
    {
        var text = Listener.Body(context);
        return text.Trim().Length == 0 ? new JObject() : JObject.Parse(text);
    }

    /// <summary>A file name for a code that may hold any character.</summary>
    public static string FileName(string code) => Uri.EscapeDataString(code ?? "").Replace("*", "%2A") + ".json";
}
