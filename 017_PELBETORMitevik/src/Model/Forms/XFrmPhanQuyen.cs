using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Mitevik.Dental.Class;
using PELBETOR.Model.Mitevik.Dental.OnForm;

namespace PELBETOR.Model.Mitevik.Dental.Forms
{
    /// <summary>Grants ribbon items to an account: the checked items are the ones PSQuyenMenu_AD leaves visible.</summary>
    public class XFrmPhanQuyen : Form
    {
        private readonly ComboBox cboTaiKhoan = new ComboBox { Name = "cboTaiKhoan", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckedListBox lstMenu = new CheckedListBox { Name = "lstMenu", Dock = DockStyle.Fill, CheckOnClick = true };

        public XFrmPhanQuyen(RibbonControl ribbon)
        {
            Name = "XFrmPhanQuyen";
            Text = "Phân quyền";
            Size = new Size(500, 600);
            ClsDBStruc.Check(typeof(dmnhanvien));
            // The combo lists account names only, so cboTaiKhoan.Text is the account whose grants
            // are shown and saved.
            cboTaiKhoan.DataSource = CmdPgSQL.GetDataTable("SELECT taikhoan FROM danhmuc.dmnhanvien ORDER BY taikhoan").Rows.Cast<DataRow>().Select(x => x[0].toVString()).ToList();
            // This is the same filter PhanQuyen uses, so every entry is an item it can hide or
            // show. Sign-out and exit items never appear, so they cannot be revoked.
            foreach (BarItem item in ribbon.Items)
                if (item is BarButtonItem && !PSQuyenMenu_AD.IsAlwaysOn(item.Name)) lstMenu.Items.Add(new MenuItem(item.Name, item.Caption));
            var btnLuu = new Button { Name = "btnLuu", Text = "Lưu", Dock = DockStyle.Bottom };
            // Fill is added first so it is docked last and takes the space left between the Top
            // combo and the Bottom button.
            Controls.Add(lstMenu);
            Controls.Add(cboTaiKhoan);
            Controls.Add(btnLuu);
            cboTaiKhoan.SelectedIndexChanged += (sender, e) => Hien();
            btnLuu.Click += (sender, e) =>
            {
                try { Luu(); }
                catch (Exception ex) { XMsgBox.Error("Lỗi thao tác - Lưu", ex, this); }
            };
            // Loads the grants of the account selected when the form opens. SelectedIndexChanged
            // covers only later changes.
            Load += (sender, e) => Hien();
        }

        private class MenuItem
        {
            public readonly string Name, Caption;
            public MenuItem(string name, string caption) { Name = name; Caption = caption; }
            /// <summary>
            /// The text the CheckedListBox shows for the entry, for example "Caption (cmdName)".
            /// </summary>
            public override string ToString() => Caption + " (" + Name + ")";
        }

        private void Hien()
        {
            var dsMenu = PSQuyenMenu_AD.DsMenu(cboTaiKhoan.Text);
            // An entry is checked only when its name is among the account's grants. Granted names
            // with no listed item are ignored.
            for (int i = 0; i < lstMenu.Items.Count; i++) lstMenu.SetItemChecked(i, dsMenu.Contains(((MenuItem)lstMenu.Items[i]).Name));
        }

        public void Luu()
        {
            string taikhoan = cboTaiKhoan.Text;
            // With no account selected, nothing is deleted or written.
            if (taikhoan.IsEmpty()) return;
            // Saving replaces the account's grants: all of its rows are deleted, then one row is
            // inserted per checked item.
            CmdPgSQL.ExecuteSQL("DELETE FROM danhmuc.quyenmenu WHERE taikhoan = @taikhoan", new Hashtable { { "@taikhoan", taikhoan } });
            foreach (MenuItem item in lstMenu.CheckedItems)
                CmdPgSQL.ExecuteSQL("INSERT INTO danhmuc.quyenmenu (taikhoan, menu) VALUES (@taikhoan, @menu)", new Hashtable { { "@taikhoan", taikhoan }, { "@menu", item.Name } });
            XMsgBox.Info("Đã lưu phân quyền.", this);
        }
    }

    /// <summary>The patients registered today, over the whole window or docked on the left.</summary>
    public class XFrmKhamBenh : Form
    {
        public enum v_Dock { full, left }

        public XFrmKhamBenh(Login login, v_Dock vDock)
        {
            Name = "XFrmKhamBenh";
            Text = vDock == v_Dock.full ? "Danh sách bệnh nhân" : "Khám bệnh";
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            Controls.Add(grid);
            if (vDock == v_Dock.left) { Dock = DockStyle.Left; Width = 400; }
            Load += (sender, e) =>
            {
                var ngay = CmdPgSQL.DATESYS;
                grid.DataSource = DentalCatalog.GetDmkhachhangs(ngay, ngay).Select(x => new { x.makh, x.hoten, x.ngaysinh, x.dienthoai, x.diachi }).ToList();
            };
        }
    }
}
