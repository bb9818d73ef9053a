using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using PELBETOR.Forms.Login;
using PELBETOR.Mitevik.Dental.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mitevik.Tests
{
    public class MainTests
    {
        /// <summary>Starts the program's main window and signs in through its dialog.</summary>
        public static XFrmMain SignIn(string taikhoan = Db.TaiKhoan, string matkhau = Db.MatKhau)
        {
            Db.Reset();
            Ui.WhenDialog("XFrmLogin", f =>
            {
                Ui.Find<TextBox>(f, "txtTaiKhoan").Text = taikhoan;
                Ui.Find<TextBox>(f, "txtMatKhau").Text = matkhau;
                Ui.Click(f, "btnDangNhap");
            });
            var main = new XFrmMain(null);
            main.Show();
            Ui.Pump();
            return main;
        }

        [Fact]
        public void SignIn_WithAStaffAccount_ShowsItOnTheStatusBar()
        {
            Ui.Run(() =>
            {
                var main = SignIn();
                var status = Ui.Field<BarStaticItem>(main, "ribStatusTaiKhoanLV");
                Assert.Contains(Db.TaiKhoan, status.Caption);
                Assert.Contains("Người thử", status.Caption);
            });
        }

        [Fact]
        public void SignIn_WrongPassword_IsRefusedUntilCancelled()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                var messages = new List<string>();
                Ui.WhenDialog("XFrmLogin", f =>
                {
                    Ui.Find<TextBox>(f, "txtTaiKhoan").Text = Db.TaiKhoan;
                    Ui.Find<TextBox>(f, "txtMatKhau").Text = "sai";
                    Ui.Answer(DialogResult.OK, messages);
                    Ui.Click(f, "btnDangNhap");
                    Ui.WhenDialog("XFrmLogin", g => Ui.Click(g, "btnThoat"));
                });
                var login = ClsLogin.ShowWithLogin(null);
                Assert.False(login.LoginSuccess);
                Assert.Contains("không đúng", messages.Single());
            });
        }
    }
}
