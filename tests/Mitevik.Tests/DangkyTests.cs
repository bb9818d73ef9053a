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
using Xunit;

namespace Mitevik.Tests
{
    public class DangkyTests
    {
        /// <summary>Registers a patient with the default rapid test and an RT PCR picked from the list.</summary>
        public static XFrmDangky Register(XFrmMain main, string hoten)
        {
            Db.SeedDangky();
            var form = Ui.Ribbon<XFrmDangky>(main, "cmdTiepNhanBenhNhan");
            var xButton = Ui.Field<XButton>(form, "xButton");
            Ui.Click(xButton, "btnThem");
            Ui.Set(Ui.Field<TextEdit>(form, "hotenTextEdit"), hoten);
            Ui.Set(Ui.Field<LookUpEdit>(form, "gioitinhLookUpEdit"), 1m);
            Ui.Set(Ui.Field<DateEdit>(form, "ngaysinhDateEdit"), new DateTime(1990, 5, 17));
            Ui.Set(Ui.Field<TextEdit>(form, "dienthoaiTextEdit"), "0909123456");
            Ui.Set(Ui.Field<LookUpEdit>(form, "diachiLookUpEdit"), diachi.Dmdiachis.First(x => x.maxa == "26734").viettat);
            Ui.WhenDialog("XFrmSelectItem", f =>
            {
                var grid = Ui.Find<DataGridView>(f, "grid");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(x => ((dmcls)x.DataBoundItem).macls == "PCR01").Cells[0];
                Ui.Click(f, "btnChon");
            });
            var group = Ui.Field<GroupControl>(form, "xGrpCLSDV");
            group.Controls.Cast<Control>().SelectMany(x => x.Controls.OfType<Button>()).First().PerformClick();
            Ui.Pump();
            Ui.Click(xButton, "btnLuu");
            return form;
        }

        /// <summary>Lists the day's patients and focuses the one named, as the "Xem" of the list does.</summary>
        public static psdichvu Focus(XFrmDangky form, string hoten, string macls)
        {
            Ui.Click(Ui.Field<XButton>(form, "xButtonDanhsach"), "btnXem");
            var danhsach = Ui.Field<GridView>(form, "gridDanhsachView");
            danhsach.FocusedRowHandle = ((List<dmkhachhang>)Ui.Field<GridControl>(form, "gridDanhsach").DataSource).FindIndex(x => x.hoten == hoten);
            Ui.Pump();
            var cls = Ui.Field<GridView>(form, "gridCLSDVView");
            cls.FocusedRowHandle = ((List<psdichvu>)Ui.Field<GridControl>(form, "gridCLSDV").DataSource).FindIndex(x => x.macls == macls);
            Ui.Pump();
            return (psdichvu)cls.GetFocusedRow();
        }

        [Fact]
        public void Register_PatientWithTwoTests_SavesCustomerAndBothOrders()
        {
            Ui.Run(() =>
            {
                var main = MainTests.SignIn();
                Register(main, "Trần Thị Đăng Ký");
                var makh = Db.Value("SELECT makh FROM danhmuc.dmkhachhang WHERE hoten = 'Trần Thị Đăng Ký'").ToString();
                Assert.Equal(8, makh.Length);
                var orders = Db.Table($"SELECT macls, dongia, ngaydk FROM phatsinh.psdichvu WHERE makh = '{makh}' ORDER BY macls").Rows;
                Assert.Equal(new[] { "PCR01", "TN01" }, orders.Cast<System.Data.DataRow>().Select(x => x["macls"].ToString()));
                Assert.All(orders.Cast<System.Data.DataRow>(), x => Assert.NotEqual(DBNull.Value, x["ngaydk"]));
                Assert.Equal("26734", Db.Value($"SELECT maxa FROM danhmuc.dmkhachhang WHERE makh = '{makh}'"));
            });
        }
    }
}
