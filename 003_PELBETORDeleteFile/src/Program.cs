using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace PELBETOR.DeleteFile
{
    static class Program
    {
        public const int MOVEFILE_DELAY_UNTIL_REBOOT = 0x00000004;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, int dwFlags);
        static void Main(string[] args)
        {
            #region Tag params
            if (args != null && args.Length > 0)
            {
                // Arguments are joined with spaces so that a path the shell split on its spaces
                // becomes whole again.
                string re = String.Join(" ", args);
                if (re != null && re != "")
                {
                    List<string> tagContents = new List<string>();

                    if (re.Contains("<") && re.Contains(">") && re.Contains("</"))
                    {

                        // Each closing tag name is collected once per occurrence. For
                        // "<f>a</f><f>b</f>" the tags are f,f, so a and b are each added twice.
                        // The second delete finds nothing and returns true.
                        List<string> tags = re.getStringBetween("</", ">");
                        foreach (var tag in tags)
                        {
                            tagContents.AddRange(re.getStringBetween(string.Format("<{0}>", tag), string.Format("</{0}>", tag)));
                        }
                    }
                    else
                    {
                        // Without tags, the whole joined line is treated as one path.
                        tagContents.Add(re);
                    }

                    if (tagContents != null && tagContents.Count > 0)
                    {
                        foreach (var item in tagContents)
                        {
                            forceDelete(item);
                        }
                    }
                }
            }
            #endregion
            try
            {
                // A failure to schedule self-deletion must not turn into an error for the calling
                // installer.
                InitiateSelfDestructSequence();
            }
            catch { }
        }
        private static bool forceDelete(string path)
        {
            // An empty path counts as already deleted.
            if (path == null || path == "") return true;

            if (File.Exists(path)) return forceDeleteFile(path);
            if (Directory.Exists(path))
            {
                // Files are deleted one by one first, so locked files get the process kill and
                // reboot fallback before the folder is removed. A listing that fails (a subfolder
                // that cannot be read) goes straight to the folder delete.
                string[] files;
                try
                {
                    files = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories);
                }
                catch
                {
                    files = new string[0];
                }
                if (files != null && files.Length > 0)
                {
                    foreach (var item in files)
                    {
                        forceDeleteFile(item);
                    }
                }

                try
                {
                    Directory.Delete(path, true);
                }
                catch
                {
                    // A short pause gives killed processes time to release their handles before
                    // the retry.
                    Thread.Sleep(50);
                    try
                    {
                        Directory.Delete(path, true);
                    }
                    catch { }
                }
            }
            return true;
        }
        private static bool forceDeleteFile(string pathFile)
        {
            if (File.Exists(pathFile))
            {
                try
                {
                    File.Delete(pathFile);
                    return true;
                }
                catch
                {
                    // Only the processes named as the file without ".exe" are killed, ignoring
                    // case. For "App.exe" this matches "app" but not "myapp".
                    Process.GetProcesses().ToList().
                    Where(p => { try { return p.ProcessName.ToLower() == Path.GetFileName(pathFile)
                    .Replace(".exe", "").ToLower(); } catch { return false; } }).ForEach(p => p.Kill());

                    Thread.Sleep(50);

                    try
                    {
                        File.Delete(pathFile);
                        return true;
                    }
                    catch
                    {
                        Process.GetProcesses().ToList().
                        Where(p => { try { return p.ProcessName.ToLower() == Path.GetFileName(pathFile)
                        .Replace(".exe", "").ToLower(); } catch { return false; } }).ForEach(p => p.Kill());

                        Thread.Sleep(50);

                        try
                        {
                            File.Delete(pathFile);
                            return true;
                        }
                        catch
                        {
                            // A null target with this flag schedules deletion at the next reboot;
                            // where the call does not exist (Mono) the file just stays and the next
                            // paths are still deleted. False reports that the file is still present for now.
                            try { MoveFileEx(pathFile, null, MOVEFILE_DELAY_UNTIL_REBOOT); } catch { }
                            return false;
                        }
                    }
                }
            }
            else return true;
        }
        public static void ForEach<T>(this IEnumerable<T> list, Action<T> act)
        {
            foreach (var item in list)
                act.Invoke(item);
        }
        static void InitiateSelfDestructSequence()
        {
            // Ticks plus a GUID keep the script name unique across concurrent runs.
            var exeName = Path.Combine(Path.GetTempPath(), "BatchScript_" + DateTime.Now.Ticks.ToString() + "_" + Guid.NewGuid().ToString() + ".bat");
            using (var bat = File.CreateText(exeName))
            {
                bat.WriteLine(":Loop");
                // Tasklist prints an "INFO:" line containing a colon only once no process has this
                // PID, so find sets errorlevel 0 then. Errorlevel 1 means this helper is still
                // running, and the script waits a second and checks again.
                bat.WriteLine("Tasklist /fi \"PID eq " + Process.GetCurrentProcess().Id.ToString() + "\" | find \":\"");
                bat.WriteLine("if Errorlevel 1 (");
                bat.WriteLine("  Timeout /T 1 /Nobreak");
                bat.WriteLine("  Goto Loop");
                bat.WriteLine(")");
                // The executable is deleted only after the loop ends, because a running image
                // cannot be removed.
                bat.WriteLine("Del \"" + System.Reflection.Assembly.GetExecutingAssembly().Location + "\"");
            }

            // After the script returns, cmd deletes the script file too, so nothing is left in the
            // temp folder.
            var info = new ProcessStartInfo()
            {
                Arguments = "/C \"\"" + exeName + "\" & Del \"" + exeName + "\"\"",
                WindowStyle = ProcessWindowStyle.Hidden,
                CreateNoWindow = true,
                FileName = "cmd.exe"
            };

            Process.Start(info);

        }

        #region Extensions

        public static List<string> getStringBetween(this string source, string startString, string endString)
        {
            source = source ?? "";
            startString = startString ?? "";
            endString = endString ?? "";

            List<string> re = new List<string>();

            int start = 0;
            int end = 0;

            bool quit = false;
            while (!quit)
            {
                // Matching ignores case. After each hit the source is cut past the end marker, so
                // "<a>x</a><a>y</a>" yields x then y.
                start = source.ToLower().IndexOf(startString.ToLower());
                if (start == -1)
                {
                    quit = true;
                    break;
                }

                // The end marker is searched only after the start marker. If it is missing,
                // collecting stops.
                end = source.ToLower().IndexOf(endString.ToLower(), start + startString.Length);
                if (start != -1 && end != -1)
                {
                    re.Add(source.Substring(start + startString.Length, end - start - startString.Length));
                    source = source.Substring(end + endString.Length);
                }
                else quit = true;
            }


            return re;
        }
        public static string getStringBetweenFrist(this string source, string start, string end)
        {
            var re = source.getStringBetween(start, end);
            if (re != null && re.Count > 0)
                return re.First();
            else
                return "";
        }
        public static string getStringBetweenLast(this string source, string start, string end)
        {
            var re = source.getStringBetween(start, end);
            if (re != null && re.Count > 0)
                return re.Last();
            else
                return "";
        }

        #endregion
    }
}
