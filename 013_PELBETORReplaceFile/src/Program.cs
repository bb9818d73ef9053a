using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;

namespace PELBETOR.ReplaceFile
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            WriteLogStart();

            string joinArg = string.Join(" ", args);
            WriteLog(string.Format("[joinArg]{0}", joinArg));

            if (joinArg != "" && joinArg.Contains("&"))
            {
                string oldFile = "";
                string newFile = "";
                bool restart = false;
                string agrument = "";

                // Arguments are re-joined with spaces and split on '&', so a path containing '&'
                // shifts the fields. Example: "C:\a.exe&C:\b.exe&1" gives oldFile "C:\a.exe",
                // newFile "C:\b.exe", restart true.
                string[] splArrs = joinArg.Split('&');
                if (splArrs.Length > 0) oldFile = splArrs[0];
                if (splArrs.Length > 1) newFile = splArrs[1];
                // A third field, even an empty one, turns restart on; its text is not used as a
                // flag value.
                if (splArrs.Length > 2) restart = true;
                // The start arguments come from the third field only when a fourth field also
                // exists, so "old&new&args" restarts with no arguments.
                if (splArrs.Length > 3) agrument = splArrs[2];


                WriteLog(string.Format("[oldFile]{0}", oldFile));
                WriteLog(string.Format("[newFile]{0}", newFile));
                WriteLog(string.Format("[restart]{0}", restart));
                WriteLog(string.Format("[System.IO.File.Exists(newFile)]{0}", System.IO.File.Exists(newFile)));

                if (System.IO.File.Exists(newFile))
                {
                    var nameProcess = Path.GetFileNameWithoutExtension(oldFile);
                    WriteLog(string.Format("[nameProcess]{0}", nameProcess));

                    bool bProcessIsRunning = true;
                    // Polls once a second until no process name starts with the old file's name,
                    // so a program with a longer name sharing that prefix also keeps the loop
                    // waiting.
                    while (bProcessIsRunning)
                    {
                        // Mono reads a process's name only when asked (Windows at listing), so a
                        // process that ends meanwhile is left out instead of throwing.
                        var lstProcess = System.Diagnostics.Process.GetProcesses().Where(x => { try { return x.ProcessName != null; } catch { return false; } }).ToList();

                        // Visual Studio hosting processes are skipped so a debug host with the
                        // same base name does not block the wait.
                        lstProcess = lstProcess.Where(x => !(x.ProcessName??"").ToUpper().Contains(".vshost".ToUpper())).ToList();

                        bProcessIsRunning = lstProcess.Where(x => x.ProcessName.ToUpper().StartsWith(nameProcess.ToUpper()) || monoExeName(x).ToUpper().StartsWith(nameProcess.ToUpper())).Any();

                        WriteLog(string.Format("[bProcessIsRunning]{0}", bProcessIsRunning));
                        if (bProcessIsRunning) System.Threading.Thread.Sleep(1000);
                    }


                    WriteLog("Bắt đầu copy");
                    try
                    {
                        // Overwrites the old file; a failed copy is swallowed, and the program is
                        // still restarted from whatever file remains. A restart names the same file
                        // twice: Windows refuses that copy, Mono would empty the file.
                        if (newFile != oldFile) System.IO.File.Copy(newFile, oldFile, true);
                    }
                    catch
                    {
                    }

                    WriteLog("Kết đầu copy");

                    if (restart)
                    {

                        if (System.IO.File.Exists(oldFile))
                        {
                            WriteLog(string.Format("Khởi chạy tập tin [{0}]", oldFile));
                            // The path is passed whole as the file name, so a location with spaces starts as one file.
                            System.Diagnostics.Process.Start(oldFile, agrument);
                        }
                    }
                }
            }
            

            WriteLogEnd();
        }
        /// <summary>
        /// Dưới Mono tiến trình của một exe .NET mang tên của mono: tên exe mà mono chạy, lấy từ dòng lệnh của tiến trình
        /// </summary>
        private static string monoExeName(Process process)
        {
            try
            {
                string[] args = File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0');
                return Path.GetFileName(args[0]).StartsWith("mono") ? Path.GetFileNameWithoutExtension(args.Skip(1).FirstOrDefault(x => !x.StartsWith("-")) ?? "") : "";
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Opens, appends and closes the log on every call, naming it after the helper's file plus
        /// the local date, e.g. "x.exe_2024-03-05.txt".
        /// </summary>
        private static void WriteLog(string strLogText)
        {
            string exeFile = (new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location)).Name;
            DateTime dtNow = DateTime.Now;
            string logFileName =
                exeFile + "_" +
                dtNow.Year.ToString().PadLeft(4, '0') + "-" +
                dtNow.Month.ToString().PadLeft(2, '0') + "-" +
                dtNow.Day.ToString().PadLeft(2, '0') + ".txt";

            string logFilePath =
                Path.Combine(
                    (new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location)).DirectoryName,
                    logFileName);
            StreamWriter log = new StreamWriter(logFilePath, true, System.Text.Encoding.Unicode);

            log.WriteLine(string.Format("[{0}]: {1}", DateTime.Now, strLogText));
            log.Close();
        }

        private static void WriteLogStart()
        {
            WriteLog("Khởi chạy");
        }
        private static void WriteLogEnd()
        {
            WriteLog("Kết thúc");
        }
    }
}
