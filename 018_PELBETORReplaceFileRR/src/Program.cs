/*
 * Replaces files listed in a JSON config, then optionally starts one of them, logging each step to
 * a daily text file beside the executable. Main decodes a Base64 argument into the config path and
 * deserializes a list of OptionReplace entries. It copies each entry's PathNew over its PathOld,
 * retrying on failure, then starts the PathOld of the first entry flagged RunAfterReplace and
 * deletes the config file. Missing arguments, a missing config or an empty list route to CloseApp,
 * which ends the process with exit code 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Web.Script.Serialization;
using System.Diagnostics;
using System.Threading;

namespace PELBETOR.ReplaceFileRR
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
            WriteLogFormat("args == null || args.Length == 0", args == null || args.Length == 0);
            // CloseApp exits the process, so args[0] below is only read when at least one argument
            // exists.
            if (args == null || args.Length == 0)
                CloseApp();
            WriteLogFormat("args[0]", args[0]);
            var pathConfig = Encoding.UTF8.GetString(Convert.FromBase64String(args[0])) ?? "";
            WriteLogFormat("pathConfig", pathConfig);
            if (pathConfig == "" || !File.Exists(pathConfig))
                CloseApp();
            var contentPathConfig = File.ReadAllText(pathConfig);
            WriteLogFormat("contentPathConfig", contentPathConfig);
            List<OptionReplace> lstOption = null;
            try
            {
                // Malformed JSON leaves lstOption null, and the check below then ends the run.
                lstOption = new JavaScriptSerializer().Deserialize<List<OptionReplace>>(contentPathConfig);
            }
            catch
            {

            }
            WriteLogFormat("lstOption==null||lstOption.Any()==false", lstOption == null || lstOption.Any() == false);
            if (lstOption == null || lstOption.Any() == false)
                CloseApp();
            // Resets IsCopied on every entry, since the config may set it to true and the copy
            // loop would then skip that entry; ToList forces the lambda to run, and the entries
            // are changed in place.
            lstOption.Select(optionFile =>
            {
                optionFile.IsCopied = false;
                return optionFile;
            }).ToList();

            WriteLog("Loop and coping...");
            lstOption.ForEach(optionFile =>
            {
                WriteLogFormat("optionFile.PathOld", optionFile.PathOld);
                WriteLogFormat("optionFile.PathNew", optionFile.PathNew);
                WriteLogFormat("System.IO.File.Exists(optionFile.PathNew)", File.Exists(optionFile.PathNew));
                // An entry whose PathNew does not exist is skipped without a log of failure and is
                // not copied.
                if (File.Exists(optionFile.PathNew))
                {
                    WriteLogFormat("optionFile.IsCopied == false", optionFile.IsCopied == false);
                    // Paths are compared case-insensitively, so "C:\App\a.exe" and "c:\app\A.EXE"
                    // count as the same file; it is marked copied without copying or deleting,
                    // which keeps the only copy from being removed.
                    if(optionFile.PathNew.ToUpper()==optionFile.PathOld.ToUpper())
                    {
                        optionFile.IsCopied = true;
                        return;
                    }
                    // Retries once a second with no limit, so a target that stays locked or a copy
                    // that always fails keeps this loop waiting forever.
                    while (optionFile.IsCopied == false)
                    {
                        try
                        {
                            WriteLog("Coping...");
                            // PathNew is the source and PathOld the target, which is overwritten.
                            File.Copy(optionFile.PathNew, optionFile.PathOld, true);
                            // Set only after File.Copy returns, so a throwing copy leaves the flag
                            // false and the loop tries again.
                            optionFile.IsCopied = true;
                            WriteLog("Copied...");
                            WriteLogFormat("optionFile.IsDeleteAfterCopy", optionFile.IsDeleteAfterCopy);
                            if (optionFile.IsDeleteAfterCopy)
                            {
                                try
                                {
                                    WriteLog("Deleting...");
                                    // A failed delete is ignored and does not repeat the copy,
                                    // because IsCopied is already true.
                                    File.Delete(optionFile.PathNew);
                                    WriteLog("Deleted...");
                                }
                                catch
                                {

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            WriteLogFormat("Copy failed", ex.Message);
                            Thread.Sleep(1000);
                        }
                    }
                }
            });
            WriteLog("Looped and copied...");

            WriteLog("Find run file after copied...");
            // Only the first flagged entry is started; later flagged entries are ignored.
            var qryRestart = lstOption.Where(x => x.RunAfterReplace).ToList();
            WriteLogFormat("qryRestart == null || qryRestart.Any() == false", qryRestart == null || qryRestart.Any() == false);
            // Exiting here skips the config deletion below, so the config file stays when no entry
            // asks to run.
            if (qryRestart == null || qryRestart.Any() == false)
                CloseApp();
            OptionReplace runFileAfterCopied = qryRestart.First();
            WriteLogFormat("runFileAfterCopied", new JavaScriptSerializer().Serialize(runFileAfterCopied));
            WriteLogFormat("runFileAfterCopied.PathOld", runFileAfterCopied.PathOld);
            WriteLogFormat("runFileAfterCopied.ArgumentsRunPathNew", runFileAfterCopied.ArgumentsRunPathNew);
            WriteLogFormat("System.IO.File.Exists(runFileAfterCopied.PathOld)", File.Exists(runFileAfterCopied.PathOld));
            // The run uses PathOld because that is where the new content was copied; if it is
            // missing, nothing starts but the config is still deleted.
            if (File.Exists(runFileAfterCopied.PathOld))
            {
                WriteLog("Running...");
                // The path is passed whole as the file name, so names with spaces stay one executable path.
                Process.Start(runFileAfterCopied.PathOld, runFileAfterCopied.ArgumentsRunPathNew ?? "");
                WriteLog("Runned..");
            }
            WriteLog("Deleting File config...");
            try
            {
                // The config is removed after the run so its content is used once; a failed delete
                // is ignored.
                File.Delete(pathConfig);
            }
            catch
            {

            }
            WriteLog("DeletedFile config...");
            WriteLogEnd();
            return;

        }
        /// <summary>
        /// Writes one line to a log named after the executable plus the current date, in the
        /// executable's folder, and first prunes logs that are too large or too old. Every failure
        /// is swallowed, so logging never stops Main.
        /// </summary>
        private static void WriteLog(string strLogText)
        {
            String pathApp = System.Reflection.Assembly.GetExecutingAssembly().Location;
            var fileName = System.IO.Path.GetFileName(pathApp);

            var now = DateTime.Now;
            // Pads each part, so month 3 becomes "03" and the name reads like
            // "App.exe_YYYY-MM-DD.txt".
            var str = String.Format("{0}-{1}-{2}", now.Year.ToString().PadLeft(4, '0'), now.Month.ToString().PadLeft(2, '0'), now.Day.ToString().PadLeft(2, '0'));
            var nameLogFile = String.Format(@"{0}_{1}.txt", fileName, str);
            var pathFileLog = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(pathApp), nameLogFile);
            try
            {
                if (System.IO.File.Exists(pathFileLog))
                {
                    var objInfo = new System.IO.FileInfo(pathFileLog);
                    // 10485760 bytes is 10 × 1024 × 1024; a log above that size is deleted and the
                    // next write starts a new one.
                    if (objInfo != null && objInfo.Length > 10485760)
                    {
                        try
                        {
                            System.IO.File.Delete(pathFileLog);
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                var folderpathFileLog = System.IO.Path.GetDirectoryName(pathApp);
                if (System.IO.Directory.Exists(folderpathFileLog))
                {
                    // Matches every dated log of this executable, so logs not written for over two
                    // days are deleted, whatever their date.
                    var lstFile = System.IO.Directory.GetFiles(folderpathFileLog, String.Format(@"{0}_*.txt", fileName), System.IO.SearchOption.TopDirectoryOnly);
                    if (lstFile != null && lstFile.Any())
                    {

                        foreach (var file in lstFile)
                        {
                            try
                            {
                                var objInfo = new System.IO.FileInfo(file);
                                if (objInfo != null && objInfo.LastWriteTime < DateTime.Now.AddDays(-2))
                                {
                                    try
                                    {
                                        System.IO.File.Delete(file);
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {

                // Appends in UTF-16 (Encoding.Unicode); there are three attempts in all: now,
                // after a one-second pause, then once more at once.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(pathFileLog, true, System.Text.Encoding.Unicode);
                sw.WriteLine(String.Format("[{0}]: {1}", DateTime.Now, strLogText));
                sw.Close();
            }
            catch
            {
                try
                {
                    Thread.Sleep(1000);
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(pathFileLog, true, System.Text.Encoding.Unicode);
                    sw.WriteLine(String.Format("[{0}]: {1}", DateTime.Now, strLogText));
                    sw.Close();
                }
                catch
                {
                    try
                    {
                        System.IO.StreamWriter sw = new System.IO.StreamWriter(pathFileLog, true, System.Text.Encoding.Unicode);
                        sw.WriteLine(String.Format("[{0}]: {1}", DateTime.Now, strLogText));
                        sw.Close();
                    }
                    catch
                    {

                    }
                }

            }
        }
        private static void WriteLogFormat(string name, object value)
        {
            // Produces "name:value", for example "IsDeleteAfterCopy:True" for a true bool.
            WriteLog($"{name}:{value}");
        }
        private static void WriteLogStart()
        {
            // Marks the start of a run in the log.
            WriteLog("Khởi chạy");
        }
        private static void WriteLogEnd()
        {
            // Marks the end of a run in the log, on both the normal path and CloseApp.
            WriteLog("Kết thúc");
        }
        private static void CloseApp()
        {
            WriteLogEnd();
            // Exit code 0 is returned on early stops as well, so a caller cannot tell them from a
            // completed run by the code.
            Environment.Exit(0);
        }
    }
}
