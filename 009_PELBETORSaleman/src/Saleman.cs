using System;
using System.Windows.Forms;

using PELBETOR;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.XControl.Forms;
using PELBETOR.XForms;
using PELBETOR.XForms.Saleman;

namespace PELBETOR.Saleman
{
    static class Saleman
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Called before any form is created, so the defaults reach the main form.
            CommonSystem.SetDefaultWindowForms();

            RunSubMain();
        }

        private static void RunSubMain()
        {
            // Sign in (danhmuc.nhanvien) before the window opens; closing the input ends the program.
            var saleman = new PELBETOR.Adapter.Saleman(null);
            // The first time (no staff table yet) every Saleman table is made, in dependency order.
            if (saleman.IsRunCheckALlTypesAtLogin) saleman.CheckPgTable(saleman.DsTypes.ToArray());
            if (!DangNhap(saleman)) return;
            XFrmMain frmMain = new XFrmMain(saleman);
            // Appends the running program's version, then the version of the assembly defining
            // XFrmMain; the two can differ.
            frmMain.Text = frmMain.Text + string.Format(" [v.{0}]/[v.{1}]",
                CommonVar.VersionExeRunning, frmMain.GetType().Assembly.GetName().Version);
            Application.Run(frmMain);
        }

        /// <summary>Asks for the account, then the password, until they match; false when an input is closed.</summary>
        private static bool DangNhap(PELBETOR.Adapter.Saleman saleman)
        {
            while (true)
            {
                var taikhoan = Nhap("Tài khoản:", '\0');
                if (taikhoan.IsNull()) return false;
                var matkhau = Nhap("Mật khẩu:", '*');
                if (matkhau.IsNull()) return false;
                if (saleman.DangNhap(taikhoan, matkhau).IsNotNull()) return true;
                XMsgBox.Warn("Tài khoản hoặc mật khẩu không đúng.");
            }
        }

        private static string Nhap(string caption, char passwordChar)
        {
            var frm = new XFrmInputOneText { CaptionForm = "Đăng nhập", CaptionLayout = caption, PasswordChar = passwordChar };
            frm.ShowDialog();
            return frm.IsOK ? frm.ResultText : null;
        }
    }
}
