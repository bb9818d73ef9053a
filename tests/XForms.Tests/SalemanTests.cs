using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.Saleman.Danhmuc;
using PELBETOR.Entity.Saleman.Phatsinh;
using PELBETOR.XForms.Common;
using PELBETOR.XForms.Saleman;
using Xunit;
using ASaleman = PELBETOR.Adapter.Saleman;

namespace XForms.Tests
{
    /// <summary>Drops the Saleman tables, makes them as the program does before its sign-in, fills a few catalogue rows, then opens the window signed in as admin.</summary>
    public class SalemanFixture : IDisposable
    {
        public static readonly string[] Tables = { "phatsinh.hoadonct", "phatsinh.hoadon", "danhmuc.trangin", "danhmuc.vitri", "danhmuc.khuvuc", "danhmuc.hanghoa", "danhmuc.nhomhang", "danhmuc.nganhhang", "danhmuc.donvitinh", "danhmuc.phanquyen", "danhmuc.nhanvien", "danhmuc.loainhanvien" };
        public readonly List<string> TablesAfterStart;
        public readonly XFrmMain Form;

        public SalemanFixture()
        {
            CmdPgSQL.ExecuteSQL(string.Concat(Tables.Select(t => "DROP TABLE IF EXISTS " + t + " CASCADE;")));
            var admin = new ASaleman(null);
            if (admin.IsRunCheckALlTypesAtLogin) admin.CheckPgTable(admin.DsTypes.ToArray());
            TablesAfterStart = Tables.Where(t => CmdPgSQL.GetString("SELECT to_regclass('" + t + "')::text;") == t).ToList();
            CmdPgSQL.ExecuteSQL(@"INSERT INTO danhmuc.loainhanvien(id,diengiai) VALUES ('BH','Bán hàng');
                INSERT INTO danhmuc.nhanvien(manv,hoten,vgioitinh,taikhoan,idloai,vnhanvien,matkhau) VALUES ('NV1','Nguyễn An','Nam','an','BH','Lamviec',md5('an1')),('QT1','Quản trị','Nam','admin','BH','Lamviec',md5('1'));
                INSERT INTO danhmuc.donvitinh(id,diengiai) VALUES ('CAI','Cái');
                INSERT INTO danhmuc.nganhhang(id,diengiai) VALUES ('NG1','Đồ uống');
                INSERT INTO danhmuc.nhomhang(id,diengiai,idnganh) VALUES ('NH1','Nước','NG1');
                INSERT INTO danhmuc.hanghoa(id,diengiai,iddvt,dongia,idnhom) VALUES ('H1','Cà phê','CAI',15000,'NH1'),('H2','Trà','CAI',8000,'NH1');
                INSERT INTO danhmuc.khuvuc(id,diengiai) VALUES ('KV1','Tầng 1');
                INSERT INTO danhmuc.vitri(id,diengiai,idkhuvuc) VALUES ('B1','Bàn 1','KV1');
                INSERT INTO danhmuc.trangin(id,diengiai,xml) VALUES ('PELBETOR.XReports.Saleman.XRptPhieuthu','Phiếu thu','<XtraReport Name=""XRptPhieuthu"" />');");
            admin.DangNhap("admin", "1");
            Form = new XFrmMain(admin);
            Form.Show();
            Application.DoEvents();
        }

        public void Dispose() => Form.Dispose();
    }

    /// <summary>Each operation of the Saleman window, driven through its editors and buttons as a user would.</summary>
    public class SalemanTests : IClassFixture<SalemanFixture>
    {
        readonly SalemanFixture fx;
        public SalemanTests(SalemanFixture fx) { this.fx = fx; }

