/*
 * Hosts the main ribbon window. The constructor sets the editor and grid localizers and the
 * version caption, then the Load handler runs sign-in, which either shows the account in the
 * status bar and trims the ribbon by permissions or exits the application. Every ribbon click goes
 * through one handler that switches on the clicked item's Name and opens the matching child form
 * in the tabbed MDI area, passing along the current Login. Sign-out closes the other open forms
 * and runs sign-in again, so objLogin and the ribbon's visibility are replaced for each session.
 * Activating an MDI child maximizes it and collapses the ribbon, and with no active child the
 * ribbon expands again.
 */
using System;
using System.Windows.Forms;
using PELBETOR.CtrlDev;
using PELBETOR.Common;
using PELBETOR.Mitevik.Dental.Forms;
using PELBETOR.Forms.Login;
using PELBETOR.Model.Mitevik.Dental;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using PELBETOR.Model.Mitevik.Dental.Forms;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.Mitevik.F0.Forms;
using PELBETOR.Mitevik.Xetnghiem;
using PELBETOR.Mitevik.Xetnghiem.Forms;

namespace PELBETOR.Mitevik.Dental.Forms
{
    public partial class XFrmMain : RibbonForm
    {
        #region Class 

        /// <summary>
        /// Holds the current session's Login; each sign-in replaces it, and most child forms opened
        /// from the ribbon receive it.
        /// </summary>
        Login objLogin = null;
        /// <summary>
        /// Created once in the constructor and reused by every sign-in to apply the account's menu
        /// rights to ribMain.
        /// </summary>
        PSQuyenMenu_AD objPhanQuyen = null;
        #endregion

        #region Private frame work 
        /// <summary>
        /// Asks for confirmation first; on a no answer nothing happens and the window stays open.
        /// </summary>
        private void KetThuc()
        {
            if (XMsgBox.Ques("Chắc chắn kết thúc.?", this))
            {
                this.Dispose(true);
                this.Close();
                Application.Exit();
            }
        }
        /// <summary>
        /// Signs out only after confirmation, closing every other open form before the login is
        /// shown again.
        /// </summary>
        private void DangXuat()
        {
            if (XMsgBox.Ques("Chắc chắn đăng xuất.?", this))
            {
                // Walks the collection from the end because closing a form removes it from
                // Application.OpenForms, which would shift the indices of a forward loop.
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    // Matches by the form's Name, so any form named "XFrmMain", this main window
                    // among them, stays open.
                    if (Application.OpenForms[i].Name != "XFrmMain")
                    {
                        Application.OpenForms[i].Close();
                    }
                }
                DangNhap();
            }
        }
        private void DangNhap()
        {
            // Shows the login dialog with this form as owner and stores the returned Login in
            // objLogin, so later clicks pass the new session on.
            objLogin = ClsLogin.ShowWithLogin(this);
            if (objLogin.LoginSuccess)
            {
                // Puts the account name and full name into the left-aligned status item so the
                // signed-in account stays visible.
                ribStatusTaiKhoanLV.Caption = ClsExtensionMethods.toVFormat("Tài khoản làm việc: {0} - {1}", objLogin.NhanVienLV.TaiKhoan, objLogin.NhanVienLV.HoTen);
                // Each sign-in starts from the whole ribbon (the items a former account lost shown again), then the account's rights trim it.
                foreach (BarItem item in ribMain.Items) if (item.Visibility == BarItemVisibility.Never) item.Visibility = BarItemVisibility.Always;
                // Anyone whose account name lowercases to "admin" keeps every ribbon item; all other
                // users get the ribbon trimmed by their menu permissions.
                if (objLogin.NhanVienLV.TaiKhoan.ToLower() != "admin")
                {
                    // Passes the ribbon by ref so the permission object works on the live control,
                    // after the visibility reset above.
                    objPhanQuyen.PhanQuyen(ref ribMain, objLogin.NhanVienLV);
                }
            }
            else
            {
                // A login that does not succeed ends the whole application, so the main window
                // cannot be used without a signed-in account.
                this.Dispose(true);
                this.Close();
                Application.Exit();
            }
        }
        #endregion

