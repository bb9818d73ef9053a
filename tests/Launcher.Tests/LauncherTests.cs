using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using PELBETOR.ClsPostgres;
using PELBETOR.MainWS;
using Xunit;

/// <summary>The update service stand-in, serving an empty folder, with OnWS pointed at it.</summary>
public class UpdateServiceFixture : IDisposable
{
    /// <summary>
    /// CodeBase is a URI, so LocalPath turns it into a file path; the bin folder is two levels
    /// above the test assembly's folder.
    /// </summary>
    public static readonly string RepoBin = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(UpdateServiceFixture).Assembly.CodeBase).LocalPath), "..", "..", "bin"));
    /// <summary>
    /// A new folder for each fixture, so files copied in by one run cannot satisfy another.
    /// </summary>
    public readonly string Served = Path.Combine(Path.GetTempPath(), "launcher-served-" + Guid.NewGuid().ToString("N"));
    readonly Process service;

    public UpdateServiceFixture()
    {
        Directory.CreateDirectory(Served);
        int port;
        service = Serve(Path.Combine(RepoBin, "UpdateService.exe"), Served, out port);
        // OnWS.UrlWS is static, so every test of the class talks to this one service.
        OnWS.UrlWS = $"http://127.0.0.1:{port}/ServiceUpdate.asmx";
    }

    /// <summary>Runs the service from exe (a copy may bear another name) on a free port, once it listens.</summary>
    public static Process Serve(string exe, string folder, out int port)
    {
        // Binding to port 0 lets the system pick a free port; the listener is stopped at once so
        // the service can bind that port itself.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        Process service = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" \"{folder}\" http://127.0.0.1:{port}/") { UseShellExecute = false, RedirectStandardOutput = true });
        // Blocks until the service writes its first line, taken as the sign that it listens;
        // without this wait the first request could come before it does.
        service.StandardOutput.ReadLine();
        return service;
    }

    public void Dispose()
    {
        service.Kill();
    }
}

public class LauncherTests : IClassFixture<UpdateServiceFixture>
{
    readonly UpdateServiceFixture fixture;

    public LauncherTests(UpdateServiceFixture fixture)
    {
        this.fixture = fixture;
        // Runs before every test: with the local copies gone, the resolver has to fetch again, and
        // a file left by an earlier test cannot pass the File.Exists checks.
        if (Directory.Exists(CommonLocal.PathDirBinExeRunning)) Directory.Delete(CommonLocal.PathDirBinExeRunning, true);
    }

    [Fact]
    public void ResolverLoadsAnAssemblyThatOnlyTheUpdateServiceHas()
    {
        // Overwrite is needed because the served folder is shared by all tests of the class.
        File.Copy(Path.Combine(UpdateServiceFixture.RepoBin, "UpdateService.exe"), Path.Combine(fixture.Served, "UpdateService.exe"), true);

        Assembly assembly = CommonResolve.Domain_AssemblyResolve(null, new ResolveEventArgs("UpdateService, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null"));

        Assert.Equal("UpdateService", assembly.GetName().Name);
        // The resolver keeps what it fetched under the path built from the file name and the
        // version.
        Assert.True(File.Exists(CommonLocal.CreatePath("UpdateService.exe", "0.0.0.0")));
    }

    [Fact]
    public void ResolverLoadsAnAssemblyThatOnlyTheModuleStoreHas()
    {
        CmdOver.App.createForceDatabase();
        CmdOver.App.ExecuteSQL(" CREATE TABLE IF NOT EXISTS public.module (module VARCHAR(255) DEFAULT '', name VARCHAR(255) DEFAULT '', folder VARCHAR(255) DEFAULT '', " +
            " version VARCHAR(255) DEFAULT '', version_file VARCHAR(255) DEFAULT '', noid NUMERIC(20,6) DEFAULT 0, run VARCHAR(255) DEFAULT '', md5 VARCHAR(100) DEFAULT ''); ");
        // The file's bytes go in as a large object, and the module row points at it by noid.
        int noid = CmdOver.App.SaveLargeObject(File.ReadAllBytes(Path.Combine(UpdateServiceFixture.RepoBin, "PELBETOR.DeleteFile.exe")));
        var prms = new Hashtable { { "@name", "PELBETOR.DeleteFile.exe" }, { "@noid", noid } };
        CmdOver.App.ExecuteSQL(" INSERT INTO public.module (module, name, version, version_file, noid) VALUES ('Test', @name, '0.0.0.0', '0.0.0.0', @noid); ", prms);
        try
        {
            Assembly assembly = CommonResolve.Domain_AssemblyResolve(null, new ResolveEventArgs("PELBETOR.DeleteFile, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null"));

            Assert.Equal("PELBETOR.DeleteFile", assembly.GetName().Name);
            Assert.True(File.Exists(CommonLocal.CreatePath("PELBETOR.DeleteFile.exe", "0.0.0.0")));
        }
        finally
        {
            // Runs even when an assert fails, so the module row and its large object do not stay
            // in the store.
            CmdOver.App.ExecuteSQL(" DELETE FROM public.module WHERE noid = @noid; ", prms);
            CmdOver.App.DeleteLargeObject(noid);
        }
    }