        T Get<T>(string name, XFrmMain form = null) => (T)typeof(XFrmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form ?? fx.Form);
        void Set(string editor, object value) { Get<DevExpress.XtraEditors.BaseEdit>(editor).EditValue = value; Application.DoEvents(); }
        /// <summary>Types text into an editor's box, which has the focus, as the keyboard does.</summary>
        void Type(string editor, string text) { var box = Get<Control>(editor).Controls[0]; box.Focus(); box.Text = text; Application.DoEvents(); }
        /// <summary>Clicks a button: it takes the focus from the editor, then acts.</summary>
        void Click(string tab, string button)
        {
            Get<TabControl>("tabMain").SelectedTab = Get<TabPage>(tab);
            Application.DoEvents();
            Get<Button>(button).Focus();
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }
        int Rows(string grid) => ((IList)Get<DevExpress.XtraGrid.GridControl>(grid).DataSource)?.Count ?? 0;
        string Thongbao => Get<Label>("lblThongBao").Text;

        /// <summary>Sells 2 coffees and 1 tea (quantities typed) at table B1 by NV1; returns the invoice number.</summary>
        string Sell()
        {
            Set("cboVitri", "B1");
            Set("cboNhanvien", "NV1");
            Set("cboHanghoa", "H1"); Type("spnSoluong", "2"); Click("tabBanhang", "btnThemDong");
            Set("cboHanghoa", "H2"); Type("spnSoluong", "1"); Click("tabBanhang", "btnThemDong");
            Click("tabBanhang", "btnLuuHoadon");
            return CmdPgSQL.GetString("SELECT sohd FROM phatsinh.hoadon ORDER BY oid DESC LIMIT 1;");
        }

        [Fact]
        public void Start_creates_every_Saleman_table()
        {
            Assert.Equal(SalemanFixture.Tables.OrderBy(x => x), fx.TablesAfterStart.OrderBy(x => x));
        }

        [Fact]
        public void Each_catalogue_is_shown()
        {
            var expected = new Dictionary<string, int> { { "Đơn vị tính", 1 }, { "Nhân viên", 2 }, { "Loại nhân viên", 1 }, { "Ngành hàng", 1 }, { "Nhóm hàng", 1 }, { "Hàng hóa", 2 }, { "Khu vực", 1 }, { "Vị trí", 1 } };
            foreach (var x in expected)
            {
                Set("cboDanhmuc", x.Key);
                Assert.Equal(x.Value, Rows("gcDanhmuc"));
            }
        }

        [Fact]
        public void A_sale_is_saved_as_an_invoice_with_its_lines()
        {
            var sohd = Sell();
            Assert.Contains(sohd, Thongbao);
            Assert.Equal("38000.00|B1|NV1", CmdPgSQL.GetString("SELECT thanhtien||'|'||idvitri||'|'||manv FROM phatsinh.hoadon WHERE sohd='" + sohd + "';"));
            Assert.Equal("H1:2,H2:1", CmdPgSQL.GetString("SELECT string_agg(idhanghoa||':'||soluong::int, ',' ORDER BY idhanghoa) FROM phatsinh.hoadonct WHERE sohd='" + sohd + "';"));
            Assert.Equal(0, Rows("gcDongBan"));
        }

        [Fact]
        public void Invoices_are_listed_with_their_lines_and_one_is_updated_then_deleted()
        {
            var sohd = Sell();
            Click("tabHoadon", "btnXemHoadon");
            var gvHoadon = Get<DevExpress.XtraGrid.Views.Grid.GridView>("gvHoadon");
            var hoadons = (List<hoadon>)Get<DevExpress.XtraGrid.GridControl>("gcHoadon").DataSource;
            gvHoadon.FocusedRowHandle = hoadons.FindIndex(x => x.sohd == sohd);
            Application.DoEvents();
            var lines = (List<hoadonct>)Get<DevExpress.XtraGrid.GridControl>("gcHoadonct").DataSource;
            Assert.Equal(2, lines.Count);

            lines.First(x => x.idhanghoa == "H1").soluong = 3;
            Click("tabHoadon", "btnCapNhat");
            Assert.Equal("53000.00", CmdPgSQL.GetString("SELECT thanhtien::text FROM phatsinh.hoadon WHERE sohd='" + sohd + "';"));
            Assert.Equal("3", CmdPgSQL.GetString("SELECT soluong::int::text FROM phatsinh.hoadonct WHERE sohd='" + sohd + "' AND idhanghoa='H1';"));

            hoadons = (List<hoadon>)Get<DevExpress.XtraGrid.GridControl>("gcHoadon").DataSource;
            gvHoadon.FocusedRowHandle = hoadons.FindIndex(x => x.sohd == sohd);
            Click("tabHoadon", "btnXoa");
            Assert.Equal("0", CmdPgSQL.GetString("SELECT (SELECT COUNT(*) FROM phatsinh.hoadon WHERE sohd='" + sohd + "') + (SELECT COUNT(*) FROM phatsinh.hoadonct WHERE sohd='" + sohd + "');"));
        }