        public XFrmMain(Login login = null)
        {
            // Builds the designer controls first, since the version caption set below needs
            // ribStatusPhienBan to exist.
            InitializeComponent();

            #region Vietnamese for Editor
            // These localizers are set through static Active properties, so every editor and grid
            // created afterwards uses them, not only this form's.
            DevExpress.XtraEditors.Controls.Localizer.Active = new VietnameEditorsLocalizer();
            DevExpress.XtraGrid.Localization.GridLocalizer.Active = new VnGridLocalizer();
            #endregion

            #region Declare 
            // Gives objLogin a non-null value before the first sign-in runs in the Load handler.
            objLogin = new Login();
            // Fills the right-aligned status item with the version string read from ClsAppRun.
            ribStatusPhienBan.Caption = ClsExtensionMethods.toVFormat("Phiên bản: {0}", ClsAppRun.versionOfPELBETOR);
            objPhanQuyen = new PSQuyenMenu_AD();
            #endregion
        }

        private void XFrmMain_Load(object sender, EventArgs e)
        {
            // DangNhap applies the account's rights to the ribbon, as on every later sign-in.
            DangNhap();
        }
        #region Event Control
        private void ShowDanhMuc(ItemClickEventArgs e, object objDanhMuc)
        {
            // Opens the shared XFrmDanhMuc list form with the clicked item's Name as key and its
            // Caption as title, handing it an object of the list's model type from
            // ObjectProperties.newOf.
            ClsShowForm.ShowWithKey(typeof(XFrmDanhMuc), this, e.Item.Name, e.Item.Caption, objDanhMuc, objLogin);
        }
        private void ShowDanhMucTheoNVSTT(ItemClickEventArgs e, object objDanhMuc)
        {
            // Same as ShowDanhMuc but opens XFrmDMTheoNVSTT instead.
            ClsShowForm.ShowWithKey(typeof(XFrmDMTheoNVSTT), this, e.Item.Name, e.Item.Caption, objDanhMuc, objLogin);
        }

