using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using PELBETOR.MainWS;
using Xunit;

public class LauncherTests
{
    static readonly string RepoBin = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(LauncherTests).Assembly.Location), "..", "..", "bin"));

    [Fact]
    public void ResolverLoadsAnAssemblyThatOnlyTheUpdateServiceHas()
    {
        string served = Path.Combine(Path.GetTempPath(), "launcher-served-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(served);
        File.Copy(Path.Combine(RepoBin, "UpdateService.exe"), Path.Combine(served, "UpdateService.exe"));
        if (Directory.Exists(CommonLocal.PathDirBinExeRunning)) Directory.Delete(CommonLocal.PathDirBinExeRunning, true);

        Process service = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(RepoBin, "UpdateService.exe")}\" \"{served}\" http://127.0.0.1:8732/") { UseShellExecute = false, RedirectStandardOutput = true });
        try
        {
            service.StandardOutput.ReadLine();
            Assembly assembly = CommonResolve.Domain_AssemblyResolve(null, new ResolveEventArgs("UpdateService, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null"));

            Assert.Equal("UpdateService", assembly.GetName().Name);
            Assert.True(File.Exists(CommonLocal.CreatePath("UpdateService.exe", "0.0.0.0")));
        }
        finally
        {
            service.Kill();
        }
    }

    [Fact]
    public void UnzipFromByteArrayWritesEveryEntryOverExistingFiles()
    {
        var stream = new MemoryStream();
        using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
        {
            using (var writer = new StreamWriter(archive.CreateEntry("a.txt").Open())) writer.Write("new");
            using (var writer = new StreamWriter(archive.CreateEntry("sub/b.txt").Open())) writer.Write("b");
            archive.CreateEntry("empty/");
        }
        string dir = Path.Combine(Path.GetTempPath(), "launcher-zip-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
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

        Type commonVar = Assembly.LoadFrom(Path.Combine(RepoBin, "PELBETOR.LorrinorXmlCmd.exe")).GetType("PELBETOR.MainWS.CommonVar");
        Assert.Equal("PELBETOR.Adapter.dll", commonVar.GetProperty("NameDLLMain").GetValue(null));
        Assert.Equal("PELBETOR.Adapter.Lorrinor.ALorrinorXml", commonVar.GetProperty("FullClassMain").GetValue(null));
    }
}
