/*
 * UI tests that host the XControl library's shared controls on a real WinForms form and drive them
 * as a user would, then read back the values they report. Show docks each control into the one
 * form this test instance owns, shows the form and pumps the message loop; Dispose tears the form
 * down after each test. The cases cover button click reporting, report-period pickers writing
 * bounds into an ELogin, a file chooser, grid filters, a check combo, a gallery with tile
 * categories and the ribbon's once-per-user release notice. GridOf, Patients and Shown build a
 * filterable grid and read back the rows it still shows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PELBETOR.Entity.Common;
using PELBETOR.XControl;
using Xunit;

namespace UI.Tests
{
    /// <summary>The shared controls of 011 on the DevExpress stand-in, each shown on a form (run under Xvfb).</summary>
    public class XControlTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own form.
        /// </summary>
        readonly Form form = new Form { Width = 900, Height = 300, ShowInTaskbar = false };

        /// <summary>
        /// Fill docking gives the control the form's full size. DoEvents runs the pending show and
        /// layout messages, so handles and child controls exist before the test touches them.
        /// </summary>
        T Show<T>(T control) where T : Control
        {
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        /// <summary>
        /// Disposing the form also disposes every control Show added to it.
        /// </summary>
        public void Dispose() => form.Dispose();

        [Fact]
        public void XButton_click_reports_the_action_of_the_button_name_to_the_switch_of_the_forms()
        {
            // The handler records sender.xBtnClicked at each click, so the list keeps the order of
            // the clicks.
            var xButton = Show(new XButton());
            var clicked = new List<v_xBtnClicked>();
            xButton.xAllButton_EvtClick += (sender, e) => clicked.Add(sender.xBtnClicked);

            xButton.btnSua.PerformClick();
            Assert.Equal(BtnSaveEnum.SaveAsEdit, xButton.XSaveEnum);
            Assert.Equal(BtnSaveEnum.Update, xButton.XSaveEnum);
            Assert.Equal(BtnCancelEnum.CancelByEdit, xButton.XCancelEnum);
            // Changing XButtonState is followed by DoEvents so the new state is applied before
            // btnLuu's visibility is checked.
            xButton.XButtonState = BtnStateEnum.Edit;
            Application.DoEvents();
            Assert.True(xButton.btnLuu.Visible);
            xButton.btnLuu.PerformClick();
            xButton.XButtonState = BtnStateEnum.View;
            Application.DoEvents();
            Assert.False(xButton.btnLuu.Visible);
            xButton.btnThoat.PerformClick();

            // The three clicks must arrive as btnSua, btnLuu, btnThoat, in that order.
            Assert.Equal(new[] { v_xBtnClicked.btnSua, v_xBtnClicked.btnLuu, v_xBtnClicked.btnThoat }, clicked.ToArray());
            // The names the forms of 008 and 017 switch on carry the clicked button's value.
            Assert.Equal(v_xBtnClicked.Sua, clicked[0]);
            Assert.Equal(v_xBtnClicked.SAVE, clicked[1]);
            Assert.Equal(v_xBtnClicked.xThoat, clicked[2]);
            // CurrentBtnClicked keeps the last click, here btnThoat.
            Assert.Equal(v_xBtnClicked.Thoat, xButton.CurrentBtnClicked);
        }

        /// <summary>
        /// Each row gives the theory one picker type, so all five pickers must write the same
        /// bounds.
        /// </summary>
        public static IEnumerable<object[]> PeriodPickers() => new[]
        {
            new object[] { typeof(XRptTimeHorAndVer2) }, new object[] { typeof(XRptTimeHorAndVer3) }, new object[] { typeof(XRptTimeHorizontal) },
            new object[] { typeof(XRptTimeHorizontalByTblLay) }, new object[] { typeof(XRptTimeVertical) },
        };

        [Theory]
        [MemberData(nameof(PeriodPickers))]
        public void Period_picker_writes_the_chosen_quarter_into_the_login(Type pickerType)
        {
            // dynamic lets one test call SetXRptTime and CreateTimeBCOfLogin on picker types that
            // share no declared base type.
            dynamic picker = Show((Control)Activator.CreateInstance(pickerType));
            picker.SetXRptTime("2024", "05", new DateTime(2024, 5, 15));
            picker.XVLoaiBC = v_LoaiBC.QuiII;
            var login = new ELogin("u", "2024", "05", new DateTime(2024, 5, 15));

            picker.CreateTimeBCOfLogin(login);

            // Quarter II for the year 2024 runs from 1 April at 00:00:01 to 30 June at 23:59:59.
            // loaibc_string is expected to carry the enum member's name.
            Assert.Equal(new DateTime(2024, 4, 1, 0, 0, 1), login.timeBC.tungay);
            Assert.Equal(new DateTime(2024, 6, 30, 23, 59, 59), login.timeBC.denngay);
            Assert.Equal("2024", login.timeBC.nambc);
            Assert.Equal("QuiII", login.timeBC.loaibc_string);
        }

        [Fact]
        public void Period_picker_month_spans_the_whole_month_only_when_asked()
        {
            var picker = Show(new XRptTimeVertical());
            picker.SetXRptTime("2024", "02", new DateTime(2024, 2, 10));
            picker.XVLoaiBC = v_LoaiBC.Thang;
            // Before the whole-month box is checked, both bounds stay on the day that was passed
            // in.
            Assert.Equal(new DateTime(2024, 2, 10), picker.XTuNgay);
            Assert.Equal(new DateTime(2024, 2, 10), picker.XDenNgay);

            picker.XXCathangCheckEdit.Checked = true;
            var login = new ELogin("u", "2024", "02", new DateTime(2024, 2, 10));
            picker.CreateTimeBCOfLogin(login);

            // With the box checked, the bounds widen to the whole month. 2024 is a leap year, so
            // February ends on the 29th.
            Assert.Equal(new DateTime(2024, 2, 1, 0, 0, 1), login.timeBC.tungay);
            Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59), login.timeBC.denngay);
        }

        [Fact]
        public void Period_picker_month_on_the_hospital_books_takes_the_bounds_of_its_thangkt_row()
        {
            var thangkt = new DataTable();
            // Columns whose names start with "ngay" are typed DateTime and the others are strings,
            // so the period columns hold dates and the month and year columns hold text.
            foreach (var c in new[] { "thangkt", "namkt", "ngaybd", "ngaykt", "ngaygiobd", "ngaygiokt" }) thangkt.Columns.Add(c, c.StartsWith("ngay") ? typeof(DateTime) : typeof(string));
            // The row for month 04 is a distractor: SetXRptTime is given month 05, so only the
            // second row should supply bounds.
            thangkt.Rows.Add("04", "2024", new DateTime(2024, 3, 26), new DateTime(2024, 4, 25), DBNull.Value, DBNull.Value);
            // In the month 05 row, ngaygiobd has a time but ngaygiokt is DBNull. The expected
            // start uses the 07:00 time from ngaygiobd. The expected end falls back to ngaykt at
            // 23:59:59.
            thangkt.Rows.Add("05", "2024", new DateTime(2024, 4, 26), new DateTime(2024, 5, 25), new DateTime(2024, 4, 26, 7, 0, 0), DBNull.Value);
            var picker = Show(new XRptTimeHorAndVer2());
            // DateOnHospital has to be set before SetXRptTime so the thangkt table is read against
            // that setting.
            picker.XVOnMonth = v_OnMonth.DateOnHospital;
            picker.SetXRptTime("2024", "05", new DateTime(2024, 5, 10), thangkt);
            picker.XVLoaiBC = v_LoaiBC.Thang;

            picker.XXCathangCheckEdit.Checked = true;
            var login = new ELogin("u", "2024", "05", new DateTime(2024, 5, 10));
            picker.CreateTimeBCOfLogin(login);

            Assert.Equal(new DateTime(2024, 4, 26, 7, 0, 0), login.timeBC.tungay);
            Assert.Equal(new DateTime(2024, 5, 25, 23, 59, 59), login.timeBC.denngay);
        }

        [Fact]
        public void XChooseFile_returns_the_path_chosen_from_its_presets()
        {
            var chooser = Show(new XChooseFile());
            var path = Path.Combine(Path.GetTempPath(), "pelbetor-choose.txt");
            chooser.XLines = new[] { path };
            int changed = 0;
            chooser.xEditValueChanged += (s, e) => changed++;

            // barManager is private, so it is read by reflection; renaming that field breaks this
            // test.
            var barManager = (DevExpress.XtraBars.BarManager)typeof(XChooseFile).GetField("barManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chooser);
            // Each preset path becomes a bar item whose caption is the path, and the item is found
            // by that caption.
            barManager.Items.First(i => i.Caption == path).PerformClick();

            Assert.Equal(path, chooser.xPath);
            // A single pick must raise xEditValueChanged exactly once.
            Assert.Equal(1, changed);
            // The item with an empty caption is expected to clear the path to "".
            barManager.Items.First(i => i.Caption == "").PerformClick();
            Assert.Equal("", chooser.xPath);
        }

        static GridControl GridOf(DataTable table, Control host)
        {
            // The grid is docked to the top with a fixed height, so it shares the filled form with
            // the control under test.
            var grid = new GridControl { Dock = DockStyle.Top, Height = 150 };
            var view = new GridView(grid);
            // The view is set as MainView before DataSource, so the table is bound to this
            // GridView.
            grid.MainView = view;
            host.Controls.Add(grid);
            grid.DataSource = table;
            return grid;
        }

        static DataTable Patients()
        {
            var table = new DataTable();
            table.Columns.Add("mabn");
            table.Columns.Add("hoten");
            table.Rows.Add("A01", "Nguyễn Văn An");
            table.Rows.Add("B02", "Trần Thị Bé");
            // The apostrophe in this name tests that quotes in a value survive the text filter.
            table.Rows.Add("C03", "O'Brien Văn Cơ");
            return table;
        }

        static string[] Shown(GridControl grid, string field)
        {
            var view = (GridView)grid.MainView;
            // RowCount counts only rows that pass the active filter, so the result lists the
            // visible values in view order.
            return Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, field).ToString()).ToArray();
        }

        [Fact]
        public void Ribbon_is_made_with_its_feedback_control_and_tells_of_a_new_release_once_per_user()
        {
            using (var ribbon = new PELBETOR.XControl.Ribbon.RibbonFormAdv()) { }
            // Constructing and disposing the ribbon form first checks that it can be built
            // together with its feedback control.
            var inMain = new Roo.Exe.InMain(Roo.Exe.Utils.GetV_KindExeByNamespaceMainExe());
            // A fresh GUID gives this run its own user id, so the first CheckIsModified call sees
            // a release this user has not been told about yet.
            string user = Guid.NewGuid().ToString("N");
            Assert.True(inMain.InSyncUpdater.SyncToPgBy(new Roo.Exe.InGdrive.VersionInfo { id = user, version = "1.0.0.2", datecreated = DateTime.Now.AddYears(1) }));

            Assert.True(new PELBETOR.XControl.Ribbon.ModifiedGFileEntity("").CheckIsModified(user));
            // The second call for the same user must return false, so the notice is shown only
            // once.
            Assert.False(new PELBETOR.XControl.Ribbon.ModifiedGFileEntity("").CheckIsModified(user));
        }

        [Fact]
        public void Grid_filter_keeps_the_rows_whose_value_is_checked()
        {
            var filter = Show(new XGridFilter());
            var grid = GridOf(Patients(), form);
            filter.xGridParent = grid;
            filter.xFilterBy = v_FilterBy.CheckComboBox;
            filter.xFieldNameToFilter = "mabn";
            filter.xSetDataSourceWhenClick = true;

            // Opening and closing the popup fills the checklist from the grid's mabn values.
            filter.xCtrlCheckBox.ShowPopup();
            filter.xCtrlCheckBox.ClosePopup();
            Assert.Equal(new object[] { "A01", "B02", "C03" }, filter.xCtrlCheckBox.Properties.GetItems().Select(i => i.Value).ToArray());
            filter.xCtrlCheckBox.SetEditValue("A01, C03");

            // The checked values A01 and C03 are joined into one OR expression on [mabn], and the
            // grid then shows only those two rows.
            Assert.Equal("( [mabn] = 'A01' OR  [mabn] = 'C03' )", filter.xFilterActive);
            Assert.Equal(new[] { "A01", "C03" }, Shown(grid, "mabn"));
            // Reopened on the filtered grid, the checklist still offers every row's value.
            filter.xCtrlCheckBox.ShowPopup();
            filter.xCtrlCheckBox.ClosePopup();
            Assert.Equal(new object[] { "A01", "B02", "C03" }, filter.xCtrlCheckBox.Properties.GetItems().Select(i => i.Value).ToArray());
        }

        [Fact]
        public void Gallery_groups_main_items_by_their_two_levels_and_shows_only_the_checked_category()
        {
            var gallery = Show(new XGalleryVsTileControl());
            gallery.SetDatasource(
                new List<EXGalleryVsTileControl> { new EXGalleryVsTileControl { id = "M1", id_lv1 = "L1", id_lv2 = "K1", diengiai = "Một" }, new EXGalleryVsTileControl { id = "M2", id_lv1 = "L1", id_lv2 = "K1", diengiai = "Hai" },
                    new EXGalleryVsTileControl { id = "M3", id_lv1 = "L1", id_lv2 = "K10", diengiai = "Ba" } },
                new List<EXGalleryVsTileControl> { new EXGalleryVsTileControl { id = "L1", diengiai = "Cấp 1" } },
                new List<EXGalleryVsTileControl> { new EXGalleryVsTileControl { id = "K1", id_lv1 = "L1", diengiai = "Cấp 2" }, new EXGalleryVsTileControl { id = "K10", id_lv1 = "L1", diengiai = "Cấp 2 mười" } });

            // The gallery and the level-2 tiles are private fields, read by reflection.
            T Of<T>(string name) => (T)typeof(XGalleryVsTileControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gallery);
            var groups = Of<DevExpress.XtraBars.Ribbon.GalleryControl>("galleryControl").Gallery.Groups;
            // All three main items start out shown, in source order, grouped by id_lv1 and id_lv2.
            Assert.Equal(new[] { "Một", "Hai", "Ba" }, groups.SelectMany(g => g.Items).Select(i => i.Caption).ToArray());
            // K1 and K10 share a prefix, so checking K10 and getting only "Ba" shows that
            // categories must match exactly.
            Of<DevExpress.XtraEditors.TileControl>("tileControlLv2").Groups[0].Items.First(t => t.Text == "Cấp 2 mười").Checked = true;
            Assert.Equal(new[] { "Ba" }, groups.Where(g => g.Visible).SelectMany(g => g.Items).Select(i => i.Caption).ToArray());
        }

        [Fact]
        public void Check_combo_on_a_table_with_numeric_codes_gives_the_checked_rows()
        {
            var table = new DataTable();
            table.Columns.Add("madt", typeof(int));
            table.Columns.Add("tendt");
            table.Rows.Add(1, "Bảo hiểm");
            table.Rows.Add(2, "Thu phí");
            table.Rows.Add(3, "Miễn phí");
            var combo = Show(new XCheckCombobox());
            combo.xValueMember = "madt";
            combo.xDisplayMember = "tendt";
            combo.SetSource(table);

            // The string "1, 3" must be matched against an int column, so the codes are compared
            // as numbers, not as text.
            combo.xEditValue = "1, 3";

            Assert.Equal(new[] { "Bảo hiểm", "Miễn phí" }, ((DataTable)combo.xListEditValue).Rows.Cast<DataRow>().Select(r => r["tendt"].ToString()).ToArray());
        }

        [Fact]
        public void Grid_filter_by_text_keeps_the_rows_that_contain_it_quotes_included_and_all_once_emptied()
        {
            var filter = Show(new XGridFilter());
            var grid = GridOf(Patients(), form);
            filter.xGridParent = grid;
            filter.xFilterBy = v_FilterBy.TextEdit;
            filter.xFilterType = v_FilterType.Contains;
            filter.xFieldNameToFilter = "hoten";

            filter.xCtrlTextBox.EditValue = "O'Brien";

            // A value containing a single quote has to match without breaking the filter
            // expression.
            Assert.Equal(new[] { "O'Brien Văn Cơ" }, Shown(grid, "hoten"));
            filter.xCtrlTextBox.EditValue = "Văn";
            Assert.Equal(new[] { "Nguyễn Văn An", "O'Brien Văn Cơ" }, Shown(grid, "hoten"));
            // An empty value removes the filter and brings back all rows in their original order.
            filter.xCtrlTextBox.EditValue = "";
            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bé", "O'Brien Văn Cơ" }, Shown(grid, "hoten"));
        }
    }
}
