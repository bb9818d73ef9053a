using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Mitevik.Xetnghiem.Entities;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.XControl;

namespace PELBETOR.Mitevik.Xetnghiem.Forms
{
    /// <summary>
    /// Số liệu xét nghiệm: a voucher per day (ctxetnghiem) with the number of each test done
    /// (psxetnghiem). The list shows the vouchers of a date range; Thêm starts a voucher with one
    /// line per test of the catalogue.
    /// </summary>
    public class XFrmPsxetnghiem : Form
    {
        private readonly DateTimePicker tungay = new DateTimePicker { Name = "tungay", Format = DateTimePickerFormat.Short, Location = new Point(10, 8), Width = 110 };
        private readonly DateTimePicker denngay = new DateTimePicker { Name = "denngay", Format = DateTimePickerFormat.Short, Location = new Point(130, 8), Width = 110 };
        private readonly Button btnXemDS = new Button { Name = "btnXemDS", Text = "Xem", Location = new Point(250, 7) };
        private readonly DataGridView gridCT = new DataGridView { Name = "gridCT", Dock = DockStyle.Left, Width = 330, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private readonly TextBox soct = new TextBox { Name = "soct", ReadOnly = true, Location = new Point(80, 8), Width = 120 };
        private readonly DateTimePicker ngayxn = new DateTimePicker { Name = "ngayxn", Format = DateTimePickerFormat.Short, Location = new Point(280, 8), Width = 110 };
        private readonly TextBox ghichu = new TextBox { Name = "ghichu", Location = new Point(80, 36), Width = 310 };
        private readonly DataGridView gridPS = new DataGridView { Name = "gridPS", Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoGenerateColumns = false };
        public readonly XButton xButton = new XButton { Name = "xButton", Dock = DockStyle.Fill };
        private ctxetnghiem current;

        public XFrmPsxetnghiem(Login login)
        {
            Name = "XFrmPsxetnghiem";
            Text = "Số liệu xét nghiệm";
            Size = new Size(1000, 600);
            var pnlTop = new Panel { Dock = DockStyle.Top, Height = 38 };
            pnlTop.Controls.AddRange(new Control[] { tungay, denngay, btnXemDS });
            var pnlHeader = new Panel { Dock = DockStyle.Top, Height = 66 };
            pnlHeader.Controls.AddRange(new Control[] { new Label { Text = "Số CT", Location = new Point(10, 11), AutoSize = true }, soct,
                new Label { Text = "Ngày", Location = new Point(220, 11), AutoSize = true }, ngayxn,
                new Label { Text = "Ghi chú", Location = new Point(10, 39), AutoSize = true }, ghichu });
            gridPS.Columns.Add(new DataGridViewTextBoxColumn { Name = "maxn", DataPropertyName = "maxn", HeaderText = "Mã XN", ReadOnly = true });
            gridPS.Columns.Add(new DataGridViewTextBoxColumn { Name = "tenxn", HeaderText = "Tên xét nghiệm", ReadOnly = true, Width = 300 });
            gridPS.Columns.Add(new DataGridViewTextBoxColumn { Name = "soluong", DataPropertyName = "soluong", HeaderText = "Số lượng" });
            var pnlRight = new Panel { Dock = DockStyle.Fill };
            pnlRight.Controls.Add(gridPS);
            pnlRight.Controls.Add(pnlHeader);
            var pnlDown = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            pnlDown.Controls.Add(xButton);
            Controls.Add(pnlRight);
            Controls.Add(gridCT);
            Controls.Add(pnlTop);
            Controls.Add(pnlDown);
            xButton.xBtnChonVisible = xButton.xBtnLapVisible = xButton.xBtnXemVisible = xButton.xBtnInVisible = false;
            xButton.xBTnInBTCVisible = xButton.xBtnInChiTietVisible = xButton.xBtnExcelVisible = xButton.xBtnWordVisible = false;
            xButton.xBtnThemText = "Thêm";
            xButton.xBtnSuaText = "Chỉnh";
            xButton.xBtnXoaText = "Xóa";
            xButton.xBtnThoatText = "Đóng";
            InitializeEvents();
        }

        private void InitializeEvents()
        {
            Load += (sender, e) =>
            {
                LabDataAccess.CheckPsxetnghiem();
                // The list opens on a single day, taken from DATESYS.
                tungay.Value = denngay.Value = CmdPgSQL.DATESYS.Date;
                SetState(BtnStateEnum.Xem);
                LoadList();
            };
            btnXemDS.Click += (sender, e) => Run(() => LoadList());
            gridCT.SelectionChanged += (sender, e) =>
            {
                // This only runs in Xem. While editing, a selection change would replace current
                // and lose the counts typed.
                if (xButton.XButtonState == BtnStateEnum.Xem) Run(() => Show(gridCT.CurrentRow?.DataBoundItem as ctxetnghiem));
            };
            gridPS.CellFormatting += (sender, e) =>
            {
                // tenxn has no DataPropertyName. It is looked up from maxn each time the cell is
                // formatted.
                if (gridPS.Columns[e.ColumnIndex].Name == "tenxn" && gridPS.Rows[e.RowIndex].DataBoundItem is psxetnghiem ps)
                    e.Value = LabDataAccess.TestCatalog.GetDiengiai(ps.maxn);
            };
            xButton.xAllButton_EvtClick += (sender, e) => Run(() =>
            {
                switch (sender.xBtnClicked)
                {
                    case v_xBtnClicked.btnThem:
                        // soct is generated from the date at the moment Thêm is pressed. Changing
                        // ngayxn afterwards does not renumber it.
                        var ngay = CmdPgSQL.DATESYS;
                        Show(new ctxetnghiem
                        {
                            ngayxn = ngay,
                            soct = LabDataAccess.GerateSoctxetnghiem(ngay),
                            Psxetnghiems = LabDataAccess.TestCatalog.GetDanhmucs().OrderBy(x => x.sort).Select(x => x.CreatePsxetnghiem()).ToList()
                        });
                        SetState(BtnStateEnum.Sua);
                        break;
                    case v_xBtnClicked.btnSua:
                        // Chỉnh with no voucher, or an unsaved one, puts the button bar back to
                        // Xem and enables no editing.
                        if (current == null || current.Oid <= 0) { xButton.XButtonState = BtnStateEnum.Xem; return; }
                        // Tests without a line yet can be counted too; they are inserted on save.
                        var them = LabDataAccess.TestCatalog.GetDanhmucs().Where(x => !current.Psxetnghiems.Any(y => y.maxn == x.maxn)).Select(x => x.CreatePsxetnghiem()).ToList();
                        current.Psxetnghiems.AddRange(them);
                        Show(current);
                        SetState(BtnStateEnum.Sua);
                        break;
                    case v_xBtnClicked.btnLuu:
                        // This commits the cell still being typed, so its count is in the
                        // psxetnghiem before saving.
                        gridPS.EndEdit();
                        current.ngayxn = ngayxn.Value;
                        current.ghichu = ghichu.Text;
                        LabDataAccess.SavePsxetnghiem(current);
                        SetState(BtnStateEnum.Xem);
                        // The list is reloaded and the saved voucher is selected again by its Oid.
                        LoadList(current.Oid);
                        break;
                    case v_xBtnClicked.btnBoqua:
                        SetState(BtnStateEnum.Xem);
                        // The reload replaces the voucher objects. Lines added by Chỉnh and values
                        // typed since are discarded.
                        LoadList(current?.Oid ?? 0);
                        break;
                    case v_xBtnClicked.btnXoa:
                        if (current != null && current.Oid > 0 && XMsgBox.Ques("Chắc chắn xóa chứng từ đang chọn.?", this))
                        {
                            LabDataAccess.DeletePsxetnghiem(current);
                            LoadList();
                        }
                        break;
                    case v_xBtnClicked.btnThoat:
                        Close();
                        break;
                }
            });
        }

        /// <summary>
        /// Every handler goes through here, so a failure shows a message box instead of escaping
        /// the event.
        /// </summary>
        private void Run(Action action)
        {
            try { action(); }
            catch (Exception ex) { XMsgBox.Error("Lỗi thao tác - {0}".toVFormat(Text), ex, this); }
        }

        private void SetState(BtnStateEnum state)
        {
            xButton.XButtonState = state;
            bool edit = state == BtnStateEnum.Sua;
            ngayxn.Enabled = edit;
            ghichu.ReadOnly = !edit;
            gridPS.ReadOnly = !edit;
            // These are restated after the grid flag so that only soluong stays editable.
            gridPS.Columns["maxn"].ReadOnly = gridPS.Columns["tenxn"].ReadOnly = true;
            gridCT.Enabled = btnXemDS.Enabled = !edit;
        }

        public void LoadList(long oid = 0)
        {
            var list = LabDataAccess.LoadCtxetnghiems(tungay.Value.Date, denngay.Value.Date);
            gridCT.DataSource = list;
            // Only columns the grid generated exist, hence the Contains check.
            foreach (var col in new[] { "Oid", "Psxetnghiems" }) if (gridCT.Columns.Contains(col)) gridCT.Columns[col].Visible = false;
            // With oid 0 no stored voucher matches, so the grid's own current row is kept.
            var row = gridCT.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => ((ctxetnghiem)x.DataBoundItem).Oid == oid);
            // CurrentCell must be a visible cell, so the first visible one of the found row is
            // used.
            if (row != null) gridCT.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(x => x.Visible);
            Show(gridCT.CurrentRow?.DataBoundItem as ctxetnghiem);
        }

        private void Show(ctxetnghiem chungtu)
        {
            current = chungtu;
            // A null list means the lines are not loaded yet. They are fetched once by soct. A new
            // voucher comes with its lines and is never fetched.
            if (current != null && current.Psxetnghiems == null) current.Psxetnghiems = LabDataAccess.LoadPsxetnghiemsBySoct(current.soct);
            soct.Text = current?.soct;
            ngayxn.Value = current?.ngayxn ?? DateTime.Today;
            ghichu.Text = current?.ghichu;
            // Clearing first forces the grid to rebind even when the same list is assigned again
            // after AddRange.
            gridPS.DataSource = null;
            gridPS.DataSource = current?.Psxetnghiems ?? new List<psxetnghiem>();
        }
    }
}
