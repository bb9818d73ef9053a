using DevExpress.XtraEditors;
using PELBETOR.AppStore.Core;
using PELBETOR.AppStore.Server.XForms;
using PELBETOR.ClsPostgres;
using PELBETOR.CtrlDev;
using PELBETOR.CtrlDev.UserControls;
using PELBETOR.Model.OnDrive.Adapter;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Xunit;

namespace PayAdmin.Tests
{
    [Collection("forms")]
    public class AppStoreTests
    {
        /// <summary>The drive stand-in on the address of PELBETOR.AppStore.config, started once for the process.</summary>
        static readonly Lazy<string> Drive = new Lazy<string>(() =>
        {
            string drive = Path.Combine(Path.GetTempPath(), "pelbetor-appstore-" + Guid.NewGuid().ToString("N"));
            new Thread(() => AppStoreDrive.Run(drive, "http://localhost:8732/")) { IsBackground = true }.Start();
            Thread.Sleep(300);
            return drive;
        });

        [Fact]
        public void Upload_Folder_SendsEachFileWithItsAttachmentAndDescription()
        {
            string root = Path.Combine(Path.GetTempPath(), "pelbetor-appstore-" + Guid.NewGuid().ToString("N"));
            string drive = Drive.Value, src = Path.Combine(root, "src");
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "App.dll"), "app");
            File.WriteAllText(Path.Combine(src, "sub", "note.txt"), "note");
            File.WriteAllText(Path.Combine(src, "Service.exe"), "old"); // the attachment replaces it
            string attach = Path.Combine(root, "Service.exe");
            File.WriteAllText(attach, "service");

            var old = new ModelDes { Id = "1", Module = "Kho ứng dụng 1", MaBVBH = "00000", NoiDung = "v1", DATE_UPDATE = "2026-01-02 03:04:05" };
            using (var frm = new XFrmUpload("Kho ứng dụng 1", old, true))
            {
                frm.Show();
                Dialogs.Field<MemoEdit>(frm, "memotxtNoiDung").EditValue = "v2";
                Dialogs.Field<CtrlChooseFile>(frm, "btnChonFile").EditValue = src;
                Dialogs.Field<CtrlChooseFile>(frm, "ctrlChooseFileDinhKem").EditValue = attach;
                Dialogs.Field<SimpleButton>(frm, "btnAdd").PerformClick();
                Assert.Equal(attach, Dialogs.Field<MemoEdit>(frm, "memoFileDinhKem").EditValue);
                string said = Dialogs.Answer(() => Dialogs.Field<SimpleButton>(frm, "btnDongY").PerformClick());
                Assert.Contains("Upload thành công", said);
            }

            var entry = Assert.Single(Directory.GetDirectories(Path.Combine(drive, "1")), x => File.Exists(Path.Combine(x, "App.dll")));
            Assert.Equal("app", File.ReadAllText(Path.Combine(entry, "App.dll")));
            Assert.Equal("note", File.ReadAllText(Path.Combine(entry, "sub", "note.txt")));
            Assert.Equal("service", File.ReadAllText(Path.Combine(entry, "Service.exe")));
            var des = File.ReadAllText(entry + ".xml").toSerializeModelOf();
            Assert.Equal(("v2", "Kho ứng dụng 1", "2026-01-02 03:04:05"), (des.NoiDung, des.Module, des.DATE_UPDATE));
        }

        [Fact]
        public void Edit_WithoutNewUpload_RewritesOnlyTheDescription()
        {
            string drive = Drive.Value;
            var old = new ModelDes { Id = "20260101000000000", Module = "Kho ứng dụng 1", MaBVBH = "00000", NoiDung = "v1", DATE_UPDATE = "2026-01-01 00:00:00" };
            using (var frm = new XFrmUpload("Kho ứng dụng 1", old, false))
            {
                frm.Show();
                Dialogs.Field<MemoEdit>(frm, "memotxtNoiDung").EditValue = "v1, sửa";
                Assert.Contains("Cập nhật thành công", Dialogs.Answer(() => Dialogs.Field<SimpleButton>(frm, "btnDongY").PerformClick()));
            }
            Assert.False(Directory.Exists(Path.Combine(drive, "1", old.Id)));
            var des = File.ReadAllText(Path.Combine(drive, "1", old.Id + ".xml")).toSerializeModelOf();
            Assert.Equal(("v1, sửa", "2026-01-01 00:00:00"), (des.NoiDung, des.DATE_UPDATE));
        }
    }

    [Collection("forms")]
    public class DriveStoreTests
    {
        /// <summary>Clicks a header button of the tab (the stand-in puts them beside the tab, in its parent).</summary>
        static void Header(Control tab, string caption) => tab.Parent.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().First(b => b.Text == caption).PerformClick();

        [Fact(Skip = "needs core's InitGridControl to add visible columns (015 Pending_Core.cs); passes with it")]
        public void Servers_StructureUpdateAndRefresh_RoundTripTheStoreInfo()
        {
            ADriveStore.lstDriveStore.RemoveAll(x => x.Name != "appstore0063_18");
            var server = Assert.Single(ADriveStore.lstDriveStore);
            new CmdPgSQLOver(server.Connection).createForceDatabase();
            using (var frm = new XFrmDriveStore())
            {
                frm.Show();
                var tab = Dialogs.Field<DevExpress.XtraTab.XtraTabControl>(frm, "xTab");
                var menu = Dialogs.Field<ClsPopupMenu>(frm, "objMenuOption");
                Dialogs.Answer(() => menu.popupMenu.ItemLinks[0].Item.PerformClick());
                server.v_AppStore = "1";
                server.json = "{\"drive\":\"kho1\"}";
                Assert.Contains("Chắc chắn cập nhật thông tin", Dialogs.Answer(() => Header(tab, "Cập nhật")));
                server.v_AppStore = server.json = "";
                Dialogs.Answer(() => Header(tab, "Làm mới"));
            }
            Assert.Equal(("1", "{\"drive\":\"kho1\"}"), (server.v_AppStore, server.json));
        }
    }

    static class Xml
    {
        public static ModelDes toSerializeModelOf(this string xml) => PELBETOR.Common.ClsExtensionMethods.toSerializeModel<ModelDes>(xml);
    }
}
