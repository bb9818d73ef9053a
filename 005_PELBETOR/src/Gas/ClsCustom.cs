// Stand-in for the start-up hooks of a hospital's installation (the active-user service is not rebuilt).
using System.Windows.Forms;

namespace PELBETOR.Common.Gas
{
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
