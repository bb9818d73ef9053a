using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Forms.SelectItem;
using PELBETOR.Mitevik.Xetnghiem.Entities;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.XControl;

namespace PELBETOR.Mitevik.Xetnghiem.Forms
{
    /// <summary>
    /// Nhập kho / xuất kho: a voucher (cthanghoa) with its lines (pshanghoa). A receipt picks
    /// items from the catalogue and takes lot, expiry, price and quantity; an issue picks lots in
    /// stock and takes the quantity. The stock itself follows the lines in the database.
    /// </summary>
    public class XFrmPshanghoa : Form
    {
        private readonly v_HanghoaLoaiXN v_HanghoaLoaiXN;
        private readonly DateTimePicker tungay = new DateTimePicker { Name = "tungay", Format = DateTimePickerFormat.Short, Location = new Point(10, 8), Width = 110 };
        private readonly DateTimePicker denngay = new DateTimePicker { Name = "denngay", Format = DateTimePickerFormat.Short, Location = new Point(130, 8), Width = 110 };
        private readonly Button btnXemDS = new Button { Name = "btnXemDS", Text = "Xem", Location = new Point(250, 7) };
        private readonly DataGridView gridCT = new DataGridView { Name = "gridCT", Dock = DockStyle.Left, Width = 330, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private readonly TextBox soct = new TextBox { Name = "soct", ReadOnly = true, Location = new Point(80, 8), Width = 120 };
        private readonly DateTimePicker ngayxn = new DateTimePicker { Name = "ngayxn", Format = DateTimePickerFormat.Short, Location = new Point(280, 8), Width = 110 };
        private readonly TextBox ghichu = new TextBox { Name = "ghichu", Location = new Point(80, 36), Width = 310 };
        private readonly Button btnChonHH = new Button { Name = "btnChonHH", Text = "Chọn hàng", Location = new Point(400, 34), Width = 90 };
        private readonly Button btnXoaDong = new Button { Name = "btnXoaDong", Text = "Xóa dòng", Location = new Point(495, 34), Width = 90 };
        private readonly DataGridView gridPS = new DataGridView { Name = "gridPS", Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoGenerateColumns = false };
        public readonly XButton xButton = new XButton { Name = "xButton", Dock = DockStyle.Fill };
        private cthanghoa current;

        public XFrmPshanghoa(Login login, v_HanghoaLoaiXN v_HanghoaLoaiXN)
        {
            this.v_HanghoaLoaiXN = v_HanghoaLoaiXN;
            Name = "XFrmPshanghoa";
            Text = v_HanghoaLoaiXN == v_HanghoaLoaiXN.Import ? "Nhập kho hàng hóa" : "Xuất kho hàng hóa";
            Size = new Size(1100, 600);
            var pnlTop = new Panel { Dock = DockStyle.Top, Height = 38 };
            pnlTop.Controls.AddRange(new Control[] { tungay, denngay, btnXemDS });
            var pnlHeader = new Panel { Dock = DockStyle.Top, Height = 66 };
            pnlHeader.Controls.AddRange(new Control[] { new Label { Text = "Số CT", Location = new Point(10, 11), AutoSize = true }, soct,
                new Label { Text = "Ngày", Location = new Point(220, 11), AutoSize = true }, ngayxn,
                new Label { Text = "Ghi chú", Location = new Point(10, 39), AutoSize = true }, ghichu, btnChonHH, btnXoaDong });
            bool nhap = v_HanghoaLoaiXN == v_HanghoaLoaiXN.Import;
            gridPS.Columns.Add(new DataGridViewTextBoxColumn { Name = "mahh", DataPropertyName = "mahh", HeaderText = "Mã số", ReadOnly = true });
            // tenhh and diengiai_donvitinh have no DataPropertyName. Their text comes from
            // CellFormatting.
            gridPS.Columns.Add(new DataGridViewTextBoxColumn { Name = "tenhh", HeaderText = "Tên hàng hóa", ReadOnly = true, Width = 220 });
            gridPS.Columns.Add(new DataGridViewTextBoxColumn { Name = "diengiai_donvitinh", HeaderText = "ĐVT", ReadOnly = true });
            gridPS.Columns.Add(new DataGridViewTextBoxColumn { Name = "solo", DataPropertyName = "solo", HeaderText = "Số lô", ReadOnly = !nhap });
            gridPS.Columns.Add(new DataGridViewTextBoxColumn { Name = "handung", DataPropertyName = "handung", HeaderText = "Hạn dùng", ReadOnly = !nhap });
            gridPS.Columns.Add(new DataGridViewTextBoxColumn { Name = "dongia", DataPropertyName = "dongia", HeaderText = "Đơn giá", ReadOnly = !nhap });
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
                LabDataAccess.CheckPshanghoa();
                // The list opens on a single day, taken from DATESYS.
                tungay.Value = denngay.Value = CmdPgSQL.DATESYS.Date;
                SetState(BtnStateEnum.Xem);
                LoadList();
            };
            btnXemDS.Click += (sender, e) => Run(() => LoadList());
            gridCT.SelectionChanged += (sender, e) =>
            {
                // This only runs in Xem. While editing, a selection change would replace current
                // and lose the unsaved lines.
                if (xButton.XButtonState == BtnStateEnum.Xem) Run(() => Show(gridCT.CurrentRow?.DataBoundItem as cthanghoa));
            };
            // Once the pick dialog has closed, Mono's DataGridView no longer takes the focus on a click, and the quantity typed goes elsewhere.
            gridPS.MouseDown += (sender, e) => { if (!gridPS.ContainsFocus) gridPS.Focus(); };
            gridPS.CellFormatting += (sender, e) =>
            {
                // Rows not bound to a pshanghoa are left as they are.
                if (!(gridPS.Rows[e.RowIndex].DataBoundItem is pshanghoa ps)) return;
                switch (gridPS.Columns[e.ColumnIndex].Name)
                {
                    case "tenhh": e.Value = LabDataAccess.Dmhanghoa.GetDiengiai(ps.mahh); break;
                    case "diengiai_donvitinh": e.Value = Call.GetDiengiai_donvitinh(ps.mahh); break;
                }
            };
            btnChonHH.Click += (sender, e) => Run(ChonHanghoa);
            btnXoaDong.Click += (sender, e) => Run(() =>
            {
                if (!(gridPS.CurrentRow?.DataBoundItem is pshanghoa ps)) return;
                // A line with Oid > 0 is already stored, so it is kept in PshanghoasMarkDeleted
                // for the save to remove. A line added in this session (Oid 0) is only dropped
                // from the list.
                if (ps.Oid > 0) current.PshanghoasMarkDeleted.Add(ps);
                current.Pshanghoas.Remove(ps);
                ShowLines();
            });
            xButton.xAllButton_EvtClick += (sender, e) => Run(() =>
            {
                switch (sender.xBtnClicked)
                {
                    case v_xBtnClicked.btnThem:
                        var ngay = CmdPgSQL.DATESYS;
                        // soct is generated from the type and the date at the moment Thêm is
                        // pressed. Changing ngayxn afterwards does not renumber it.
                        Show(new cthanghoa { ngayxn = ngay, soct = LabDataAccess.GerateSoctHanghoa(v_HanghoaLoaiXN, ngay), v_HanghoaLoaiXN = v_HanghoaLoaiXN, Pshanghoas = new List<pshanghoa>() });
                        SetState(BtnStateEnum.Sua);
                        break;
                    case v_xBtnClicked.btnSua:
                        // Chỉnh with no voucher, or an unsaved one, puts the button bar back to
                        // Xem and enables no editing.
                        if (current == null || current.Oid <= 0) { xButton.XButtonState = BtnStateEnum.Xem; return; }
                        SetState(BtnStateEnum.Sua);
                        break;
                    case v_xBtnClicked.btnLuu:
                        // This commits the cell still being typed, so its value is in the
                        // pshanghoa before saving.
                        gridPS.EndEdit();
                        current.ngayxn = ngayxn.Value;
                        current.ghichu = ghichu.Text;
                        LabDataAccess.SavePshanghoa(current);
                        SetState(BtnStateEnum.Xem);
                        // The list is reloaded and the saved voucher is selected again by its Oid.
                        LoadList(current.Oid);
                        break;
                    case v_xBtnClicked.btnBoqua:
                        SetState(BtnStateEnum.Xem);
                        // The list and lines are reloaded from the database, which discards the
                        // in-memory edits. 0 is used when nothing was current.
                        LoadList(current?.Oid ?? 0);
                        break;
                    case v_xBtnClicked.btnXoa:
                        if (current != null && current.Oid > 0 && XMsgBox.Ques("Chắc chắn xóa chứng từ đang chọn.?", this))
                        {
                            LabDataAccess.DeletePshanghoa(current);
                            LoadList();
                        }
                        break;
                    case v_xBtnClicked.btnThoat:
                        Close();
                        break;
                }
            });
        }