        /// <summary>
        /// Dispatches on e.Item.Name, so renaming an item in the designer without changing its case
        /// label leaves the click with no effect; a name with no case falls through the switch
        /// silently.
        /// </summary>
        private void ribMain_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                switch (e.Item.Name)
                {
                    #region Menu function
                    case "cmdDanhSachBenhNhan":
                        // Both patient entries open XFrmKhamBenh under their own item name as key
                        // and differ only in the v_Dock value passed.
                        ClsShowForm.ShowWithKey(typeof(XFrmKhamBenh), this, e.Item.Name, objLogin, XFrmKhamBenh.v_Dock.full);
                        break;
                    case "cmdKhamBenh":
                        ClsShowForm.ShowWithKey(typeof(XFrmKhamBenh), this, e.Item.Name, objLogin, XFrmKhamBenh.v_Dock.left);
                        break;
                    case "cmdTiepNhanBenhNhan":
                        // The two registration entries share XFrmDangky and differ only in the two
                        // booleans: true,false for the Mẫu đơn item and false,true for the Mẫu gộp
                        // item.
                        ClsShowForm.ShowWithKey(typeof(XFrmDangky), this, e.Item.Name, objLogin,true,false);
                        break;
                    case "cmdTiepNhanBenhNhan_maugop":
                        ClsShowForm.ShowWithKey(typeof(XFrmDangky), this, e.Item.Name, objLogin, false, true);
                        break;
                    case "cmdPsxetnghiem":
                        ClsShowForm.ShowWithKey(typeof(Xetnghiem.Forms.XFrmPsxetnghiem), this, e.Item.Name, objLogin);
                        break;
                    case "cmdXuatHH":
                        // Stock export and import share XFrmPshanghoa, told apart by
                        // v_HanghoaLoaiXN.Export or Import; their keys stay distinct because each
                        // uses its own item Name.
                        ClsShowForm.ShowWithKey(typeof(XFrmPshanghoa), this, e.Item.Name, objLogin, v_HanghoaLoaiXN.Export);
                        break;
                    case "cmdNhapHH":
                        ClsShowForm.ShowWithKey(typeof(XFrmPshanghoa), this, e.Item.Name, objLogin, v_HanghoaLoaiXN.Import);
                        break;
                    case "cmdBaocaoxetnghiem":
                        ClsShowForm.ShowWithKey(typeof(XFrmBaocao), this, e.Item.Name, objLogin);
                        break;
                    case "cmdBCPsxetnghiem":
                        ClsShowForm.ShowWithKey(typeof(Xetnghiem.Forms.XFrmBCPsxetnghiem), this, e.Item.Name, objLogin);
                        break;
                    case "cmdBCPshanghoaNhapkho":
                        // The import and export stock reports share XFrmBCHanghoa with the same
                        // Import/Export switch, while the combined report uses its own form.
                        ClsShowForm.ShowWithKey(typeof(XFrmBCHanghoa), this, e.Item.Name, objLogin, v_HanghoaLoaiXN.Import);
                        break;
                    case "cmdBCPshanghoaXuatkho":
                        ClsShowForm.ShowWithKey(typeof(XFrmBCHanghoa), this, e.Item.Name, objLogin, v_HanghoaLoaiXN.Export);
                        break;
                    case "cmdBCPshanghoaNhapxuatkho":
                        ClsShowForm.ShowWithKey(typeof(XFrmBCTonkhoHanghoa), this, e.Item.Name, objLogin);
                        break;
                    #endregion
                    #region Menu dashboard
                    #endregion
                    #region Menu danh mục
                    case "cmdNoiDungHen":
                        // These five lists all go through XFrmDMTheoNVSTT, each with its own model
                        // type.
                        ShowDanhMucTheoNVSTT(e, ObjectProperties.newOf<DMNoiDungHen>());
                        break;
                    case "cmdDMHoiBenh":
                        ShowDanhMucTheoNVSTT(e, ObjectProperties.newOf<DMHoiBenh>());
                        break;
                    case "cmdDMICD":
                        ShowDanhMucTheoNVSTT(e, ObjectProperties.newOf<DMICD>());
                        break;
                    case "cmdDMLoiDan":
                        ShowDanhMucTheoNVSTT(e, ObjectProperties.newOf<DMLoiDan>());
                        break;
                    case "cmdDMChiDinh":
                        ShowDanhMucTheoNVSTT(e, ObjectProperties.newOf<DMChiDinh>());
                        break;
                    case "cmdDMThuoc":
                        // Forms opened through Show get no item key or caption, unlike the
                        // ShowWithKey cases.
                        ClsShowForm.Show(typeof(XFrmDMThuoc), this, objLogin);
                        break;
                    case "cmdDMPhanLoai":
                        ShowDanhMuc(e, ObjectProperties.newOf<DMPhanLoai>());
                        break;
                    case "cmdDMNuocSX":
                        ShowDanhMuc(e, ObjectProperties.newOf<DMNuocSX>());
                        break;
                    case "cmdDMNhaCC":
                        ShowDanhMuc(e, ObjectProperties.newOf<DMNhaCC>());
                        break;
                    case "cmdDMDVT":
                        ShowDanhMuc(e, ObjectProperties.newOf<DMDVT>());
                        break;
                    case "cmdDMDuongDung":
                        ShowDanhMuc(e, ObjectProperties.newOf<DMDuongDung>());
                        break;
                    case "cmdDMBoCLS":
                        ShowDanhMuc(e, ObjectProperties.newOf<DMBoCLS>());
                        break;
                    case "cmdDMCLS":
                        ClsShowForm.Show(typeof(XFrmDMCLS), this, objLogin);
                        break;
                    case "cmdDMLoaiCLS":
                        ClsShowForm.Show(typeof(XFrmDMLoaiCLS), this, objLogin);
                        break;
                    case "cmddmxetnghiem":
                        ClsShowForm.Show(typeof(PELBETOR.Mitevik.Xetnghiem.Forms.XFrmDmxetnghiem), this, objLogin);
                        break;
                    //Tỉnh thành
                    case "cmdDMTinh":
                        ClsShowForm.Show(typeof(XFrmDMTinh), this, objLogin);
                        break;
                    case "cmdDMHuyen":
                        ClsShowForm.Show(typeof(XFrmDMHuyen), this, objLogin);
                        break;
                    case "cmdDMXa":
                        ClsShowForm.Show(typeof(XFrmDMXa), this, objLogin);
                        break;
                    case "cmddmbacsi":
                        ClsShowForm.Show(typeof(XFrmdmbacsi), this, objLogin);
                        break;
                    case "cmdvitrilaymau":
                        ClsShowForm.Show(typeof(XFrmvitrilaymau), this, objLogin);
                        break;
                    case "cmdchandoan":
                        ClsShowForm.Show(typeof(XFrmchandoan), this, objLogin);
                        break;
                    case "cmdloaimau":
                        ClsShowForm.Show(typeof(XFrmloaimau), this, objLogin);
                        break;
                    case "cmdnoiguimau":
                        ClsShowForm.Show(typeof(XFrmnoiguimau), this, objLogin);
                        break;
                    case "cmddmhanhchanh":
                        ClsShowForm.Show(typeof(XFrmdmhanhchinh), this, objLogin);
                        break;
                    case "cmdDmdonvitinh":
                        ClsShowForm.Show(typeof(PELBETOR.Mitevik.Xetnghiem.Forms.XFrmDmdonvitinh), this, objLogin);
                        break;
                    case "cmdDmhanghoa":
                        ClsShowForm.Show(typeof(PELBETOR.Mitevik.Xetnghiem.Forms.XFrmDmhanghoa), this, objLogin);
                        break;
                    case "cmdDmtramyte":
                        ClsShowForm.Show(typeof(XFrmDmtramxa), this, objLogin);
                        break;
                    case "cmdDmbenhvien":
                        ClsShowForm.Show(typeof(XFrmDmbenhvien), this, objLogin);
                        break;
                    case "cmdQuanlyF0":
                        ClsShowForm.Show(typeof(XFrmQuanly), this, objLogin,"");
                        break;
                    #endregion
                    #region Menu Hệ thống
                    case "cmdLoaiNhanVien":
                        // Employee types reuse the generic XFrmDanhMuc form with the DMLoaiNV
                        // model.
                        ShowDanhMuc(e, ObjectProperties.newOf<DMLoaiNV>());
                        break;
                    case "cmdDMNhanVien":
                        ClsShowForm.Show(typeof(XFrmDMNhanVien), this, objLogin);
                        break;
                    case "cmdPhanQuyen":
                        // The permission editor receives ribMain itself instead of the Login.
                        ClsShowForm.Show(typeof(XFrmPhanQuyen), this, ribMain);
                        break;
                    case "cmdThamSoHT":
                        // The system settings form gets null as its argument.
                        ClsShowForm.Show(typeof(XFrmThamSoHT), this, null);
                        break;
                    case "cmdCauHinhDB":
                        // Database configuration goes straight to the PostgreSQL helper instead of
                        // opening a child form.
                        ClsPostgres.CmdPgSQL.ShowCauHinhCSDL();
                        break;
                    #region Menu for user

                    // The three sign-out item names share one path into DangXuat.
                    case "cmdDangXuat":
                    case "cmdDangXuat16":
                    case "cmdDangXuat16_2":
                        DangXuat();
                        break;
                    #endregion
                    // Likewise the three exit item names all lead to KetThuc and its confirmation.
                    case "cmdKetThuc":
                    case "cmdKetThuc16":
                    case "cmdKetThuc16_2":
                        KetThuc();
                        break;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // An exception thrown while opening a form is caught here and shown with the
                // item's name and caption, so it does not escape the click handler.
                XMsgBox.Error(ClsExtensionMethods.toVFormat("Lỗi thao tác [{0}] - {1}", e.Item.Name, e.Item.Caption), ex, this);
            }
        }
        private void XFrmMain_MdiChildActivate(object sender, EventArgs e)
        {
            // ActiveMdiChild is null when no child is active, such as after the last child closes.
            if (ActiveMdiChild.IsNotNull())
            {
                ActiveMdiChild.WindowState = FormWindowState.Maximized;
                // Collapsing the ribbon leaves more room for the maximized child; the else branch
                // expands it again once no child is active.
                ribMain.Minimized = true;
            }
            else
                ribMain.Minimized = false;
        }
        #endregion
    }
}
