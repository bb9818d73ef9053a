/*
 * Drives the lab supply and test-count screens end to end and checks the saved rows and the report
 * grids after each save. Each test signs in, seeds data, then drops the module's tables so that
 * the report screen opens first on a database without them, before any entry screen is used. The
 * supply test receives 10 of KIT01, issues 4, has an issue of 100 refused, reads the report, and
 * then deletes the issue lines again. AddLine passes its row-picking code to Ui.WhenDialog before
 * it clicks btnChonHH, because the pick dialog appears during that click. Tonkho is read before
 * the first save, so every stock assertion is relative to that starting value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using PELBETOR.Mitevik.Xetnghiem.Entities;
using PELBETOR.Mitevik.Xetnghiem.Forms;
using PELBETOR.XControl;
using Xunit;

namespace Mitevik.Tests
{
    public class XetnghiemTests
    {
        /// <summary>Picks the first row of the pick dialog that matches, then types the quantity into the new line.</summary>
        private static void AddLine(Form form, Func<object, bool> row, decimal soluong)
        {
            Ui.WhenDialog("XFrmSelectItem", f =>
            {
                var grid = Ui.Find<DataGridView>(f, "grid");
                // First throws if no bound item matches. The cell chosen is the row's first
                // visible one because WinForms refuses to make a hidden cell current.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(x => row(x.DataBoundItem)).Cells.Cast<DataGridViewCell>().First(x => x.Visible);
                Ui.Click(f, "btnChon");
            });
            Ui.Click(form, "btnChonHH");
            var lines = Ui.Find<DataGridView>(form, "gridPS");
            // The quantity goes on the last row, so this relies on the picked item being appended
            // at the end of gridPS.
            lines.Rows[lines.Rows.Count - 1].Cells["soluong"].Value = soluong;
        }

        /// <summary>
        /// COALESCE turns "no rows for KIT01" into 0, for example right after the tables are
        /// dropped, so Convert.ToDecimal never receives a database null.
        /// </summary>
        private static decimal Tonkho() => Convert.ToDecimal(Db.Value("SELECT COALESCE(SUM(tonkho), 0) FROM xetnghiem.tonkhohanghoa WHERE mahh = 'KIT01'"));

        [Fact]
        public void Supplies_ReceiveAndIssue_KeepTheStockAndItsReport()
        {
            Ui.Run(() =>
            {
                var main = MainTests.SignIn();
                Db.SeedXetnghiem();
                // As on a fresh database, the receipts report comes before any entry screen made the tables.
                PELBETOR.ClsPostgres.CmdPgSQL.ExecuteSQL("DROP TABLE IF EXISTS xetnghiem.pshanghoa, xetnghiem.cthanghoa, xetnghiem.tonkhohanghoa CASCADE;");
                // The receipts report is opened and refreshed with btnThem while the tables are
                // absent; only afterwards does the receipt screen open.
                var bcNhap = Ui.Ribbon<XFrmBCHanghoa>(main, "cmdBCPshanghoaNhapkho");
                Ui.Click(Ui.Field<XButton>(bcNhap, "xButton"), "btnThem");
                var nhap = Ui.Ribbon<XFrmPshanghoa>(main, "cmdNhapHH");
                // Taken before the save, so a seed that already holds KIT01 stock does not upset
                // the later sums.
                var before = Tonkho();
                Ui.Click(nhap.xButton, "btnThem");
                AddLine(nhap, x => ((chonhanghoa)x).mahh == "KIT01", 10);
                var line = Ui.Find<DataGridView>(nhap, "gridPS").Rows[0];
                line.Cells["solo"].Value = "L01";
                // The price has a fraction (50000.5) so that the vi-VN lookup further down has a
                // decimal separator to get wrong.
                line.Cells["dongia"].Value = 50000.5m;
                Ui.Click(nhap.xButton, "btnLuu");
                // Receiving 10 moves the KIT01 sum from before to before + 10.
                Assert.Equal(before + 10, Tonkho());
                // The receipt's document number is read as the largest soct among Import header
                // rows and must begin with "NK.".
                Assert.StartsWith("NK.", Db.Value("SELECT MAX(soct) FROM xetnghiem.cthanghoa WHERE loaixn = 'Import'").ToString());

                var xuat = Ui.Ribbon<XFrmPshanghoa>(main, "cmdXuatHH");
                Ui.Click(xuat.xButton, "btnThem");
                // The issue picks the line by lot L01 rather than by item code; taking 4 leaves
                // before + 6.
                AddLine(xuat, x => ((chonhanghoa)x).solo == "L01", 4);
                Ui.Click(xuat.xButton, "btnLuu");
                Assert.Equal(before + 6, Tonkho());

                // More than the lot holds: refused as out of stock, and the stock stays.
                var messages = new List<string>();
                Ui.Click(xuat.xButton, "btnThem");
                // The lot holds 6 at this point, so asking for 100 must be refused on save.
                AddLine(xuat, x => ((chonhanghoa)x).solo == "L01", 100);
                Ui.Answer(DialogResult.OK, messages);
                Ui.Click(xuat.xButton, "btnLuu");
                // Single requires exactly one collected message, so a second prompt during the
                // refused save would also fail the test.
                Assert.Contains("tồn kho", messages.Single());
                Assert.Equal(before + 6, Tonkho());

                var bc = Ui.Ribbon<XFrmBCTonkhoHanghoa>(main, "cmdBCPshanghoaNhapxuatkho");
                Ui.Set(Ui.Field<DateEdit>(bc, "tungayDateEdit"), DateTime.Today);
                Ui.Set(Ui.Field<DateEdit>(bc, "denngayDateEdit"), DateTime.Today);
                Ui.Click(Ui.Field<XButton>(bc, "xButton"), "btnThem");
                // Both report dates are today, so the lot shows only today's movements, and Single
                // requires exactly one row for KIT01/L01.
                var lot = ((List<bctonkhohanghoa>)Ui.Field<GridControl>(bc, "gridNXT").DataSource).Single(x => x.mahh == "KIT01" && x.solo == "L01");
                // The expected values trace as received 10, issued 4, closing 10 − 4 = 6.
                Assert.Equal(new decimal?[] { 10, 4, 6 }, new[] { lot.nhap, lot.xuat, lot.toncuoi });
                Assert.Equal("Bộ kit test nhanh", lot.tenhh);

                // The lot is found by its price with a fraction on a machine whose decimal separator is a comma.
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // Under vi-VN the decimal separator is a comma, so 50000.5 formats as "50000,5".
                // The finally block restores the thread's culture even when the assertion fails.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");
                try { Assert.Equal((decimal?)6, PELBETOR.Mitevik.Xetnghiem.LabDataAccess.LoadTonkhohanghoaByPshanghoa(new pshanghoa { mahh = "KIT01", solo = "L01", dongia = 50000.5m }).tonkho); }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }

                // Every line taken off the saved issue: the lines are deleted and their stock comes back.
                Ui.Click(xuat.xButton, "btnBoQua");
                Ui.Click(xuat.xButton, "btnSua");
                // btnXoaDong is clicked on the form itself, not on its xButton bar.
                Ui.Click(xuat, "btnXoaDong");
                Ui.Click(xuat.xButton, "btnLuu");
                // Removing the 4 issued units brings the sum back to before + 10. The count of
                // zero shows that no Export line rows remain.
                Assert.Equal(before + 10, Tonkho());
                Assert.Equal(0L, Convert.ToInt64(Db.Value("SELECT COUNT(*) FROM xetnghiem.pshanghoa WHERE loaixn = 'Export'")));
            });
        }

        [Fact]
        public void TestCounts_EnteredAndEdited_AreStoredAndTotalled()
        {
            Ui.Run(() =>
            {
                var main = MainTests.SignIn();
                Db.SeedXetnghiem();
                // As on a fresh database, the report comes before the entry screen made the tables.
                PELBETOR.ClsPostgres.CmdPgSQL.ExecuteSQL("DROP TABLE IF EXISTS xetnghiem.psxetnghiem, xetnghiem.ctxetnghiem;");
                // The report is opened and refreshed for today before the entry screen exists,
                // which is the same fresh-database order the supply test uses.
                var bc = Ui.Ribbon<XFrmBCPsxetnghiem>(main, "cmdBCPsxetnghiem");
                Ui.Set(Ui.Field<DateEdit>(bc, "tungayDateEdit"), DateTime.Today);
                Ui.Set(Ui.Field<DateEdit>(bc, "denngayDateEdit"), DateTime.Today);
                Ui.Click(Ui.Field<XButton>(bc, "xButton"), "btnThem");
                var form = Ui.Ribbon<XFrmPsxetnghiem>(main, "cmdPsxetnghiem");
                Ui.Click(form.xButton, "btnThem");
                Ui.Find<TextBox>(form, "ghichu").Text = "Ca sáng";
                var lines = Ui.Find<DataGridView>(form, "gridPS");
                // Only XN01 gets a quantity (12); the other tests stay at 0.
                lines.Rows.Cast<DataGridViewRow>().First(x => ((psxetnghiem)x.DataBoundItem).maxn == "XN01").Cells["soluong"].Value = 12m;
                Ui.Click(form.xButton, "btnLuu");
                var soct = Ui.Find<TextBox>(form, "soct").Text;
                Assert.StartsWith("XN.", soct);
                // A single stored row for the new soct shows that lines left at 0 are not saved.
                Assert.Equal(1L, Db.Value($"SELECT COUNT(*) FROM xetnghiem.psxetnghiem WHERE soct = '{soct}'"));

                // A test left at 0 is counted later: the edit stores its line.
                Ui.Click(form.xButton, "btnSua");
                // XN02 was not stored by the first save, so editing it to 3 has to insert a new
                // row rather than update one.
                lines.Rows.Cast<DataGridViewRow>().First(x => ((psxetnghiem)x.DataBoundItem).maxn == "XN02").Cells["soluong"].Value = 3m;
                Ui.Click(form.xButton, "btnLuu");
                // 12 from XN01 plus 3 from XN02 gives 15.
                Assert.Equal(15m, Db.Value($"SELECT SUM(soluong) FROM xetnghiem.psxetnghiem WHERE soct = '{soct}'"));

                // btnThem is clicked again on the report so that its grids are reloaded after the
                // edit.
                Ui.Click(Ui.Field<XButton>(bc, "xButton"), "btnThem");
                var totals = (List<psxetnghiem>)Ui.Field<GridControl>(bc, "gridTH").DataSource;
                Assert.Equal(3m, totals.Single(x => x.maxn == "XN02").soluong);
                // The edited line keeps the day's time, so the day's note stays with both tests.
                var day = ((System.Data.DataTable)Ui.Field<GridControl>(bc, "gridTHNgay").DataSource).Rows.Cast<System.Data.DataRow>().Single();
                Assert.EndsWith(";Ca sáng", day[0].ToString());
            });
        }
    }
}
