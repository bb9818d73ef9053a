using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PELBETOR.Mitevik.Dental.Class;
using PELBETOR.Mitevik.Dental.Forms;
using PELBETOR.XControl;
using PELBETOR.Common;
using Xunit;

namespace Mitevik.Tests
{
    public class DangkyTests
    {
        /// <summary>Registers a patient with the default rapid test and an RT PCR picked from the list.</summary>
        public static XFrmDangky Register(XFrmMain main, string hoten)
        {
            // Returns at once after the first call in the run, so calling it for every patient is
            // fine.
            Db.SeedDangky(main);
            var form = Ui.Ribbon<XFrmDangky>(main, "cmdTiepNhanBenhNhan");
            var xButton = Ui.Field<XButton>(form, "xButton");
            Ui.Click(xButton, "btnThem");
            Ui.Set(Ui.Field<TextEdit>(form, "hotenTextEdit"), hoten);
            Ui.Type(Ui.Field<DateEdit>(form, "ngaysinhDateEdit"), "17/05/1990");
            Ui.Set(Ui.Field<TextEdit>(form, "dienthoaiTextEdit"), "0909123456");
            Ui.Set(Ui.Field<LookUpEdit>(form, "diachiLookUpEdit"), diachi.Dmdiachis.First(x => x.maxa == "26734").viettat);
            // Registered before the click that opens the selection list, because that list is
            // modal and has to be answered while it is open.
            Ui.WhenDialog("XFrmSelectItem", f =>
            {
                var grid = Ui.Find<DataGridView>(f, "grid");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(x => ((dmcls)x.DataBoundItem).macls == "PCR01").Cells[0];
                Ui.Click(f, "btnChon");
            });
            var group = Ui.Field<GroupControl>(form, "xGrpCLSDV");
            // This button opens the list that the handler above answers with PCR01.
            group.Controls.Cast<Control>().SelectMany(x => x.Controls.OfType<Button>()).First().PerformClick();
            // Lets the queued window messages run, so the chosen test is in the form before
            // saving.
            Ui.Pump();
            // Lưu with the sex left empty: the form says so, then saves once it is chosen.
            var said = new List<string>();
            // OK is the answer to the next message box, and its text goes into said.
            Ui.Answer(DialogResult.OK, said);
            Ui.Click(xButton, "btnLuu");
            // Assert.Single also checks that exactly one message was shown before the sex was set.
            Assert.Contains("Chưa chọn giới tính.", Assert.Single(said));
            // The sex lookup takes a decimal key.
            Ui.Set(Ui.Field<LookUpEdit>(form, "gioitinhLookUpEdit"), 1m);
            Ui.Click(xButton, "btnLuu");
            return form;
        }

        /// <summary>Lists the day's patients and focuses the one named, as the "Xem" of the list does.</summary>
        public static psdichvu Focus(XFrmDangky form, string hoten, string macls)
        {
            Ui.Click(Ui.Field<XButton>(form, "xButtonDanhsach"), "btnXem");
            var danhsach = Ui.Field<GridControl>(form, "gridDanhsach");
            Ui.ClickRow(danhsach, ((List<dmkhachhang>)danhsach.DataSource).FindIndex(x => x.hoten == hoten));
            var cls = Ui.Field<GridControl>(form, "gridCLSDV");
            Ui.ClickRow(cls, ((List<psdichvu>)cls.DataSource).FindIndex(x => x.macls == macls));
            // The focused row of the tests grid, which EnterResult and the tests use for its oid
            // and makh.
            return (psdichvu)((GridView)cls.MainView).GetFocusedRow();
        }

