using PELBETOR.Common;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace PELBETOR.AppStore.Core
{
    /// <summary>
    /// Gợi nhớ theo khóa trong appSettings của chương trình (*V2), và cấu hình kho ứng dụng
    /// PELBETOR.AppStore.config (key=value) đặt cạnh chương trình.
    /// </summary>
    public static class ClsAppSettings
    {
        /// <summary>
        /// The file is looked for next to the running program, never in the working directory.
        /// </summary>
        public static string PathConfig => Path.Combine(ClsAppRun.pathDirExeRunning, "PELBETOR.AppStore.config");

        public static Dictionary<string, string> ReadConfigAll()
        {
            if (!File.Exists(PathConfig)) return new Dictionary<string, string>();
            // Lines without '=' and lines starting with '#' after leading spaces are skipped. Only
            // the first '=' splits, so values may contain '='. A repeated key keeps its last
            // value: "1=A" then "1=B" gives "1" → "B".
            return File.ReadAllLines(PathConfig).Where(x => x.Contains("=") && !x.TrimStart().StartsWith("#"))
                .Select(x => x.Split(new[] { '=' }, 2)).GroupBy(x => x[0].Trim())
                .ToDictionary(x => x.Key, x => x.Last()[1].Trim());
        }

        /// <summary>
        /// A missing file and a missing key both give "", never null.
        /// </summary>
        public static string ReadConfig(string key) => ReadConfigAll().TryGetValue(key, out var value) ? value : "";

        /// <summary>
        /// Each use opens the program's config afresh, so ReadV2 sees what UpdateV2 or RemoveV2
        /// saved.
        /// </summary>
        static Configuration Config => ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        public static void UpdateV2(string key, string value)
        {
            var config = Config;
            // Removing first leaves the key holding exactly this value, whether or not it existed
            // before.
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value);
            config.Save(ConfigurationSaveMode.Modified);
        }

        public static void RemoveV2(string key)
        {
            var config = Config;
            config.AppSettings.Settings.Remove(key);
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// A missing key gives "", never null.
        /// </summary>
        public static string ReadV2(string key) => Config.AppSettings.Settings[key]?.Value ?? "";
    }
}
