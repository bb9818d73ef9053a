using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace PELBETOR.Common
{
    /// <summary>Thông tin chương trình đang chạy và máy đang chạy, cùng các thao tác tệp "force".</summary>
    public static class ClsAppRun
    {
        private static Assembly MainAssembly => Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();

        /// <summary>Đường dẫn exe đang chạy (dưới Mono là exe của chương trình, không phải mono).</summary>
        public static string pathExeRuning => MainAssembly.Location;
        public static string pathDirExeRunning => AppDomain.CurrentDomain.BaseDirectory;
        public static string nameExeRunning => Path.GetFileName(pathExeRuning);
        public static string moduleName => Path.GetFileNameWithoutExtension(pathExeRuning);
        public static string versionExeRunning => MainAssembly.GetName().Version.ToString();
        public static string NamespaceMainExe => MainAssembly.GetName().Name;
        public static string VersionMainExe => versionExeRunning;
        public static string versionOfPELBETOR => typeof(ClsAppRun).Assembly.GetName().Version.ToString();
        public static string tenMayWindow => Environment.MachineName;
        public static string machineName => Environment.MachineName;
        /// <summary>Chương trình đang chạy là một chương trình PELBETOR.</summary>
        public static bool IsRunByPELBETOR => NamespaceMainExe.StartsWith("PELBETOR", StringComparison.OrdinalIgnoreCase);

        /// <summary>Địa chỉ IPv4 của máy (không phải loopback), rỗng nếu không có.</summary>
        public static string LocalIP
        {
            get
            {
                try
                {
                    return Dns.GetHostAddresses(Dns.GetHostName())
                        .FirstOrDefault(x => x.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(x))?.ToString() ?? "";
                }
                catch { return ""; }
            }
        }
        public static string addressIp => LocalIP;
        /// <summary>Địa chỉ ra Internet; máy này không hỏi dịch vụ ngoài nên dùng địa chỉ trong mạng.</summary>
        public static string ExternalIP => LocalIP;

        public static bool existsFile(string path) => path.IsNotEmpty() && File.Exists(path);
        public static bool existsFolder(string path) => path.IsNotEmpty() && Directory.Exists(path);
        public static void createDirForce(string path) { if (!existsFolder(path)) Directory.CreateDirectory(path); }
        public static void deleteDirForce(string path) { if (existsFolder(path)) Directory.Delete(path, true); }
        public static void deleteDirForceNoThrow(string path) { try { deleteDirForce(path); } catch { } }
        public static void deleteFileForce(string path)
        {
            if (!existsFile(path)) return;
            File.SetAttributes(path, FileAttributes.Normal);
            File.Delete(path);
        }
        public static void deleteFileForceNoThrow(string path) { try { deleteFileForce(path); } catch { } }
        public static bool tryDeleteFile(string path) { try { deleteFileForce(path); return true; } catch { return false; } }

        /// <summary>Ghi dấu "đã tải xong" vào thư mục đích.</summary>
        public static void WRITE_MARK_DOWNLOAD_COMPLETED(string dirDest)
        {
            createDirForce(dirDest);
            File.WriteAllText(Path.Combine(dirDest, "DOWNLOAD_COMPLETED"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        public static void OpenLink(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
