using System;
using System.IO;
using System.Linq;
using PELBETOR.Common.Gas;

namespace PELBETOR.Common
{
    public static partial class ClsExtensionMethods
    {
        /// <summary>string.Format under the name the SQL builders call (same as toVFormat).</summary>
        public static string _Format(this string format, params object[] args) => format.toVFormat(args);

        /// <summary>Adds a line to Log\&lt;name&gt;_yyyyMMdd.log.</summary>
        public static void toLogFile(this string content, string name)
        {
            try
            {
                Directory.CreateDirectory(CommonMethod.PathLog);
                File.AppendAllText(Path.Combine(CommonMethod.PathLog, name + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + content + Environment.NewLine);
            }
            catch { }
        }

        public static DateTime? addDays(this DateTime? date, int days) => date?.AddDays(days);

        /// <summary>yyyyMMdd, "" for no date.</summary>
        public static string toYYYYMMdd(this DateTime? date) => date.HasValue ? date.Value.ToString("yyyyMMdd") : "";

        /// <summary>A PostgreSQL numeric literal, NULL for no value.</summary>
        public static string toPgVAR(this decimal? value) => value.HasValue ? value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : "NULL";

        public static bool ExistsDirectory(this string path) => CommonMethod.ExistsDirectory(path);

        public static string CombinePath(this string path, string[] names) => names.Aggregate(path ?? "", (p, n) => p.CombinePath(n));

        /// <summary>INSERT of every column of the entity (CmdSQL.getCMDInsert).</summary>
        public static string getCMDInsert(this object entity) => ClsPostgres.CmdSQL.getCMDInsert(entity);
    }
}
