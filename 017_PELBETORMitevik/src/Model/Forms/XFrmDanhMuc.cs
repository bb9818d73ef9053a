using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Model.Mitevik.Dental.OnForm;

namespace PELBETOR.Model.Mitevik.Dental.Forms
{
    /// <summary>
    /// The list form of a simple catalogue: the rows of the entity's table in an editable grid;
    /// Lưu writes the added, changed and removed rows, by oid.
    /// </summary>
    public class XFrmDanhMuc : Form
    {
        protected readonly DataGridView grid = new DataGridView { Name = "grid", Dock = DockStyle.Fill, AllowUserToAddRows = true, AllowUserToDeleteRows = true };
        protected readonly Login login;
        private readonly string table;
        private DataTable dtData;
        /// <summary>One source for the grid's life: Mono's grid shows every row again only when the source stays and its list changes.</summary>
        private readonly BindingSource bsData = new BindingSource();

        public XFrmDanhMuc(string caption, object objDanhMuc, Login login)
        {
            this.login = login;
            Name = GetType().Name;
            Text = caption;
            Size = new Size(800, 500);
            table = objDanhMuc.OfTable();
            new PgCheckType(CmdOver.Current, objDanhMuc.GetType()).CheckPgTable();
            CmdOver.Current.check(objDanhMuc.GetType());
            var pnlDown = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var btnThoat = new Button { Name = "btnThoat", Text = "Đóng" };
            var btnXoa = new Button { Name = "btnXoa", Text = "Xóa" };
            var btnLuu = new Button { Name = "btnLuu", Text = "Lưu" };
            pnlDown.Controls.AddRange(new Control[] { btnThoat, btnXoa, btnLuu });
            Controls.Add(grid);
            Controls.Add(pnlDown);
            btnLuu.Click += (sender, e) => Run(Luu);
            btnXoa.Click += (sender, e) => Run(() =>
            {
                if (grid.CurrentRow != null && !grid.CurrentRow.IsNewRow && XMsgBox.Ques("Chắc chắn xóa dữ liệu đang chọn.?", this))
                    ((DataRowView)grid.CurrentRow.DataBoundItem).Delete(); // Rows.Remove leaves the row in the table under Mono
            });
            btnThoat.Click += (sender, e) => Close();
            Load += (sender, e) => Run(LoadData);
        }

        private void Run(Action action)
        {
            try { action(); }
            catch (Exception ex) { XMsgBox.Error("Lỗi thao tác - {0}".toVFormat(Text), ex, this); }
        }

        public void LoadData()
        {
            dtData = CmdOver.Current.GetDataTable("SELECT * FROM " + table + " ORDER BY oid");
            dtData.AcceptChanges();
            bsData.DataSource = dtData;
            grid.DataSource = bsData;
            if (grid.Columns.Contains("oid")) grid.Columns["oid"].Visible = false;
        }

        /// <summary>Inserts the new rows, updates the changed ones and deletes the removed ones.</summary>
        public void Luu()
        {
            grid.EndEdit();
            // The row being typed into the grid's new row goes into the table too.
            bsData.EndEdit();
            var cols = dtData.Columns.Cast<DataColumn>().Where(x => x.ColumnName != "oid").ToList();
            foreach (DataRow row in dtData.Rows)
            {
                // The grid's new row left empty is no row of the table.
                if (row.RowState == DataRowState.Added && cols.All(x => row.IsNull(x))) continue;
                var prms = new Hashtable();
                cols.ForEach(x => prms.Add("@" + x.ColumnName, row.RowState == DataRowState.Deleted ? null : row[x]));
                switch (row.RowState)
                {
                    case DataRowState.Added:
                        CmdOver.Current.ExecuteSQL("INSERT INTO " + table + " (" + string.Join(",", cols.Select(x => x.ColumnName)) + ") VALUES ("
                            + string.Join(",", cols.Select(x => "@" + x.ColumnName)) + ")", prms);
                        break;
                    case DataRowState.Modified:
                        prms.Add("@oid", row["oid"]);
                        CmdOver.Current.ExecuteSQL("UPDATE " + table + " SET " + string.Join(",", cols.Select(x => x.ColumnName + "=@" + x.ColumnName)) + " WHERE oid=@oid", prms);
                        break;
                    case DataRowState.Deleted:
                        CmdOver.Current.ExecuteSQL("DELETE FROM " + table + " WHERE oid=@oid", new Hashtable { { "@oid", row["oid", DataRowVersion.Original] } });
                        break;
                }
            }
            LoadData();
        }
    }

    /// <summary>The list form of a catalogue kept per staff member in a set order.</summary>
    public class XFrmDMTheoNVSTT : XFrmDanhMuc
    {
        public XFrmDMTheoNVSTT(string caption, object objDanhMuc, Login login) : base(caption, objDanhMuc, login) { }
    }

    public class XFrmDMThuoc : XFrmDanhMuc
    {
        public XFrmDMThuoc(Login login) : base("Danh mục thuốc", new DMThuoc(), login) { }
    }

    /// <summary>The ribbon opens it with no argument (ClsShowForm.Show(type, parent, null)).</summary>
    public class XFrmThamSoHT : XFrmDanhMuc
    {
        public XFrmThamSoHT() : base("Tham số hệ thống", new system(), null) { }
    }

    /// <summary>The staff accounts; a password typed in the grid is kept as its MD5.</summary>
    public class XFrmDMNhanVien : XFrmDanhMuc
    {
        public XFrmDMNhanVien(Login login) : base("Danh mục nhân viên", new dmnhanvien(), login)
        {
            grid.CellParsing += (sender, e) =>
            {
                if (grid.Columns[e.ColumnIndex].Name == "matkhau")
                {
                    e.Value = PELBETOR.Forms.Login.ClsLogin.MaHoa(e.Value.toVString());
                    e.ParsingApplied = true;
                }
            };
        }
    }
}