    [Fact]
    public void AlreadyRunningCountsTheProcessesThatMonoRunsFromThisExeName()
    {
        string dir = Path.Combine(Path.GetTempPath(), "launcher-running-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string exe = Path.Combine(dir, CommonLocal.NameExeRunning);
        File.Copy(Path.Combine(UpdateServiceFixture.RepoBin, "UpdateService.exe"), exe);
        int port;
        // One process runs the copy that bears the launcher's own exe name.
        Process first = UpdateServiceFixture.Serve(exe, dir, out port);
        // This one runs under another name and only has the exe's path as an argument; it must not
        // be counted.
        Process other = UpdateServiceFixture.Serve(Path.Combine(UpdateServiceFixture.RepoBin, "UpdateService.exe"), exe, out port);
        Process second = null;
        try
        {
            // One process run from the name reads as false and two read as true.
            Assert.False(CommonRunning.AlreadyRunning());
            second = UpdateServiceFixture.Serve(exe, dir, out port);
            Assert.True(CommonRunning.AlreadyRunning());
        }
        finally
        {
            first.Kill();
            other.Kill();
            // Null when Serve threw before the second process was started.
            second?.Kill();
        }
    }

    [Fact]
    public void UnzipFromByteArrayWritesEveryEntryOverExistingFiles()
    {
        var stream = new MemoryStream();
        // leaveOpen is true because the archive must be disposed, which writes the zip's
        // directory, before stream.ToArray is read.
        using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
        {
            using (var writer = new StreamWriter(archive.CreateEntry("a.txt").Open())) writer.Write("new");
            using (var writer = new StreamWriter(archive.CreateEntry("sub/b.txt").Open())) writer.Write("b");
            // An entry name ending in "/" is a directory entry with no content.
            archive.CreateEntry("empty/");
        }
        string dir = Path.Combine(Path.GetTempPath(), "launcher-zip-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // An existing file with other text shows that extraction overwrites it.
        File.WriteAllText(Path.Combine(dir, "a.txt"), "old");

        ZipHelper.UnzipFromByteArray(stream.ToArray(), dir);

        Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "a.txt")));
        Assert.Equal("b", File.ReadAllText(Path.Combine(dir, "sub", "b.txt")));
        Assert.True(Directory.Exists(Path.Combine(dir, "empty")));
    }

    [Fact]
    public void ExeNameSelectsTheModuleToStart()
    {
        Assert.Equal(CommonVar.v_NameSpace.PELBETOR_AutoUpdate, CommonVar.MyNameSpace);
        Assert.Equal("PELBETOR.XForms.dll", CommonVar.NameDLLMain);
        Assert.Equal("PELBETOR.XForms.HosAdmin.XFrmAutoUpdate", CommonVar.FullClassMain);

        // The module is chosen from the exe's own name, so another exe's CommonVar is read by
        // reflection; the properties are static, hence GetValue(null).
        Type commonVar = Assembly.LoadFrom(Path.Combine(UpdateServiceFixture.RepoBin, "PELBETOR.LorrinorXmlCmd.exe")).GetType("PELBETOR.MainWS.CommonVar");
        Assert.Equal("PELBETOR.Adapter.dll", commonVar.GetProperty("NameDLLMain").GetValue(null));
        Assert.Equal("PELBETOR.Adapter.Lorrinor.ALorrinorXml", commonVar.GetProperty("FullClassMain").GetValue(null));
    }
}
