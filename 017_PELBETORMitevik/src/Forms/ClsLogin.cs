using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Model.Mitevik.Dental;
using PELBETOR.Model.Mitevik.Dental.OnForm;

namespace PELBETOR.Forms.Login
{
    /// <summary>Signs a staff member in against danhmuc.dmnhanvien; cancelling gives a failed login.</summary>
    public static class ClsLogin
    {
        /// <summary>
        /// Lower-case hex of the MD5 over the UTF-8 text, always 32 characters. Null is hashed as
        /// "".
        /// </summary>
        public static string MaHoa(string matkhau)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(matkhau ?? "")).Select(x => x.ToString("x2")));
        }

        /// <summary>The account whose name and password match, or null.</summary>
        public static dmnhanvien DangNhap(string taikhoan, string matkhau)
        {
            // The account name matches case-insensitively and the password only by its hash, so
            // matkhau must hold the text MaHoa produces.
            var dt = CmdOver.Current.GetDataTable("SELECT * FROM danhmuc.dmnhanvien WHERE LOWER(taikhoan) = LOWER(@taikhoan) AND matkhau = @matkhau",
                new Hashtable { { "@taikhoan", taikhoan.toVString() }, { "@matkhau", MaHoa(matkhau) } });
            // If several rows match, the first one is returned.
            return dt.Rows.Count > 0 ? dt.ToListByNewtonJson<dmnhanvien>().First() : null;
        }

        public static PELBETOR.Model.Mitevik.Dental.OnForm.Login ShowWithLogin(Form owner)
        {
            // The staff table is checked before the first query against it.
            ClsDBStruc.Check(typeof(dmnhanvien));
            var login = new PELBETOR.Model.Mitevik.Dental.OnForm.Login();
            using (var form = new XFrmLogin())
            {
                // Loops until an account matches or the dialog is cancelled. After a wrong entry
                // it warns and shows the same dialog again, with the typed text kept.
                while (form.ShowDialog(owner) == DialogResult.OK)
                {
                    var nhanVien = DangNhap(form.txtTaiKhoan.Text, form.txtMatKhau.Text);
                    if (nhanVien != null)
                    {
                        login.LoginSuccess = true;
                        login.NhanVienLV = nhanVien;
                        break;
                    }
                    XMsgBox.Warn("Tài khoản hoặc mật khẩu không đúng.", form);
                }
            }
            // On cancel, LoginSuccess keeps its default and NhanVienLV stays unset.
            return login;
        }
    }

    public class XFrmLogin : Form
    {
        public TextBox txtTaiKhoan = new TextBox { Name = "txtTaiKhoan", Location = new Point(110, 15), Width = 180 };
        public TextBox txtMatKhau = new TextBox { Name = "txtMatKhau", Location = new Point(110, 45), Width = 180, UseSystemPasswordChar = true };

        public XFrmLogin()
        {
            Name = "XFrmLogin";
            Text = "Đăng nhập";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(310, 115);
            var btnDangNhap = new Button { Name = "btnDangNhap", Text = "Đăng nhập", DialogResult = DialogResult.OK, Location = new Point(110, 78), Width = 85 };
            var btnThoat = new Button { Name = "btnThoat", Text = "Thoát", DialogResult = DialogResult.Cancel, Location = new Point(205, 78), Width = 85 };
            Controls.AddRange(new Control[] {
                new Label { Text = "Tài khoản", Location = new Point(15, 18), AutoSize = true }, txtTaiKhoan,
                new Label { Text = "Mật khẩu", Location = new Point(15, 48), AutoSize = true }, txtMatKhau, btnDangNhap, btnThoat });
            // Enter submits and Esc cancels without reaching the buttons.
            AcceptButton = btnDangNhap;
            CancelButton = btnThoat;
        }
    }
}