        [Fact]
        public void A_staff_members_permissions_are_edited_and_saved()
        {
            Set("cboNhanvien", null);
            Set("cboNhanvien", "NV1");
            var ds = (List<phanquyen>)Get<DevExpress.XtraGrid.GridControl>("gcPhanquyen").DataSource;
            Assert.Equal(new[] { "tabDanhmuc", "tabBanhang", "tabHoadon", "tabPhanquyen" }, ds.Select(x => x.key));
            ds.First(x => x.key == "tabHoadon").xem = true;
            Click("tabPhanquyen", "btnLuuPhanquyen");

            Set("cboNhanvien", null);
            Set("cboNhanvien", "NV1");
            ds = (List<phanquyen>)Get<DevExpress.XtraGrid.GridControl>("gcPhanquyen").DataSource;
            Assert.Equal(new[] { "tabHoadon" }, ds.Where(x => x.xem).Select(x => x.key));
            Assert.Equal("4", CmdPgSQL.GetString("SELECT COUNT(*) FROM danhmuc.phanquyen WHERE manv='NV1' AND taikhoan='an';"));
        }

        [Fact]
        public void A_signed_in_account_sees_only_the_tabs_granted_to_it()
        {
            CmdPgSQL.ExecuteSQL("DELETE FROM danhmuc.phanquyen WHERE taikhoan='an'; INSERT INTO danhmuc.phanquyen(manv,taikhoan,key,keygroup,diengiai,xem) VALUES ('NV1','an','tabBanhang','XFrmMain','Bán hàng',true),('NV1','an','tabHoadon','XFrmMain','Hóa đơn',false);");
            var saleman = new ASaleman(null);
            Assert.Null(saleman.DangNhap("an", "1"));
            Assert.Equal("NV1", saleman.DangNhap("AN", "an1").manv);
            using (var form = new XFrmMain(saleman))
            {
                form.Show();
                Assert.Equal(new[] { "tabBanhang" }, Get<TabControl>("tabMain", form).TabPages.Cast<TabPage>().Select(x => x.Name));
            }
        }

        [Fact]
        public void The_invoice_is_printed_through_its_template()
        {
            var sohd = Sell();
            Click("tabHoadon", "btnXemHoadon");
            var hoadons = (List<hoadon>)Get<DevExpress.XtraGrid.GridControl>("gcHoadon").DataSource;
            Get<DevExpress.XtraGrid.Views.Grid.GridView>("gvHoadon").FocusedRowHandle = hoadons.FindIndex(x => x.sohd == sohd);
            Click("tabHoadon", "btnIn");
            var preview = Application.OpenForms.OfType<XFrmShowXReports>().Last();
            Assert.Equal("PELBETOR.XReports.Saleman.XRptPhieuthu", preview.XtraReport.Name);
            Assert.Equal(new[] { "Cà phê", "Trà" }, ((List<hoadonct>)preview.XtraReport.DataSource).Select(x => x.diengiai).OrderBy(x => x));
            preview.Close();
        }
    }
}
