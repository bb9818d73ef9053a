using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using PELBETOR.Forms.Login;
using PELBETOR.Mitevik.Dental.Forms;
using PELBETOR.Model.Mitevik.Dental.Forms;
using DevExpress.XtraBars.Ribbon;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mitevik.Tests
{
    /// <summary>
    /// Test parallelization is off for the whole assembly, so these tests never run at the same
    /// time. Each test's forms live on the single UI thread that Ui.Run owns.
    /// </summary>
    public class MainTests
    {
        /// <summary>Starts the program's main window and signs in through its dialog.</summary>
        public static XFrmMain SignIn(string taikhoan = Db.TaiKhoan, string matkhau = Db.MatKhau)
        {
            // Resets the accounts before each sign-in, so every test starts from the same rights
            // and passwords.
            Db.Reset();
            // This step is queued before the main window is built. The login dialog runs its own
            // modal loop, and only a timer ticking inside that loop can fill it in.
            Ui.WhenDialog("XFrmLogin", f =>
            {
                Ui.Find<TextBox>(f, "txtTaiKhoan").Text = taikhoan;
                Ui.Find<TextBox>(f, "txtMatKhau").Text = matkhau;
                Ui.Click(f, "btnDangNhap");
            });
            var main = new XFrmMain(null);
            main.Show();
            // Lets the window finish loading, so the status bar already shows the account when the
            // method returns.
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
                // Resets directly rather than through SignIn, because this test drives
                // ClsLogin.ShowWithLogin without any main window.
                Db.Reset();
                var messages = new List<string>();
                Ui.WhenDialog("XFrmLogin", f =>
                {
                    Ui.Find<TextBox>(f, "txtTaiKhoan").Text = Db.TaiKhoan;
                    Ui.Find<TextBox>(f, "txtMatKhau").Text = "sai";
                    // Registered before the click, because the refusal box opens on it. Single()
                    // then checks that exactly one box was shown.
                    Ui.Answer(DialogResult.OK, messages);
                    Ui.Click(f, "btnDangNhap");
                    // Registered only after the refusal, so it meets the login dialog that stayed
                    // open. ShowWithLogin returns only once that dialog is cancelled.
                    Ui.WhenDialog("XFrmLogin", g => Ui.Click(g, "btnThoat"));
                });
                var login = ClsLogin.ShowWithLogin(null);
                Assert.False(login.LoginSuccess);
                Assert.Contains("không đúng", messages.Single());
            });
        }
    

        [Fact]
        public void Permissions_GrantedItems_AreTheOnlyOnesAStaffMemberSees()
        {
            Ui.Run(() =>
            {
                var admin = SignIn();
                var form = Ui.Ribbon<XFrmPhanQuyen>(admin, "cmdPhanQuyen");
                Ui.Find<ComboBox>(form, "cboTaiKhoan").SelectedItem = Db.NhanVien;
                var menu = Ui.Find<CheckedListBox>(form, "lstMenu");
                // Checks only the entry whose text holds "(cmdTiepNhanBenhNhan)" and unchecks
                // every other one, so the staff account ends with exactly one granted item.
                for (int i = 0; i < menu.Items.Count; i++) menu.SetItemChecked(i, menu.Items[i].ToString().Contains("(cmdTiepNhanBenhNhan)"));
                Ui.Answer(DialogResult.OK);
                Ui.Click(form, "btnLuu");
                // The administrator's window is disposed, so the assertions below read only the
                // ribbon of the staff member's window.
                admin.Dispose();

                var main = SignIn(Db.NhanVien);
                // ToDictionary throws if two ribbon items share a name, so item names must stay
                // unique.
                var items = Ui.Field<RibbonControl>(main, "ribMain").Items.Cast<BarItem>().ToDictionary(x => x.Name, x => x.Visibility);
                Assert.Equal(BarItemVisibility.Always, items["cmdTiepNhanBenhNhan"]);
                Assert.Equal(BarItemVisibility.Never, items["cmdDMTinh"]);
                // Sign-out was not granted above and must still show, so an account can always
                // leave.
                Assert.Equal(BarItemVisibility.Always, items["cmdDangXuat"]);
            });
        }
    

        [Fact]
        public void SignOut_ClosesTheOpenFormsAndSignsInAgain()
        {
            Ui.Run(() =>
            {
                var main = SignIn();
                var child = Ui.Ribbon<XFrmDMTinh>(main, "cmdDMTinh");
                // Answers the sign-out confirmation. It is registered before the click that raises
                // it.
                Ui.Answer(DialogResult.Yes);
                Ui.WhenDialog("XFrmLogin", f =>
                {
                    Ui.Find<TextBox>(f, "txtTaiKhoan").Text = Db.NhanVien;
                    Ui.Find<TextBox>(f, "txtMatKhau").Text = Db.MatKhau;
                    Ui.Click(f, "btnDangNhap");
                });
                // Goes through the item named cmdDangXuat16_2, so sign-out is also checked from
                // that item and not only from cmdDangXuat.
                Ui.Field<RibbonControl>(main, "ribMain").Items.Cast<BarItem>().First(x => x.Name == "cmdDangXuat16_2").PerformClick();
                Ui.Pump();
                // On failure, the message lists the open forms to show what stayed behind.
                Assert.True(child.IsDisposed || !child.Visible, child.Name + " " + child.Visible + " " + string.Join(",", Application.OpenForms.Cast<Form>().Select(x => x.Name)));
                Assert.Contains(Db.NhanVien, Ui.Field<BarStaticItem>(main, "ribStatusTaiKhoanLV").Caption);
            });
        }
    

        /// <summary>Each sign-in applies its own account's rights: the staff member after the administrator, then the administrator again.</summary>
        [Fact]
        public void SignIn_AfterSignOut_AppliesTheNewAccountsRights()
        {
            Ui.Run(() =>
            {
                var main = SignIn();
                var ribbon = Ui.Field<RibbonControl>(main, "ribMain");
                // The same item object is read after each sign-in, so rights must be reapplied on
                // the existing ribbon.
                var item = ribbon.Items.Cast<BarItem>().First(x => x.Name == "cmdDMTinh");
                // Staff first, then administrator: the second pass proves that an item hidden for
                // the staff member shows again.
                foreach (var taikhoan in new[] { Db.NhanVien, Db.TaiKhoan })
                {
                    // Each step fires once, so the answer and the login step are registered again
                    // on every pass.
                    Ui.Answer(DialogResult.Yes);
                    Ui.WhenDialog("XFrmLogin", f =>
                    {
                        Ui.Find<TextBox>(f, "txtTaiKhoan").Text = taikhoan;
                        Ui.Find<TextBox>(f, "txtMatKhau").Text = Db.MatKhau;
                        Ui.Click(f, "btnDangNhap");
                    });
                    ribbon.Items.Cast<BarItem>().First(x => x.Name == "cmdDangXuat").PerformClick();
                    Ui.Pump();
                    Assert.Equal(taikhoan == Db.NhanVien ? BarItemVisibility.Never : BarItemVisibility.Always, item.Visibility);
                }
            });
        }

        /// <summary>Sign-out, clicked on the ribbon's application menu, reaches the ribbon's ItemClick.</summary>
        [Fact]
        public void SignOut_FromTheApplicationMenu_SignsInAgain()
        {
            Ui.Run(() =>
            {
                var main = SignIn();
                Ui.Answer(DialogResult.Yes);
                Ui.WhenDialog("XFrmLogin", f =>
                {
                    Ui.Find<TextBox>(f, "txtTaiKhoan").Text = Db.NhanVien;
                    Ui.Find<TextBox>(f, "txtMatKhau").Text = Db.MatKhau;
                    Ui.Click(f, "btnDangNhap");
                });
                // The application menu is the first item of the ribbon's strip. Clicking its entry
                // takes the path through the ribbon's ItemClick.
                var app = (ToolStripMenuItem)Ui.Field<MenuStrip>(Ui.Field<RibbonControl>(main, "ribMain"), "strip").Items[0];
                app.DropDownItems.Cast<ToolStripItem>().First(x => x.Text == "Đăng xuất").PerformClick();
                Ui.Pump();
                Assert.Contains(Db.NhanVien, Ui.Field<BarStaticItem>(main, "ribStatusTaiKhoanLV").Caption);
            });
        }
    

        /// <summary>Every item of the ribbon's groups opens its window without an error.</summary>
        [Fact]
        public void Ribbon_EveryItemInAGroup_OpensItsWindow()
        {
            Ui.Run(() =>
            {
                var main = SignIn();
                // Seeds the data that some windows need before they can open.
                Db.SeedDangky(main);
                Db.SeedXetnghiem();
                // These items sign out, end the program or touch the database setup. StartsWith
                // also skips their variants, such as cmdDangXuat16_2.
                var skip = new[] { "cmdDangXuat", "cmdKetThuc", "cmdCauHinhDB", "cmdBackupDB" };
                var items = Ui.Field<RibbonControl>(main, "ribMain").Pages.Cast<RibbonPage>().SelectMany(x => x.Groups.Cast<RibbonPageGroup>())
                    .Where(x => x.Visible).SelectMany(x => x.ItemLinks.Select(l => l.Item)).Where(x => !skip.Any(s => x.Name.StartsWith(s))).ToList();
                // Guards against a ribbon read that found no items, which would let the loop pass
                // while testing nothing.
                Assert.True(items.Count > 25);
                foreach (var item in items)
                {
                    // Forms stay open between clicks, so each click is measured against the count
                    // taken just before it.
                    int open = Application.OpenForms.Count;
                    item.PerformClick();
                    Ui.Pump();
                    Assert.True(Application.OpenForms.Count > open, item.Name);
                }
            });
        }
    }
}