        private void Run(Action action)
        {
            // Every handler goes through here, so a failure shows a message box instead of
            // escaping the event.
            try { action(); }
            catch (Npgsql.PostgresException ex) when (ex.ConstraintName == "tonkhohanghoa_tonkho_LonHon0_chk")
            {
                XMsgBox.Warn("Số lượng xuất vượt quá tồn kho.", this);
            }
            catch (Exception ex) { XMsgBox.Error("Lỗi thao tác - {0}".toVFormat(Text), ex, this); }
        }

        /// <summary>A receipt takes an item of the catalogue; an issue takes a lot in stock.</summary>
        private void ChonHanghoa()
        {
            var dicDonvitinh = LabDataAccess.Dmdonvitinh.DicDanhmucs;
            // ToDictionary throws if the catalogue holds the same mahh twice.
            var dicHanghoa = LabDataAccess.Dmhanghoa.GetDanhmucs().ToDictionary(x => x.mahh, x => x);
            // A receipt offers every catalogue item. An issue offers only the entries returned by
            // LoadTonkhohanghoas.
            var chons = v_HanghoaLoaiXN == v_HanghoaLoaiXN.Import
                ? dicHanghoa.Values.Select(x => x.CreateChonhanghoa(dicDonvitinh)).ToList()
                : LabDataAccess.LoadTonkhohanghoas().Select(x => x.CreateChonhanghoa(dicDonvitinh, dicHanghoa)).ToList();
            // Cancelling the dialog, or getting anything that is not a chonhanghoa, leaves the
            // voucher unchanged.
            if (!(ClsSelectItem.ShowDialogSelectOneItem(chons, "Chọn hàng hóa", this) is chonhanghoa chon)) return;
            current.Pshanghoas.Add(new pshanghoa
            {
                mahh = chon.mahh, solo = chon.solo, handung = chon.handung, dongia = chon.dongia,
                soluong = v_HanghoaLoaiXN == v_HanghoaLoaiXN.Import ? 0 : chon.soluong, v_HanghoaLoaiXN = v_HanghoaLoaiXN
            });
            ShowLines();
        }

