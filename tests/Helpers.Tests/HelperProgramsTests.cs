/*
 * Runs the DeleteFile, ReplaceFile and ReplaceFileRR programs in process by invoking each one's
 * Main through reflection. Each test works on files in a fresh temporary folder. Programs that
 * must be started afterwards are copies of the ReplaceFileRR assembly, which the tests treat as a
 * probe that leaves a marker file beside itself; WaitFor polls for that marker. Some tests start
 * copies of /bin/sleep, chattr and mono, so they need a Unix host with those tools and the right
 * to set the immutable flag.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;

namespace PELBETOR.Tests.Helpers
{
    /// <summary>The three helper programs, each run through its own Main.</summary>
    public class HelperProgramsTests
    {
        /// <summary>
        /// The whole args array is wrapped as the single object argument Main takes; an exception
        /// thrown inside Main surfaces as a TargetInvocationException.
        /// </summary>
        static void RunMain(string assembly, params string[] args)
        {
            var program = Assembly.Load(assembly).GetType(assembly + ".Program");
            program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }

        static string NewFolder()
        {
            // A new GUID in N format, 32 hex digits without dashes, keeps the folders of parallel
            // or repeated tests apart.
            var dir = Path.Combine(Path.GetTempPath(), "pelbetor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // A program that, started with no arguments, writes "<its file name>_<date>.txt" beside itself.
        static string CopyProbeExe(string path)
        {
            // Overwrites any file already at path.
            File.Copy(Assembly.Load("PELBETOR.ReplaceFileRR").Location, path, true);
            return path;
        }

        static bool WaitFor(Func<bool> done)
        {
            // Polls up to 100 times at 100 ms, about ten seconds, then checks once more so a
            // success at the last moment still counts.
            for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(100);
            return done();
        }

        [Fact]
        public void DeleteFile_DeletesTaggedFilesAndFolders()
        {
            var dir = NewFolder();
            var file = Path.Combine(dir, "a.txt");
            var folder = Path.Combine(dir, "sub");
            File.WriteAllText(file, "x");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "b.txt"), "y");
            var kept = Path.Combine(dir, "kept.txt");
            File.WriteAllText(kept, "z");

            // Each path is tagged by an element; kept.txt is not named, so it must survive.
            RunMain("PELBETOR.DeleteFile", $"<a>{file}</a><b>{folder}</b>");

            Assert.False(File.Exists(file));
            Assert.False(Directory.Exists(folder));
            Assert.True(File.Exists(kept));
        }

        [Fact]
        public void DeleteFile_PlainPathSplitOnSpacesIsJoinedAgain_EmptyArgsDoNothing()
        {
            var dir = NewFolder();
            var file = Path.Combine(dir, "my file.txt");
            File.WriteAllText(file, "x");

            // With no arguments, nothing may be deleted.
            RunMain("PELBETOR.DeleteFile");
            Assert.True(File.Exists(file));

            // A path with a space arrives split, as a shell would split it, for example into
            // .../my and file.txt; the program must join the pieces back into one path.
            RunMain("PELBETOR.DeleteFile", file.Split(' '));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void DeleteFile_FileThatCannotBeDeletedKillsOnlyItsOwnProgram_NextPathsStillGo()
        {
            var dir = NewFolder();
            var locked = Path.Combine(dir, "PelLocked.exe");
            var next = Path.Combine(dir, "next.txt");
            File.WriteAllText(locked, "x");
            File.WriteAllText(next, "y");
            // Two copies of sleep: PelLocked bears the locked file's name without .exe, while
            // PelLockedOther only contains that name.
            File.Copy("/bin/sleep", Path.Combine(dir, "PelLocked"));
            File.Copy("/bin/sleep", Path.Combine(dir, "PelLockedOther"));
            var own = System.Diagnostics.Process.Start(Path.Combine(dir, "PelLocked"), "30");
            var other = System.Diagnostics.Process.Start(Path.Combine(dir, "PelLockedOther"), "30");
            System.Diagnostics.Process.Start("chattr", "+i " + locked).WaitForExit(); // not even root may delete it
            try
            {
                RunMain("PELBETOR.DeleteFile", $"<a>{locked}</a><b>{next}</b>");

                // sleep 30 would outlive the 5 s wait, so an exit here means the program was
                // killed.
                Assert.True(own.WaitForExit(5000), "the locked file's own program still runs");
                Assert.False(other.HasExited, "a program whose name only contains the file's was killed");
                Assert.False(File.Exists(next));
            }
            finally
            {
                // The immutable flag is cleared and any surviving sleeper is killed, even after a
                // failed assert, so nothing is left running or undeletable.
                System.Diagnostics.Process.Start("chattr", "-i " + locked).WaitForExit();
                if (!other.HasExited) other.Kill();
                if (!own.HasExited) own.Kill();
            }
        }

        [Fact]
        public void ReplaceFile_CopiesNewOverOldAndRestartsIt()
        {
            var dir = NewFolder();
            var oldFile = Path.Combine(dir, "PelProbeOld.exe");
            File.WriteAllText(oldFile, "old");
            Directory.CreateDirectory(Path.Combine(dir, "new"));
            var newFile = CopyProbeExe(Path.Combine(dir, "new", "PelProbeOld.exe"));

            // The arguments are joined by '&': the old path, the new path and a trailing 1.
            RunMain("PELBETOR.ReplaceFile", $"{oldFile}&{newFile}&1");

            Assert.Equal(File.ReadAllBytes(newFile), File.ReadAllBytes(oldFile));
            // A marker named after PelProbeOld.exe shows the replaced file was started.
            Assert.True(WaitFor(() => Directory.GetFiles(dir, "PelProbeOld.exe_*.txt").Any()), "the replaced program was not started");
        }

        [Fact]
        public void ReplaceFile_WaitsForARunningManagedProgramBeforeCopying()
        {
            var dir = NewFolder();
            var oldFile = Path.Combine(dir, "PelSleeper.exe");
            // A small managed program that sleeps three seconds is compiled in place as the old
            // file, and is then run under mono.
            var built = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new System.CodeDom.Compiler.CompilerParameters { GenerateExecutable = true, OutputAssembly = oldFile },
                "class P { static void Main() { System.Threading.Thread.Sleep(3000); } }");
            Assert.False(built.Errors.HasErrors);
            Directory.CreateDirectory(Path.Combine(dir, "new"));
            var newFile = CopyProbeExe(Path.Combine(dir, "new", "PelSleeper.exe"));
            var running = System.Diagnostics.Process.Start("mono", "\"" + oldFile + "\"");
            // Half a second lets the old program start before ReplaceFile is called.
            Thread.Sleep(500);

            RunMain("PELBETOR.ReplaceFile", $"{oldFile}&{newFile}&1");

            // RunMain returns only after the copy, so an old program that has already exited shows
            // the copy waited for it.
            Assert.True(running.HasExited, "copied while the old program still ran");
            Assert.Equal(File.ReadAllBytes(newFile), File.ReadAllBytes(oldFile));
            Assert.True(WaitFor(() => Directory.GetFiles(dir, "PelSleeper.exe_*.txt").Any()), "the replaced program was not started");
        }

        [Fact]
        public void ReplaceFileRR_CopiesEachEntryStartsTheFlaggedOneAndDeletesTheList()
        {
            var dir = NewFolder();
            var newDir = Path.Combine(dir, "new");
            Directory.CreateDirectory(newDir);
            var dataNew = Path.Combine(newDir, "data.txt");
            File.WriteAllText(dataNew, "new data");
            var dataOld = Path.Combine(dir, "data.txt");
            File.WriteAllText(dataOld, "old data");
            var exeNew = CopyProbeExe(Path.Combine(newDir, "PelProbeRR.exe"));
            var exeOld = Path.Combine(dir, "PelProbeRR.exe");
            var config = Path.Combine(dir, "replace.json");
            // Two entries: data.txt is copied and its new file deleted, and the probe executable
            // is copied and flagged to run.
            File.WriteAllText(config, "[" +
                "{\"PathOld\":" + Json(dataOld) + ",\"PathNew\":" + Json(dataNew) + ",\"IsDeleteAfterCopy\":true}," +
                "{\"PathOld\":" + Json(exeOld) + ",\"PathNew\":" + Json(exeNew) + ",\"RunAfterReplace\":true}]");

            // The argument is the config file's path, as Base64 of its UTF-8 bytes, not the JSON
            // itself.
            RunMain("PELBETOR.ReplaceFileRR", Convert.ToBase64String(Encoding.UTF8.GetBytes(config)));

            Assert.Equal("new data", File.ReadAllText(dataOld));
            Assert.False(File.Exists(dataNew));
            // The executable entry has no IsDeleteAfterCopy, so its new file stays.
            Assert.True(File.Exists(exeNew));
            Assert.False(File.Exists(config));
            Assert.True(WaitFor(() => Directory.GetFiles(dir, "PelProbeRR.exe_*.txt").Any()), "the flagged program was not started");
        }

        /// <summary>
        /// Escapes backslashes only, which is enough for paths that hold no quotes.
        /// </summary>
        static string Json(string s) => "\"" + s.Replace("\\", "\\\\") + "\"";
    }
}
