/*
 * Detects whether another copy of this executable is already running, brings that copy's window
 * forward, and can prune duplicate copies or refocus the current one. Processes are matched by the
 * current process name. Under Mono, where processes appear under the runtime's name, they are
 * matched by reading each process's command line from /proc instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Diagnostics;
using System.Web;
using System.Web.Services;
using System.Data.Common;
using Npgsql;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Xml.Serialization;

namespace PELBETOR.MainWS
{
    public static class CommonRunning
    {
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern bool IsIconic(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr SetFocus(HandleRef hWnd);

        /// <summary>
        /// chạy = true
        /// </summary>
        /// <returns></returns>
        public static bool AlreadyRunning()
        {
            Process currentProcess = Process.GetCurrentProcess();
            Process[] lstProcess = Process.GetProcessesByName(currentProcess.ProcessName);
            // Mono.Runtime only exists when running on Mono. In that case the list is rebuilt from
            // command lines, and it includes this process too.
            if (Type.GetType("Mono.Runtime") != null) lstProcess = Process.GetProcesses().Where(x => isMonoRunning(x, CommonLocal.NameExeRunning)).ToArray();
            if (lstProcess.Length > 1)
            {
                for (int i = 0; i < lstProcess.Length; i++)
                {
                    if (lstProcess[i].Id != currentProcess.Id)
                    {
                        IntPtr intPtr = lstProcess[i].MainWindowHandle;
                        try
                        {
                            // 1 is SW_SHOWNORMAL, which restores a minimized window before it is
                            // brought to the foreground.
                            ShowWindowAsync(intPtr, 1);
                            SetForegroundWindow(intPtr);
                        }
                        catch { }
                        break;
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Dưới Mono tiến trình khác mang tên của mono: nhận ra exe mà mono chạy qua dòng lệnh của tiến trình
        /// </summary>
        private static bool isMonoRunning(Process process, string nameExe)
        {
            try
            {
                // /proc/<pid>/cmdline separates arguments with NUL characters. For example,
                // "mono\0--debug\0/opt/app/Main.exe\0" splits into mono, --debug,
                // /opt/app/Main.exe and "".
                string[] args = System.IO.File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0');
                // The first argument not starting with '-' after the runtime is taken as the
                // program. In the example above, its file name Main.exe is compared with nameExe.
                return System.IO.Path.GetFileName(args[0]).StartsWith("mono") && System.IO.Path.GetFileName(args.Skip(1).FirstOrDefault(x => !x.StartsWith("-")) ?? "") == nameExe;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Keeps only the most recently started matching process and kills the others, which can
        /// include the caller itself.
        /// </summary>
        public static void keepLastRunning()
        {
            Process currentProcess = Process.GetCurrentProcess();
            Process[] lstProcess = (Process.GetProcessesByName(currentProcess.ProcessName));
            if (lstProcess.Length > 1)
            {
                Dictionary<Process, DateTime> dict = new Dictionary<Process, DateTime>();
                try
                {
                    // If any StartTime cannot be read, the dictionary stays partial and the
                    // fallback below is used.
                    foreach (Process prs in lstProcess) dict.Add(prs, prs.StartTime);
                }
                catch { }
                if (dict.Count > 0 && dict.Count == lstProcess.Length)
                {
                    DateTime maxTime = dict.Values.Max();
                    // Every process whose start time differs from the maximum is killed. Processes
                    // sharing the maximum all survive.
                    foreach (var dictItem in dict)
                        if (dictItem.Value != maxTime)
                            dictItem.Key.Kill();
                }
                else
                {
                    foreach (var item in lstProcess)
                    {
                        // The fallback kills every other matching process and keeps the current
                        // one.
                        if (item.Id != currentProcess.Id)
                            item.Kill();
                    }
                }
            }
        }
        public static void activeApplication()
        {
            Process currentProcess = Process.GetCurrentProcess();
            // Gives keyboard focus to this process's main window handle.
            SetFocus(new HandleRef(null, currentProcess.MainWindowHandle));
        }
    }
}
