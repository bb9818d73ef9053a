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
    }

    public static class CommonVar
    {
        /// <summary>Phiên bản của exe đang chạy.</summary>
        public static string VersionExeRunning => ClsAppRun.versionExeRunning;

        /// <summary>Tệp JSON thông tin CSDL (HisObj.CheckInfoDbPg), cạnh chương trình.</summary>
        public static string PathInfoDbPg => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InfoDbPg.json");
    }
}
