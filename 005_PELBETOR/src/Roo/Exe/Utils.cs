using PELBETOR.Common.Gas;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;

namespace Roo.Exe
{
    /// <summary>
    /// Kinds of program that the module store knows. The file names are those of the shipped programs.
    /// </summary>
    public enum V_KindExe
    {
        KIND_EXE_NONE = 0,
        UnKnown = 0,
        ExeEvlaVex,
        ExeResetCmisd,
    }

    public static class Utils
    {
        /// <summary>Tên chương trình (exe không đuôi) của mỗi loại.</summary>
        public static System.Collections.Generic.Dictionary<V_KindExe, string> DicKindExeRunnings =>
            Enum.GetValues(typeof(V_KindExe)).Cast<V_KindExe>().Distinct().ToDictionary(x => x, x => x.ToString());

        /// <summary>Tên assembly của chương trình đang chạy.</summary>
        public static string NamespaceMainExe => (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Name;

        /// <summary>Thư mục đệm của Roo cho một loại dữ liệu (tạo nếu chưa có), cạnh chương trình.</summary>
        public static string CreatePathDirOnBuffer(string kind)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RooBuffer", kind ?? "");
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Chờ số giây rồi chạy việc ở luồng nền; lỗi được ghi log.</summary>
        public static void WaitSecondsForAction(Action action, int seconds)
        {
            System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(Math.Max(seconds, 0))).ContinueWith(_ =>
            {
                try { action?.Invoke(); }
                catch (Exception ex) { LogException(ex, "", action?.Method); }
            });
        }

        /// <summary>
        /// Logs the exception through the common log, with the message in front when one is given,
        /// and returns the exception to throw.
        /// </summary>
        public static Exception LogException(Exception ex, string message = "", MethodBase methodBase = null, params object[] args)
        {
            Exception e = string.IsNullOrEmpty(message) ? ex : new Exception(message, ex);
            return CommonMethod.LogException(e, methodBase, args ?? new object[0]);
        }

        /// <summary>
        /// The kind of program by its file name (with or without path), UnKnown when none matches.
        /// </summary>
        public static V_KindExe GetV_KindExeBy(string fileName)
        {
            string name = Path.GetFileNameWithoutExtension(fileName ?? "").Replace(".vshost", "");
            foreach (V_KindExe kind in Enum.GetValues(typeof(V_KindExe)))
            {
                if (kind != V_KindExe.UnKnown && string.Equals(kind.ToString(), name, StringComparison.OrdinalIgnoreCase)) return kind;
            }
            return V_KindExe.UnKnown;
        }

        /// <summary>
        /// The kind of the running program, from the entry assembly's name.
        /// </summary>
        public static V_KindExe GetV_KindExeByNamespaceMainExe()
        {
            Assembly main = Assembly.GetEntryAssembly();
            return main == null ? V_KindExe.UnKnown : GetV_KindExeBy(main.GetName().Name);
        }

        /// <summary>
        /// MD5 of a file's bytes, as lower-case hex.
        /// </summary>
        public static string GetMD5Checksum(string filePath)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(filePath))
            {
                return string.Concat(md5.ComputeHash(stream).Select(b => b.ToString("x2")));
            }
        }
    }
}
