/*
 * Answers questions about the running executable (its path, folder, Bin subfolder, name, version
 * and process ID) and builds versioned storage paths inside Bin. The rest of CommonLocal relies on
 * these properties, so every path used for backups, logs and scripts derives from the executing
 * assembly's location. Each property is computed again on every read.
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

        public static bool IsRunDebug
        {
            get
            {
                return Debugger.IsAttached;
            }
        }

        public static string PathExeRuning
        {
            get
            {
                // Dropping ".vshost" turns a Visual Studio hosting path such as Main.vshost.exe
                // into Main.exe.
                return Assembly.GetExecutingAssembly().Location.Replace(".vshost", "");
            }
        }

        public static string PathDirExeRunning
        {
            get
            {
                // The trailing backslash lets callers append a file name directly.
                return Path.GetDirectoryName(PathExeRuning) + @"\";
            }
        }

        public static string PathDirBinExeRunning
        {
            get
            {
                return Path.Combine(PathDirExeRunning, @"Bin");
            }
        }

        public static string PathBinPELBETOROld
        {
            get
            {
                // Resolves to binPELBETOR under the all-users application data folder. copyNpgsql
                // uses it as a fallback source.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"binPELBETOR");
            }
        }

        public static string NameExeRunning
        {
            get
            {
                return Path.GetFileName(PathExeRuning);
            }
        }

        public static string VersionExeRunning
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public static string ProcessIDExeRuning
        {
            get
            {
                return Process.GetCurrentProcess().Id.ToString();
            }
        }

        public static string CleanFileName(string fileName, string replacementString = "_")
        {
            // Each invalid file-name character, and each space, is replaced. For example, "1.0
            // beta" becomes "1.0_beta".
            return Path.GetInvalidFileNameChars().Aggregate(fileName, (current, c) => current.Replace(c.ToString(), replacementString).Replace(" ", replacementString));
        }

        public static string GetVersionStringFile(string pathFileString)
        {
            try
            {
                return FileVersionInfo.GetVersionInfo(pathFileString).FileVersion;
            }
            catch
            {
                // Any failure to read the version, such as a missing file, yields "".
                return "";
            }
        }

        public static string CreatePath(string dllName, string version)
        {
            version = CommonLocal.CleanFileName(version, "_");
            return Path.Combine(PathDirBinExeRunning, string.Format("{0}.v.{1}", dllName, version), dllName);
        }

        /// <summary>
        /// Returns the written path, or "" for an empty path, null bytes or a write failure.
        /// Missing folders are created first, and an existing file is overwritten.
        /// </summary>
        public static string CreateFile(string pathBytes, byte[] bytes)
        {
            if ((pathBytes ?? "") != "" && bytes != null)
            {
                try
                {
                    if (!Directory.Exists(Path.GetDirectoryName(pathBytes))) Directory.CreateDirectory(Path.GetDirectoryName(pathBytes));
                    File.WriteAllBytes(pathBytes, bytes);
                    return pathBytes;
                }
                catch
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        public static bool AlreadyRunning
        {
            get
            {
                return CommonRunning.AlreadyRunning();
            }
        }
    }
}
