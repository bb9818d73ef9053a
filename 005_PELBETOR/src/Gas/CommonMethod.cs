using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using PELBETOR.Common;

namespace PELBETOR.Common.Gas
{
    public static class CommonMethod
    {
        public static string PathLog => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        /// <summary>
        /// Ghi lỗi (hàm, tham số, thông báo) vào Log\yyyyMMdd.log cạnh chương trình và trả lại chính
        /// lỗi đó để hàm gọi throw; một lỗi chỉ được ghi một lần dù đi qua nhiều tầng.
        /// </summary>
        public static Exception LogException(this Exception ex, MethodBase method = null, params object[] args)
        {
            if (ex == null) return null;
            // The marker in ex.Data makes sure that when an exception is rethrown through several
            // levels, each calling this method, only the first level writes it.
            if (ex.Data.Contains("PELBETOR.Logged")) return ex;
            // Any failure while logging, such as an unwritable folder, is swallowed, so the
            // original exception is still returned for the caller to throw.
            try
            {
                // The marker is set before writing, so a failed write is not retried by outer
                // levels either.
                ex.Data["PELBETOR.Logged"] = true;
                var text = new StringBuilder();
                // Each entry is the local time and Type.Method, then an optional args line, then
                // the full exception text including the stack trace.
                text.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + (method == null ? "" : method.DeclaringType?.FullName + "." + method.Name));
                if (args != null && args.Length > 0)
                    text.AppendLine("  args: " + string.Join(" | ", args.Select(x => x.toVString())));
                text.AppendLine("  " + ex);
                Directory.CreateDirectory(PathLog);
                // There is one file per local day, named yyyyMMdd, always appended to.
                File.AppendAllText(Path.Combine(PathLog, DateTime.Now.ToString("yyyyMMdd") + ".log"), text.ToString());
            }
            catch
            {
            }
            return ex;
        }

        /// <summary>"[Name:Kiểu.Hàm(tham số),Assembly:…,Version:…]".</summary>
        public static string GetMethodInfo(this MethodBase method)
        {
            if (method == null) return "";
            // The bare method name in the signature becomes Type.Method, so "Void Save(Int32)"
            // becomes "Void Ns.Cls.Save(Int32)".
            string name = (method.ToString() + " ").Replace(method.Name ?? "", method.DeclaringType?.FullName + "." + method.Name).TrimEnd();
            var assembly = method.Module?.Assembly;
            return $"[Name:{name},Assembly:{method.Module?.ScopeName},Version:{assembly?.GetName().Version}]";
        }

        /// <summary>Mỗi tham số một dòng "Name:x|Type:y|Value:z".</summary>
        public static string GetAllValueMethod(this MethodBase method, params object[] args)
        {
            if (method == null || args == null || args.Length == 0) return "";
            var pars = method.GetParameters();
            // Arguments are matched to parameters by position. Extra arguments get
            // Name:NULL|Type:NULL.
            return string.Join(Environment.NewLine, args.Select((a, i) => i < pars.Length
                ? $"Name:{pars[i].Name}|Type:{pars[i].ParameterType}|Value:{a}"
                : $"Name:NULL|Type:NULL|Value:{a}"));
        }

        /// <summary>Chuỗi chứa tất cả các giá trị (không phân biệt hoa thường).</summary>
        public static bool ContainsIgnoreCaseByAnd(this string s, params string[] values)
        {
            // Null values gives false. An empty array gives true here but false in the Or version.
            return values != null && values.All(x => s.forceContains(x));
        }

        /// <summary>Chuỗi chứa ít nhất một giá trị (không phân biệt hoa thường).</summary>
        public static bool ContainsIgnoreCaseByOr(this string s, params string[] values)
        {
            return values != null && values.Any(x => s.forceContains(x));
        }

        public static bool ContainsIgnoreCase(string s, string value) => s.forceContains(value);
        public static string ReplaceIgnoreCase(this string s, string oldValue, string newValue) => s.replaceForce(oldValue, newValue);
        /// <summary>
        /// A null part counts as "".
        /// </summary>
        public static string CombinePath(this string path1, string path2) => Path.Combine(path1 ?? "", path2 ?? "");
        public static string GetFileName(string path) => Path.GetFileName(path);
        public static bool ExistsFile(this string path) => path.IsNotEmpty() && File.Exists(path);
        public static bool ExistsDirectory(string path) => path.IsNotEmpty() && Directory.Exists(path);

        public static string DownloadString(string url)
        {
            // The response is always decoded as UTF-8. Network errors reach the caller.
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
                return client.DownloadString(url);
        }

        public static bool EqualsIgnoreCase(this string a, string b)
        {
            // Null equals "", and case is ignored, so EqualsIgnoreCase(null, "") is true.
            return string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);
        }
    }
}
