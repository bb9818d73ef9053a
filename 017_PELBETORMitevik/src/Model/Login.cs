using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;

namespace PELBETOR.Model.Mitevik.Dental.OnForm
{
    /// <summary>The result of signing in: whether it succeeded and the staff account that works.</summary>
    public class Login
    {
        public bool LoginSuccess { get; set; }
        public dmnhanvien NhanVienLV { get; set; } = new dmnhanvien();
    }
}

namespace PELBETOR.Model.Mitevik.Dental
{
    /// <summary>
    /// A staff account: the sign-in name, the name shown and the password's MD5 (hex). The table
    /// danhmuc.dmnhanvien is the one the staff entity of rr_sale describes too; the columns agree.
    /// </summary>
    [Category("danhmuc")]
    public class dmnhanvien
    {
        [Key]
        [Display(AutoGenerateField = true, Name = "Tài khoản", GroupName = "varchar(25)")]
        public string TaiKhoan { get; set; } = "";

        [Display(AutoGenerateField = true, Name = "Họ tên", GroupName = "varchar(255)")]
        public string HoTen { get; set; } = "";

        [Display(AutoGenerateField = true, Name = "Mật khẩu", GroupName = "varchar(500)")]
        public string MatKhau { get; set; } = "";

        public long oid { get; set; }
    }

    /// <summary>One ribbon item that an account may use.</summary>
    [Category("danhmuc")]
    public class QuyenMenu
    {
        [Display(AutoGenerateField = true, Name = "Tài khoản", GroupName = "varchar(25)")]
        public string TaiKhoan { get; set; }

        [Display(AutoGenerateField = true, Name = "Menu", GroupName = "varchar(100)")]
        public string Menu { get; set; }
    }

    /// <summary>Trims the ribbon to the items granted to an account; signing out and exiting stay.</summary>
    public class PSQuyenMenu_AD
    {
        public static bool IsAlwaysOn(string menu) => menu.StartsWith("cmdDangXuat") || menu.StartsWith("cmdKetThuc");

        public static string[] DsMenu(string taikhoan)
        {
            ClsDBStruc.Check(typeof(QuyenMenu));
            return CmdOver.Current.GetDataTable("SELECT menu FROM danhmuc.quyenmenu WHERE taikhoan = @taikhoan", new Hashtable { { "@taikhoan", taikhoan } })
                .Rows.Cast<System.Data.DataRow>().Select(x => x[0].toVString()).ToArray();
        }

        public void PhanQuyen(ref RibbonControl ribbon, dmnhanvien nhanVien)
        {
            var dsMenu = DsMenu(nhanVien.TaiKhoan);
            foreach (BarItem item in ribbon.Items)
                if (item is BarButtonItem && !IsAlwaysOn(item.Name))
                    item.Visibility = dsMenu.Contains(item.Name) ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
    }
}