        [Fact]
        public void Register_PatientWithTwoTests_SavesCustomerAndBothOrders()
        {
            Ui.Run(() =>
            {
                var main = MainTests.SignIn();
                var form = Register(main, "Trần Thị Đăng Ký");
                Assert.Equal("Phường Bến Nghé, Quận 1, TP Hồ Chí Minh", Ui.Field<MemoEdit>(form, "diachiMemoEdit").EditValue);
                var makh = Db.Value("SELECT makh FROM danhmuc.dmkhachhang WHERE hoten = 'Trần Thị Đăng Ký'").ToString();
                // The customer code the form generates is 8 characters long.
                Assert.Equal(8, makh.Length);
                var orders = Db.Table($"SELECT macls, dongia, ngaydk FROM phatsinh.psdichvu WHERE makh = '{makh}' ORDER BY macls").Rows;
                // ORDER BY macls puts PCR01 before TN01.
                Assert.Equal(new[] { "PCR01", "TN01" }, orders.Cast<System.Data.DataRow>().Select(x => x["macls"].ToString()));
                Assert.All(orders.Cast<System.Data.DataRow>(), x => Assert.NotEqual(DBNull.Value, x["ngaydk"]));
                Assert.Equal("26734", Db.Value($"SELECT maxa FROM danhmuc.dmkhachhang WHERE makh = '{makh}'"));
                // The date was typed day first: "17/05/1990" is 17 May 1990.
                Assert.Equal(new DateTime(1990, 5, 17), Db.Value($"SELECT ngaysinh FROM danhmuc.dmkhachhang WHERE makh = '{makh}'"));
            });
        }
    

        /// <summary>Enters a positive result of the rapid test (the single-sample list shows that test only).</summary>
        public static psdichvu EnterResult(XFrmDangky form, string hoten)
        {
            var ps = Focus(form, hoten, "TN01");
            var xButton = Ui.Field<XButton>(form, "xButton");
            Ui.Click(xButton, "btnSua");
            Ui.Set(Ui.Field<ComboBoxEdit>(form, "ketquaComboBoxEdit"), "Dương tính");
            var chiso = Ui.Field<SpinEdit>(form, "ketqua_chisoSpinEdit").Controls[0];
            chiso.Focus();
            // The text is typed into the spin editor's inner TextBox and the editor is then left,
            // so the value goes through the typed path and not through EditValue.
            chiso.Controls.OfType<TextBox>().First().Text = "23.5"; // typed, then left by clicking Lưu
            xButton.btnLuu.Focus();
            Ui.Click(xButton, "btnLuu");
            return ps;
        }

        [Fact]
        public void EnterResult_OnASavedPatient_UpdatesTheTestRowOnly()
        {
            Ui.Run(() =>
            {
                var form = Register(MainTests.SignIn(), "Lê Văn Kết Quả");
                var ps = EnterResult(form, "Lê Văn Kết Quả");
                var row = Db.Table($"SELECT ketqua, ketqua_chiso FROM phatsinh.psdichvu WHERE oid = {ps.oid}").Rows[0];
                Assert.Equal("Dương tính", row["ketqua"]);
                Assert.Equal(23.5m, row["ketqua_chiso"]);
                // Still 2 rows for the patient: the result updated the TN01 row and added none.
                Assert.Equal(2L, Db.Value($"SELECT COUNT(*) FROM phatsinh.psdichvu WHERE makh = '{ps.makh}'"));
            });
        }

        [Fact]
        public void Print_ResultSheetAndReceipt_PreviewsTheDataAndMarksThePaidTest()
        {
            Ui.Run(() =>
            {
                var form = Register(MainTests.SignIn(), "Phạm Thị In Phiếu");
                var ps = EnterResult(form, "Phạm Thị In Phiếu");
                Focus(form, "Phạm Thị In Phiếu", "TN01");
                var xButton = Ui.Field<XButton>(form, "xButton");
                string sheet = null, receipt = null;
                // Closed with btnThoat, so nothing is printed and trangthai must stay empty, which
                // COALESCE reads as 0.
                Ui.WhenDialog("XFrmPrintPreview", f => { sheet = Ui.Find<TextBox>(f, "txtPage").Text; Ui.Click(f, "btnThoat"); });
                Ui.Click(xButton, "btnInan");
                Assert.Contains("TEST NHANH", sheet);
                Assert.Contains("PHẠM THỊ IN PHIẾU", sheet);
                // 23.5 is shown with two decimals as 23.50.
                Assert.Contains("Kết quả: DƯƠNG TÍNH (CT:23.50)", sheet);
                Assert.Equal(0m, Db.Value($"SELECT COALESCE(trangthai, 0) FROM phatsinh.psdichvu WHERE oid = {ps.oid}"));

                // Printed with btnIn this time, which is what marks the test as paid (trangthai
                // 1).
                Ui.WhenDialog("XFrmPrintPreview", f => { receipt = Ui.Find<TextBox>(f, "txtPage").Text; Ui.Click(f, "btnIn"); });
                Ui.Click(xButton, "btnInBTC");
                Assert.Contains("PHIẾU THU", receipt);
                // 150000 is the price seeded for TN01.
                Assert.Contains("Số tiền: 150000", receipt);
                Assert.Equal(1m, Db.Value($"SELECT trangthai FROM phatsinh.psdichvu WHERE oid = {ps.oid}"));
            });
        }

