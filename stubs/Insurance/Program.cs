// Replacements of the insurance gateway, the ministry portal and the HIV data receiver (stubs/Insurance),
// not their code: each other file of this folder stands for one service, listens on its own port of this
// machine, reads the accounts it holds from Insurance.<service>.json beside the exe and keeps what it is
// sent under <data folder>/<service>.
// Start: mono bin/Insurance.exe [<data folder>]
using System.IO;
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
        Listener.Serve("http://localhost:8741/", new Gateway(folder, "Gateway").Handle);
        Listener.Serve("http://localhost:8742/", new Gateway(folder, "GatewayDaotao").Handle);
        Listener.Serve("http://localhost:8743/", new Portal(folder).Handle);
        Hiv.Start(folder, "http://localhost:8745/hiv");
    }
}
