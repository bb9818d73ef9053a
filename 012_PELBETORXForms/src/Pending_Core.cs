// for core: what 007 (PELBETOR.HosQuality) calls in PELBETOR.Common.Gas and 005_PELBETOR (PELBETOR.dll)
// does not hold yet: two members of CommonSystem (written here as extension members of that class, so
// that the callers stay as they are) and the class ClsCustom. The lead moves the two members into
// CommonSystem and ClsCustom beside it, and deletes this file.
using System;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.ClsPostgres;

namespace PELBETOR.Common.Gas
{
    public static class Pending_CommonSystem
    {
        extension(CommonSystem)
        {
            /// <summary>Mã bệnh viện: giatri của tham số hệ thống 'mabvbh' (current.system); rỗng khi chưa có.</summary>
            public static string mabvbh
            {
                get
                {
                    try { return CmdPgSQL.GetString("SELECT giatri FROM current.system WHERE UPPER(tents)='MABVBH' LIMIT 1;") ?? ""; }
                    catch { return ""; }
                }
            }

            /// <summary>
            /// true khi chương trình được gọi với tham số "ActiveUser": khi đó chỉ chạy thủ tục kích hoạt
            /// người dùng (ClsCustom.StartActiveUser), không mở form của chương trình.
            /// </summary>
            public static bool RunCheckActiveUser()
            {
                return Environment.GetCommandLineArgs().Skip(1).Any(x => string.Equals(x, "ActiveUser", StringComparison.OrdinalIgnoreCase));
            }
        }
    }

    /// <summary>
    /// Stand-in for the start-up hooks of a hospital's installation (the active-user service is not
    /// rebuilt here): StartActiveUser always refuses, StartCustom leaves the form as the program made it.
    /// </summary>
    public static class ClsCustom
    {
        public static void StartActiveUser(string mabvbh)
        {
            XMsgBox.Warn("Không kích hoạt được người dùng cho mã bệnh viện [{0}].".toVFormat(mabvbh));
        }

        public static void StartCustom(string mabvbh, bool isCheckActive, Form frm, int minutes, bool isShowVersion)
        {
        }
    }
}