        [Fact]
        public void ResultsReport_CountsNegativeAndPositiveTestsOfTheDay()
        {
            Ui.Run(() =>
            {
                var main = MainTests.SignIn();
                var form = Register(main, "Võ Văn Báo Cáo");
                EnterResult(form, "Võ Văn Báo Cáo");
                var report = Ui.Ribbon<XFrmBaocao>(main, "cmdBaocaoxetnghiem");
                Ui.Set(Ui.Field<DateEdit>(report, "tungayDateEdit"), DateTime.Today);
                Ui.Set(Ui.Field<DateEdit>(report, "denngayDateEdit"), DateTime.Today);
                Ui.Click(Ui.Field<XButton>(report, "xButton"), "btnThem");
                var rows = ((List<ReportRow>)Ui.Field<GridControl>(report, "gridBaocao").DataSource).Where(x => x.hoten == "Võ Văn Báo Cáo").ToList();
                // One row for each of the two tests, and only the TN01 row has a positive result.
                Assert.Equal(2, rows.Count);
                Assert.Single(rows, x => x.ketqua_duongtinh.IsNotEmpty());
                // Quận 1 is the district the seeded ward 26734 belongs to.
                Assert.Equal("Quận 1", rows[0].tenhuyen);
            });
        }
    

        /// <summary>The code a new patient shows is the one saved, and the next patient takes the next one.</summary>
        [Fact]
        public void Register_TwoPatients_TakeConsecutiveCodes()
        {
            Ui.Run(() =>
            {
                var main = MainTests.SignIn();
                Db.SeedDangky(main);
                var form = Ui.Ribbon<XFrmDangky>(main, "cmdTiepNhanBenhNhan");
                Ui.Click(Ui.Field<XButton>(form, "xButton"), "btnThem");
                // The code shown before anything is saved; the form is then disposed so that
                // Register opens a fresh one.
                var shown = Ui.Field<TextEdit>(form, "makhTextEdit").Text;
                form.Dispose();
                Register(main, "Mã Số Một");
                Register(main, "Mã Số Hai");
                var first = Db.Value("SELECT makh FROM danhmuc.dmkhachhang WHERE hoten = 'Mã Số Một'").ToString();
                var second = Db.Value("SELECT makh FROM danhmuc.dmkhachhang WHERE hoten = 'Mã Số Hai'").ToString();
                Assert.Equal(shown, first);
                // Codes are numeric, so the second patient's code must be the first's plus one.
                Assert.Equal(long.Parse(first) + 1, long.Parse(second));
            });
        }
    

        /// <summary>Editing the patient just registered updates its rows instead of adding them again.</summary>
        [Fact]
        public void Register_ThenEditAtOnce_KeepsOneRowPerTest()
        {
            Ui.Run(() =>
            {
                var form = Register(MainTests.SignIn(), "Đỗ Văn Sửa Ngay");
                var xButton = Ui.Field<XButton>(form, "xButton");
                Ui.Click(xButton, "btnSua");
                Ui.Set(Ui.Field<TextEdit>(form, "dienthoaiTextEdit"), "0911000111");
                Ui.Click(xButton, "btnLuu");
                var makh = Db.Value("SELECT makh FROM danhmuc.dmkhachhang WHERE hoten = 'Đỗ Văn Sửa Ngay'").ToString();
                Assert.Equal("0911000111", Db.Value($"SELECT dienthoai FROM danhmuc.dmkhachhang WHERE makh = '{makh}'"));
                // Still 2 rows: saving the edit did not insert the orders a second time.
                Assert.Equal(2L, Db.Value($"SELECT COUNT(*) FROM phatsinh.psdichvu WHERE makh = '{makh}'"));
            });
        }
    }
}
