using System;
using System.Collections;
using System.Globalization;
using System.Runtime.CompilerServices;
using PELBETOR.ClsPostgres;

namespace PELBETOR.MainWS
{
    /// <summary>
    /// Phiên bản và byte của tập tin trong kho module (public.module trên CmdOver.App, như AInstallModule lưu)
    /// </summary>
    public static class OnDB
    {
        /// <summary>
        /// Đang đọc kho: lần nạp PELBETOR.dll (CmdOver) gọi lại bộ tìm assembly, lần đó bỏ qua kho
        /// </summary>
        [ThreadStatic]
        private static bool isBusy;

        public static string getVersionDBOn(string name)
        {
            if (isBusy) return "";
            isBusy = true;
            try
            {
                return getVersion(name);
            }
            finally
            {
                isBusy = false;
            }
        }

        public static byte[] getBytesDBOn(string name, string version)
        {
            if (isBusy) return null;
            isBusy = true;
            try
            {
                return getBytes(name, version);
            }
            finally
            {
                isBusy = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string getVersion(string name)
        {
            string sql = " SELECT version_file FROM public.module WHERE UPPER(name) = UPPER(@name) ORDER BY version_file DESC LIMIT 1; ";
            return CmdOver.App.GetString(sql, new Hashtable { { "@name", name } });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] getBytes(string name, string version)
        {
            string sql = " SELECT noid FROM public.module WHERE UPPER(name) = UPPER(@name) AND version_file = @version LIMIT 1; ";
            string noid = CmdOver.App.GetString(sql, new Hashtable { { "@name", name }, { "@version", version } });
            if (noid == "") return null;
            return CmdOver.App.GetLargeObject(Convert.ToInt32(Convert.ToDecimal(noid, CultureInfo.InvariantCulture)));
        }
    }
}
