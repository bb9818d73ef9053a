using System.Linq;
using System;
using System.IO;
using System.Windows.Forms;
using PELBETOR.Common;

namespace PELBETOR.Common.Gas
{
    public static class CommonSystem
    {
        /// <summary>Thiết lập Windows Forms chung, gọi trước khi tạo form đầu tiên.</summary>
        public static void SetDefaultWindowForms()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }

        /// <summary>
        /// true khi chương trình được gọi với tham số "ActiveUser": khi đó chỉ chạy thủ tục kích hoạt
        /// người dùng (ClsCustom.StartActiveUser), không mở form của chương trình.
        /// </summary>
        public static bool RunCheckActiveUser()
        {
            return Environment.GetCommandLineArgs().Skip(1).Any(x => string.Equals(x, "ActiveUser", StringComparison.OrdinalIgnoreCase));
        }

        private static string fmabvbh = "";

        /// <summary>Mã bệnh viện (current.system, tents = 'mabvbh'); đọc lại khi còn rỗng.</summary>
        public static string mabvbh
        {
            get
            {
                if (fmabvbh.IsEmpty())
                {
                    var dt = PELBETOR.ClsPostgres.CmdOver.Current.GetDataTable("SELECT giatri FROM current.system WHERE UPPER(tents) = UPPER(@tents) LIMIT 1;",
                        new System.Collections.Hashtable { { "@tents", "mabvbh" } });
                    fmabvbh = dt.IsRowCountGreater0() ? dt.Rows[0][0].toVString() : "";
                }
                return fmabvbh;
            }
        }
    }

    public static class CommonVar
    {
        /// <summary>Phiên bản của exe đang chạy.</summary>
        public static string VersionExeRunning => ClsAppRun.versionExeRunning;

        /// <summary>Tệp JSON thông tin CSDL (HisObj.CheckInfoDbPg), cạnh chương trình.</summary>
        public static string PathInfoDbPg => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InfoDbPg.json");
    }
}