        private void SetState(BtnStateEnum state)
        {
            xButton.XButtonState = state;
            bool edit = state == BtnStateEnum.Sua;
            ngayxn.Enabled = btnChonHH.Enabled = btnXoaDong.Enabled = edit;
            ghichu.ReadOnly = !edit;
            gridPS.ReadOnly = !edit;
            if (edit)
                foreach (DataGridViewColumn col in gridPS.Columns)
                    col.ReadOnly = !(col.Name == "soluong" || (v_HanghoaLoaiXN == v_HanghoaLoaiXN.Import && (col.Name == "solo" || col.Name == "handung" || col.Name == "dongia")));
            gridCT.Enabled = btnXemDS.Enabled = !edit;
        }

        public void LoadList(long oid = 0)
        {
            var list = LabDataAccess.LoadCthanghoas(tungay.Value.Date, denngay.Value.Date, v_HanghoaLoaiXN);
            gridCT.DataSource = list;
            // Only columns the grid generated exist, hence the Contains check.
            foreach (var col in new[] { "Oid", "Pshanghoas", "PshanghoasMarkDeleted", "v_HanghoaLoaiXN", "loaixn" })
                if (gridCT.Columns.Contains(col)) gridCT.Columns[col].Visible = false;
            // Every row is bound to a cthanghoa. With oid 0 no stored voucher matches, so the
            // grid's own current row is kept.
            var row = gridCT.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => ((cthanghoa)x.DataBoundItem).Oid == oid);
            // CurrentCell must be a visible cell, so the first visible one of the found row is
            // used.
            if (row != null) gridCT.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(x => x.Visible);
            Show(gridCT.CurrentRow?.DataBoundItem as cthanghoa);
        }

        private void Show(cthanghoa chungtu)
        {
            current = chungtu;
            if (current != null)
            {
                // A null list means the lines are not loaded yet. They are fetched once by soct
                // and kept on the voucher object. A new voucher arrives with an empty list and is
                // never fetched.
                if (current.Pshanghoas == null) current.Pshanghoas = LabDataAccess.LoadPshanghoasBySoct(current.soct);
                // This is reset on every Show. Deletions pending from an abandoned edit are
                // dropped when another voucher, or the same one after Bỏ qua, is shown.
                current.PshanghoasMarkDeleted = new List<pshanghoa>();
            }
            soct.Text = current?.soct;
            ngayxn.Value = current?.ngayxn ?? DateTime.Today;
            ghichu.Text = current?.ghichu;
            ShowLines();
        }

        private void ShowLines()
        {
            // Clearing first forces the grid to rebind to the same list. A List<T> raises no
            // change notice after Add or Remove.
            gridPS.DataSource = null;
            gridPS.DataSource = current?.Pshanghoas ?? new List<pshanghoa>();
        }
    }
}
