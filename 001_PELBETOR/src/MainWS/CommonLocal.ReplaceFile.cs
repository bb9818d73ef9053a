/*
 * Lays out temporary folders for helper batch scripts and writes, starts and cleans up those
 * scripts so the running executable can be overwritten only after its own process has ended.
 * ReplaceFile is the entry point: it hands the old and new paths to a PELBETOR.ReplaceFile.exe
 * helper when one can be found, and otherwise writes and runs a batch script, then exits the
 * application. The batch scripts poll the given process ID, so they can only proceed once the
 * caller has actually exited. The logging helpers append lines to a daily text file next to the
 * executable.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data.Common;
using Npgsql;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using System.Windows.Threading;
using System.Xml.Serialization;

namespace PELBETOR.MainWS
{
    public static partial class CommonLocal
    {
        #region clean

        private static Random random
        {
            get
            {
                // Each read builds a fresh generator seeded from the current tick count.
                return new Random((int)DateTime.Now.Ticks);
            }
        }
        private static string nowTickGuid
        {
            get
            {
                // The tick count plus a new GUID makes each call's folder name distinct, so
                // scripts written in quick succession do not share a directory.
                return DateTime.Now.Ticks.ToString() + "_" + Guid.NewGuid().ToString();
            }
        }
        private static string RandomString(int size)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            char ch;
            for (int i = 0; i < size; i++)
            {
                // NextDouble is in [0,1), so 26*x+65 floors to 65..90, the codes of 'A'..'Z'. For
                // example, x=0.5 gives 78, which is 'N'.
                ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                builder.Append(ch);
            }
            return builder.ToString();
        }
        /// <summary>
        /// Builds &lt;inPathDir or the temp folder&gt;\TempPELBETOR\&lt;caption or 5 random
        /// capitals&gt;\&lt;ticks&gt;_&lt;guid&gt;. For example, ("C:\App\Bin\", "batScript") gives
        /// C:\App\Bin\TempPELBETOR\batScript\&lt;ticks&gt;_&lt;guid&gt;. Only the path is built
        /// here; callers create the directory.
        /// </summary>
        private static string CreatePathDir(string inPathDir, string caption = null)
        {
            caption = caption ?? "";
            string captionPathDir = inPathDir ?? "";
            if (captionPathDir == "") captionPathDir = System.IO.Path.GetTempPath();

            string dirConstant = "TempPELBETOR";
            string dirCaption = caption == "" ? RandomString(5) : caption;
            string dirTick = nowTickGuid;

            return System.IO.Path.Combine(captionPathDir, dirConstant, dirCaption, dirTick);
        }
        private static string createPathFile(string inPathDir, string nameOfFile, string caption = null)
        {
            return System.IO.Path.Combine(CreatePathDir(inPathDir, caption), nameOfFile);
        }
        /// <summary>
        /// Returns the path of the written script, or "" when either path is empty or missing, when
        /// the process ID is empty, or when writing fails.
        /// </summary>
        private static string createScriptReplaceFileWithoutProcessID(string pathOldFile, string pathNewFile, string processIdRunning, bool runFileBool)
        {
            try
            {
                if ((pathOldFile ?? "") == "") return "";
                if ((pathNewFile ?? "") == "") return "";
                if (!System.IO.File.Exists(pathOldFile)) return "";
                if (!System.IO.File.Exists(pathNewFile)) return "";
                if ((processIdRunning ?? "") == "") return "";

                string pathBatch = createPathFile(CommonLocal.PathDirBinExeRunning, @"replaceMainExe.bat", "batScript");

                if (!Directory.Exists(Path.GetDirectoryName(pathBatch))) Directory.CreateDirectory(Path.GetDirectoryName(pathBatch));

                using (System.IO.StreamWriter file = System.IO.File.CreateText(pathBatch))
                {
                    // The loop keeps waiting while the old process still exists. When tasklist
                    // finds no matching PID, its INFO message contains a colon, find succeeds, and
                    // the script goes on to copy.
                    file.WriteLine(@":Loop");
                    file.WriteLine(@"Tasklist /fi ""PID eq " + processIdRunning + @""" | find "":""");
                    file.WriteLine(@"if Errorlevel 1 (");
                    file.WriteLine(@"  Timeout /T 1 /Nobreak");
                    file.WriteLine(@"  Goto Loop");
                    file.WriteLine(@")");
                    // /y overwrites the old file without a prompt. The copy happens only after the
                    // process holding the file has gone.
                    file.WriteLine(@"copy /y """ + pathNewFile + @""" """ + pathOldFile + @"""");
                    if (runFileBool) file.WriteLine(@"start """" """ + pathOldFile + @"""");
                    // The script deletes itself and then closes its cmd window.
                    file.WriteLine(@"del ""%~f0"" & exit");
                }

                return pathBatch;
            }
            catch (Exception ex)
            {
                System.Reflection.MethodBase mBase = new System.Diagnostics.StackFrame().GetMethod();

                // Shows the full exception text, with the declaring type and method name in the
                // caption, and returns "" so callers treat the failure like a skipped script.
                MessageBox.Show(ex.ToString(), string.Format(@"Lỗi code [{0}.{1}]", mBase.DeclaringType.FullName, mBase.Name), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }
        /// <summary>
        /// Writes a script that waits for the given PID to disappear, waits one more second, then
        /// keeps polling until pathFile exists and starts it.
        /// </summary>
        private static string createScriptRunFileWithoutProcessID(string pathFile, string processIdRunning)
        {
            try
            {
                if ((pathFile ?? "") == "") return "";
                if ((processIdRunning ?? "") == "") return "";
                if (!System.IO.File.Exists(pathFile)) return "";

                string pathBatch = createPathFile(CommonLocal.PathDirBinExeRunning, @"runMainExe.bat", "batScript");
                if (!Directory.Exists(Path.GetDirectoryName(pathBatch))) Directory.CreateDirectory(Path.GetDirectoryName(pathBatch));

                using (System.IO.StreamWriter file = System.IO.File.CreateText(pathBatch))
                {
                    file.WriteLine(@":LoopCheckProcess");
                    file.WriteLine(@"Tasklist /fi ""PID eq " + processIdRunning + @""" | find "":""");
                    file.WriteLine(@"if Errorlevel 1 (");
                    file.WriteLine(@"  Timeout /T 1 /Nobreak");
                    file.WriteLine(@"  Goto LoopCheckProcess");
                    file.WriteLine(@")");
                    file.WriteLine(@"timeout /t 1 /nobreak");
                    file.WriteLine(@":LoopCheckFile");
                    file.WriteLine(@"IF EXIST """ + pathFile + @""" (");
                    file.WriteLine(@"  start """" """ + pathFile + @"""");
                    file.WriteLine(@") ELSE (");
                    file.WriteLine(@"  Timeout /T 1 /Nobreak");
                    file.WriteLine(@"  Goto LoopCheckFile");
                    file.WriteLine(@")");
                    file.WriteLine(@"del ""%~f0"" & exit");
                }

                return pathBatch;
            }
            catch (Exception ex)
            {
                System.Reflection.MethodBase mBase = new System.Diagnostics.StackFrame().GetMethod();
                MessageBox.Show(ex.ToString(), string.Format(@"Lỗi code [{0}.{1}]", mBase.DeclaringType.FullName, mBase.Name), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }
        private static string runPELBETORBatchScript(string pathPELBETORBatchScript)
        {
            try
            {
                pathPELBETORBatchScript = pathPELBETORBatchScript ?? "";
                if (pathPELBETORBatchScript == "") return "";
                if (!System.IO.File.Exists(pathPELBETORBatchScript)) return "";

                string arguments = @"""" + pathPELBETORBatchScript + @"""";
                // Runs the script through a hidden cmd /c without waiting, and returns the process
                // ID of that cmd instance.
                return runCMDExe(arguments, ProcessWindowStyle.Hidden, false).Id.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private static Process runCMDExe(string arguments, ProcessWindowStyle showCMD, bool waitForExitBool)
        {
            try
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo("cmd.exe");
                // /c makes cmd end once the given command or script finishes.
                processStartInfo.Arguments = @"/c " + arguments;
                processStartInfo.WindowStyle = showCMD;
                processStartInfo.UseShellExecute = false;
                processStartInfo.CreateNoWindow = (showCMD == ProcessWindowStyle.Hidden);

                var processCMD = new Process { StartInfo = processStartInfo };
                processCMD.Start();
                if (waitForExitBool)
                {
                    processCMD.WaitForExit();
                    // The Process object is only closed when the caller waited. Otherwise it is
                    // returned still running.
                    processCMD.Close();
                }
                return processCMD;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        public static void ReplaceFile(string pathNewFile, bool restartExe)
        {
            EByte eByte = new FindByte("PELBETOR.ReplaceFile.exe").GetEbyte();

            if (eByte != null && File.Exists(eByte.Path))
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo(eByte.Path);
                // Arguments are joined with '&', for example
                // "C:\App\Main.exe&C:\Tmp\Main.exe&restart". The trailing "&restart" is present
                // only when restartExe is true.
                processStartInfo.Arguments = PathExeRuning.Replace(".vshost.exe", ".exe") + @"&" + pathNewFile + (restartExe ? @"&restart" : "");
                processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                processStartInfo.UseShellExecute = false;
                processStartInfo.CreateNoWindow = true;

                var processCMD = new Process { StartInfo = processStartInfo };
                processCMD.Start();
            }
            else
            {
                #region ce
                // The fallback script waits on this process's own ID, so it only copies once the
                // Application.Exit call below has ended the process.
                string pathBatch = CommonLocal.createScriptReplaceFileWithoutProcessID(PathExeRuning, pathNewFile, ProcessIDExeRuning, restartExe);
                if ((pathBatch ?? "") != "" && File.Exists(pathBatch))
                {
                    runPELBETORBatchScript(pathBatch);
                }
                #endregion
            }
            // Exits in both branches. The helper or script must be able to see this process end
            // before it overwrites the executable.
            Application.Exit();
        }

        public static void RestartExe()
        {
            // Passes the running executable as its own replacement, so the copy is a no-op and the
            // restart flag alone relaunches it.
            ReplaceFile(PathExeRuning, true);
        }

        public static void WriteLog(string strLogText)
        {
            // Đường dẫn và tên tệp tin file log sẽ được tạo ra
            DateTime dateTimeNow = DateTime.Now;
            string strDate = string.Format("{0}-{1}-{2}", dateTimeNow.Year.ToString().PadLeft(4, '0'), dateTimeNow.Month.ToString().PadLeft(2, '0'), dateTimeNow.Day.ToString().PadLeft(2, '0'));
            // For example, Main.exe gives a log named Main.exe_YYYY-MM-DD.txt, with the date
            // zero-padded, so one file collects a whole day.
            string nameFile = string.Format("{0}_{1}.txt", NameExeRunning, strDate);
            string pathFile = Path.Combine(PathDirExeRunning, nameFile);

            // Tạo đối tượng StreamWriter để ghi vào file log
            StreamWriter log = new StreamWriter(pathFile, true, System.Text.Encoding.Unicode);
            // The file is opened in append mode with UTF-16 (Encoding.Unicode) text, and each line
            // is prefixed with the local time in the current culture's format.
            log.WriteLine(string.Format(@"[{0}]: {1}", DateTime.Now, strLogText));
            log.Close();
        }

        public static void WriteLogStartApp()
        {
            CommonLocal.WriteLog(string.Format(@"Khởi chạy [{0}]", CommonLocal.PathExeRuning));
        }
        public static void WriteLogEndApp()
        {
            CommonLocal.WriteLog(string.Format(@"Kết thúc [{0}]", CommonLocal.PathExeRuning));
        }
    }
}
