namespace PELBETOR.Mitevik.Dental.Forms
{
    partial class XFrmMain
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFrmMain));
            this.ribMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.cmdPhanQuyen = new DevExpress.XtraBars.BarButtonItem();
            this.cmdThamSoHT = new DevExpress.XtraBars.BarButtonItem();
            this.cmdBackupDB = new DevExpress.XtraBars.BarButtonItem();
            this.cmdCauHinhDB = new DevExpress.XtraBars.BarButtonItem();
            this.cmdLoaiNhanVien = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMNhanVien = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDangXuat = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDangXuat16 = new DevExpress.XtraBars.BarButtonItem();
            this.cmdKetThuc = new DevExpress.XtraBars.BarButtonItem();
            this.cmdKetThuc16 = new DevExpress.XtraBars.BarButtonItem();
            this.ribStatusPhienBan = new DevExpress.XtraBars.BarStaticItem();
            this.ribStatusTaiKhoanLV = new DevExpress.XtraBars.BarStaticItem();
            this.cmdDangXuat16_2 = new DevExpress.XtraBars.BarStaticItem();
            this.cmdKetThuc16_2 = new DevExpress.XtraBars.BarStaticItem();
            this.cmdTiepNhanBenhNhan = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDanhSachBenhNhan = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMLoaiCLS = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMCLS = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMBoCLS = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMDuongDung = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMDVT = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMNhaCC = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMPhanLoai = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMThuoc = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMChiDinh = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMLoiDan = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMICD = new DevExpress.XtraBars.BarButtonItem();
            this.cmdKhamBenh = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMHoiBenh = new DevExpress.XtraBars.BarButtonItem();
            this.cmdNoiDungHen = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMTinh = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMHuyen = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDMXa = new DevExpress.XtraBars.BarButtonItem();
            this.cmddmbacsi = new DevExpress.XtraBars.BarButtonItem();
            this.cmdvitrilaymau = new DevExpress.XtraBars.BarButtonItem();
            this.cmdchandoan = new DevExpress.XtraBars.BarButtonItem();
            this.cmdloaimau = new DevExpress.XtraBars.BarButtonItem();
            this.cmdnoiguimau = new DevExpress.XtraBars.BarButtonItem();
            this.cmddmhanhchanh = new DevExpress.XtraBars.BarButtonItem();
            this.cmdBaocaoxetnghiem = new DevExpress.XtraBars.BarButtonItem();
            this.cmdTiepNhanBenhNhan_maugop = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDmtramyte = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDmbenhvien = new DevExpress.XtraBars.BarButtonItem();
            this.cmdQuanlyF0 = new DevExpress.XtraBars.BarButtonItem();
            this.cmddmxetnghiem = new DevExpress.XtraBars.BarButtonItem();
            this.cmdPsxetnghiem = new DevExpress.XtraBars.BarButtonItem();
            this.cmdBCPsxetnghiem = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDmhanghoa = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDmdonvitinh = new DevExpress.XtraBars.BarButtonItem();
            this.cmdXuatHH = new DevExpress.XtraBars.BarButtonItem();
            this.cmdNhapHH = new DevExpress.XtraBars.BarButtonItem();
            this.cmdBCPshanghoaNhapkho = new DevExpress.XtraBars.BarButtonItem();
            this.cmdBCPshanghoaXuatkho = new DevExpress.XtraBars.BarButtonItem();
            this.cmdBCPshanghoaNhapxuatkho = new DevExpress.XtraBars.BarButtonItem();
            this.ribPageChucNang = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribGrpNhanBenh = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribPageBaoCao = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribPageDanhMuc = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribGrpNhanVien = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribGrpCanLamSangDV = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribPageHeThong = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribGrpQuanTriVien = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribStatus = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.MenuICon = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.xTabMdiManager = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MenuICon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTabMdiManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ribMain
            // 
            this.ribMain.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject("ribMain.ApplicationIcon")));
            this.ribMain.ExpandCollapseItem.Id = 0;
            this.ribMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribMain.ExpandCollapseItem,
            this.cmdPhanQuyen,
            this.cmdThamSoHT,
            this.cmdBackupDB,
            this.cmdCauHinhDB,
            this.cmdLoaiNhanVien,
            this.cmdDMNhanVien,
            this.cmdDangXuat,
            this.cmdDangXuat16,
            this.cmdKetThuc,
            this.cmdKetThuc16,
            this.ribStatusPhienBan,
            this.ribStatusTaiKhoanLV,
            this.cmdDangXuat16_2,
            this.cmdKetThuc16_2,
            this.cmdTiepNhanBenhNhan,
            this.cmdDanhSachBenhNhan,
            this.cmdDMLoaiCLS,
            this.cmdDMCLS,
            this.cmdDMBoCLS,
            this.cmdDMDuongDung,
            this.cmdDMDVT,
            this.cmdDMNhaCC,
            this.cmdDMPhanLoai,
            this.cmdDMThuoc,
            this.cmdDMChiDinh,
            this.cmdDMLoiDan,
            this.cmdDMICD,
            this.cmdKhamBenh,
            this.cmdDMHoiBenh,
            this.cmdNoiDungHen,
            this.cmdDMTinh,
            this.cmdDMHuyen,
            this.cmdDMXa,
            this.cmddmbacsi,
            this.cmdvitrilaymau,
            this.cmdchandoan,
            this.cmdloaimau,
            this.cmdnoiguimau,
            this.cmddmhanhchanh,
            this.cmdBaocaoxetnghiem,
            this.cmdTiepNhanBenhNhan_maugop,
            this.cmdDmtramyte,
            this.cmdDmbenhvien,
            this.cmdQuanlyF0,
            this.cmddmxetnghiem,
            this.cmdPsxetnghiem,
            this.cmdBCPsxetnghiem,
            this.cmdDmhanghoa,
            this.cmdDmdonvitinh,
            this.cmdXuatHH,
            this.cmdNhapHH,
            this.cmdBCPshanghoaNhapkho,
            this.cmdBCPshanghoaXuatkho,
            this.cmdBCPshanghoaNhapxuatkho});
            this.ribMain.Location = new System.Drawing.Point(0, 0);
            this.ribMain.MaxItemId = 42;
            this.ribMain.Name = "ribMain";
            this.ribMain.PageHeaderItemLinks.Add(this.cmdDangXuat16_2);
            this.ribMain.PageHeaderItemLinks.Add(this.cmdKetThuc16_2);
            this.ribMain.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribPageChucNang,
            this.ribPageBaoCao,
            this.ribPageDanhMuc,
            this.ribPageHeThong});
            this.ribMain.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2007;
            this.ribMain.Size = new System.Drawing.Size(766, 143);
            this.ribMain.StatusBar = this.ribStatus;
            this.ribMain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // cmdPhanQuyen
            // 
            this.cmdPhanQuyen.Caption = "Phân quyền";
            this.cmdPhanQuyen.Id = 1;
            this.cmdPhanQuyen.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdPhanQuyen.ImageOptions.Image")));
            this.cmdPhanQuyen.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdPhanQuyen.ImageOptions.LargeImage")));
            this.cmdPhanQuyen.Name = "cmdPhanQuyen";
            this.cmdPhanQuyen.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdThamSoHT
            // 
            this.cmdThamSoHT.Caption = "Thiết đặt hệ thống";
            this.cmdThamSoHT.Id = 2;
            this.cmdThamSoHT.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdThamSoHT.ImageOptions.Image")));
            this.cmdThamSoHT.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdThamSoHT.ImageOptions.LargeImage")));
            this.cmdThamSoHT.Name = "cmdThamSoHT";
            this.cmdThamSoHT.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdBackupDB
            // 
            this.cmdBackupDB.Caption = "Sao lưu dữ liệu";
            this.cmdBackupDB.Id = 3;
            this.cmdBackupDB.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdBackupDB.ImageOptions.Image")));
            this.cmdBackupDB.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdBackupDB.ImageOptions.LargeImage")));
            this.cmdBackupDB.Name = "cmdBackupDB";
            // 
            // cmdCauHinhDB
            // 
            this.cmdCauHinhDB.Caption = "Cấu hình cơ sở dữ liệu";
            this.cmdCauHinhDB.Id = 4;
            this.cmdCauHinhDB.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdCauHinhDB.ImageOptions.Image")));
            this.cmdCauHinhDB.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdCauHinhDB.ImageOptions.LargeImage")));
            this.cmdCauHinhDB.Name = "cmdCauHinhDB";
            this.cmdCauHinhDB.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdLoaiNhanVien
            // 
            this.cmdLoaiNhanVien.Caption = "Danh mục loại nhân viên";
            this.cmdLoaiNhanVien.Id = 5;
            this.cmdLoaiNhanVien.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdLoaiNhanVien.ImageOptions.Image")));
            this.cmdLoaiNhanVien.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdLoaiNhanVien.ImageOptions.LargeImage")));
            this.cmdLoaiNhanVien.Name = "cmdLoaiNhanVien";
            this.cmdLoaiNhanVien.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdDMNhanVien
            // 
            this.cmdDMNhanVien.Caption = "Danh sách nhân viên";
            this.cmdDMNhanVien.Id = 6;
            this.cmdDMNhanVien.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMNhanVien.ImageOptions.Image")));
            this.cmdDMNhanVien.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdDMNhanVien.ImageOptions.LargeImage")));
            this.cmdDMNhanVien.Name = "cmdDMNhanVien";
            this.cmdDMNhanVien.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdDangXuat
            // 
            this.cmdDangXuat.Caption = "Đăng xuất";
            this.cmdDangXuat.Id = 1;
            this.cmdDangXuat.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDangXuat.ImageOptions.Image")));
            this.cmdDangXuat.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdDangXuat.ImageOptions.LargeImage")));
            this.cmdDangXuat.Name = "cmdDangXuat";
            this.cmdDangXuat.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdDangXuat16
            // 
            this.cmdDangXuat16.Caption = "Đăng xuất";
            this.cmdDangXuat16.Id = 2;
            this.cmdDangXuat16.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDangXuat16.ImageOptions.Image")));
            this.cmdDangXuat16.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdDangXuat16.ImageOptions.LargeImage")));
            this.cmdDangXuat16.Name = "cmdDangXuat16";
            this.cmdDangXuat16.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdKetThuc
            // 
            this.cmdKetThuc.Caption = "Kết thúc";
            this.cmdKetThuc.Id = 3;
            this.cmdKetThuc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdKetThuc.ImageOptions.Image")));
            this.cmdKetThuc.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdKetThuc.ImageOptions.LargeImage")));
            this.cmdKetThuc.Name = "cmdKetThuc";
            this.cmdKetThuc.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdKetThuc16
            // 
            this.cmdKetThuc16.Caption = "Kết thúc";
            this.cmdKetThuc16.Id = 4;
            this.cmdKetThuc16.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdKetThuc16.ImageOptions.Image")));
            this.cmdKetThuc16.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdKetThuc16.ImageOptions.LargeImage")));
            this.cmdKetThuc16.Name = "cmdKetThuc16";
            this.cmdKetThuc16.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // ribStatusPhienBan
            // 
            this.ribStatusPhienBan.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribStatusPhienBan.Caption = "Phiên bản : ";
            this.ribStatusPhienBan.Id = 6;
            this.ribStatusPhienBan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribStatusPhienBan.ImageOptions.Image")));
            this.ribStatusPhienBan.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribStatusPhienBan.ImageOptions.LargeImage")));
            this.ribStatusPhienBan.Name = "ribStatusPhienBan";
            this.ribStatusPhienBan.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // ribStatusTaiKhoanLV
            // 
            this.ribStatusTaiKhoanLV.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.ribStatusTaiKhoanLV.Caption = "Tài khoản làm việc : ";
            this.ribStatusTaiKhoanLV.Id = 7;
            this.ribStatusTaiKhoanLV.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribStatusTaiKhoanLV.ImageOptions.Image")));
            this.ribStatusTaiKhoanLV.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribStatusTaiKhoanLV.ImageOptions.LargeImage")));
            this.ribStatusTaiKhoanLV.Name = "ribStatusTaiKhoanLV";
            this.ribStatusTaiKhoanLV.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdDangXuat16_2
            // 
            this.cmdDangXuat16_2.Caption = "Đăng xuất";
            this.cmdDangXuat16_2.Id = 8;
            this.cmdDangXuat16_2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDangXuat16_2.ImageOptions.Image")));
            this.cmdDangXuat16_2.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdDangXuat16_2.ImageOptions.LargeImage")));
            this.cmdDangXuat16_2.Name = "cmdDangXuat16_2";
            // 
            // cmdKetThuc16_2
            // 
            this.cmdKetThuc16_2.Caption = "Kết thúc";
            this.cmdKetThuc16_2.Id = 9;
            this.cmdKetThuc16_2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdKetThuc16_2.ImageOptions.Image")));
            this.cmdKetThuc16_2.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdKetThuc16_2.ImageOptions.LargeImage")));
            this.cmdKetThuc16_2.Name = "cmdKetThuc16_2";
            // 
            // cmdTiepNhanBenhNhan
            // 
            this.cmdTiepNhanBenhNhan.Caption = "Tiếp nhận bệnh nhân - Mẫu đơn";
            this.cmdTiepNhanBenhNhan.Id = 10;
            this.cmdTiepNhanBenhNhan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdTiepNhanBenhNhan.ImageOptions.Image")));
            this.cmdTiepNhanBenhNhan.Name = "cmdTiepNhanBenhNhan";
            this.cmdTiepNhanBenhNhan.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdDanhSachBenhNhan
            // 
            this.cmdDanhSachBenhNhan.Caption = "Danh sách bệnh nhân";
            this.cmdDanhSachBenhNhan.Id = 11;
            this.cmdDanhSachBenhNhan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDanhSachBenhNhan.ImageOptions.Image")));
            this.cmdDanhSachBenhNhan.Name = "cmdDanhSachBenhNhan";
            this.cmdDanhSachBenhNhan.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdDMLoaiCLS
            // 
            this.cmdDMLoaiCLS.Caption = "Phân loại";
            this.cmdDMLoaiCLS.Id = 1;
            this.cmdDMLoaiCLS.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMLoaiCLS.ImageOptions.Image")));
            this.cmdDMLoaiCLS.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdDMLoaiCLS.ImageOptions.LargeImage")));
            this.cmdDMLoaiCLS.Name = "cmdDMLoaiCLS";
            this.cmdDMLoaiCLS.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdDMCLS
            // 
            this.cmdDMCLS.Caption = "Cận lâm sàng, dịch vụ";
            this.cmdDMCLS.Id = 2;
            this.cmdDMCLS.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMCLS.ImageOptions.Image")));
            this.cmdDMCLS.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdDMCLS.ImageOptions.LargeImage")));
            this.cmdDMCLS.Name = "cmdDMCLS";
            this.cmdDMCLS.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdDMBoCLS
            // 
            this.cmdDMBoCLS.Caption = "Bộ cận lâm sàng";
            this.cmdDMBoCLS.Description = "Hỗ trợ tạo nhiều chỉ định trong một thao tác";
            this.cmdDMBoCLS.Id = 3;
            this.cmdDMBoCLS.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdDMBoCLS.ImageOptions.LargeImage")));
            this.cmdDMBoCLS.Name = "cmdDMBoCLS";
            this.cmdDMBoCLS.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdDMDuongDung
            // 
            this.cmdDMDuongDung.Caption = "Đường dùng";
            this.cmdDMDuongDung.Id = 4;
            this.cmdDMDuongDung.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMDuongDung.ImageOptions.Image")));
            this.cmdDMDuongDung.Name = "cmdDMDuongDung";
            // 
            // cmdDMDVT
            // 
            this.cmdDMDVT.Caption = "Đơn vị tính";
            this.cmdDMDVT.Id = 5;
            this.cmdDMDVT.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMDVT.ImageOptions.Image")));
            this.cmdDMDVT.Name = "cmdDMDVT";
            // 
            // cmdDMNhaCC
            // 
            this.cmdDMNhaCC.Caption = "Nhà cung cấp";
            this.cmdDMNhaCC.Id = 6;
            this.cmdDMNhaCC.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMNhaCC.ImageOptions.Image")));
            this.cmdDMNhaCC.Name = "cmdDMNhaCC";
            // 
            // cmdDMPhanLoai
            // 
            this.cmdDMPhanLoai.Caption = "Phân loại";
            this.cmdDMPhanLoai.Id = 9;
            this.cmdDMPhanLoai.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMPhanLoai.ImageOptions.Image")));
            this.cmdDMPhanLoai.Name = "cmdDMPhanLoai";
            // 
            // cmdDMThuoc
            // 
            this.cmdDMThuoc.Caption = "Danh mục Thuốc - VTYT";
            this.cmdDMThuoc.Id = 10;
            this.cmdDMThuoc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMThuoc.ImageOptions.Image")));
            this.cmdDMThuoc.Name = "cmdDMThuoc";
            this.cmdDMThuoc.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdDMChiDinh
            // 
            this.cmdDMChiDinh.Caption = "Chỉ định uống";
            this.cmdDMChiDinh.Id = 11;
            this.cmdDMChiDinh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMChiDinh.ImageOptions.Image")));
            this.cmdDMChiDinh.Name = "cmdDMChiDinh";
            // 
            // cmdDMLoiDan
            // 
            this.cmdDMLoiDan.Caption = "Lời dặn";
            this.cmdDMLoiDan.Id = 12;
            this.cmdDMLoiDan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMLoiDan.ImageOptions.Image")));
            this.cmdDMLoiDan.Name = "cmdDMLoiDan";
            // 
            // cmdDMICD
            // 
            this.cmdDMICD.Caption = "Tên chẩn đoán (ICD)";
            this.cmdDMICD.Id = 13;
            this.cmdDMICD.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMICD.ImageOptions.Image")));
            this.cmdDMICD.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdDMICD.ImageOptions.LargeImage")));
            this.cmdDMICD.Name = "cmdDMICD";
            this.cmdDMICD.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdKhamBenh
            // 
            this.cmdKhamBenh.Caption = "Khám bệnh";
            this.cmdKhamBenh.Id = 14;
            this.cmdKhamBenh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdKhamBenh.ImageOptions.Image")));
            this.cmdKhamBenh.Name = "cmdKhamBenh";
            this.cmdKhamBenh.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // cmdDMHoiBenh
            // 
            this.cmdDMHoiBenh.Caption = "Lý do khám";
            this.cmdDMHoiBenh.Id = 15;
            this.cmdDMHoiBenh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMHoiBenh.ImageOptions.Image")));
            this.cmdDMHoiBenh.Name = "cmdDMHoiBenh";
            // 
            // cmdNoiDungHen
            // 
            this.cmdNoiDungHen.Caption = "Tái khám";
            this.cmdNoiDungHen.Id = 16;
            this.cmdNoiDungHen.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdNoiDungHen.ImageOptions.Image")));
            this.cmdNoiDungHen.Name = "cmdNoiDungHen";
            // 
            // cmdDMTinh
            // 
            this.cmdDMTinh.Caption = "Tỉnh (thành phố)";
            this.cmdDMTinh.Id = 18;
            this.cmdDMTinh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMTinh.ImageOptions.Image")));
            this.cmdDMTinh.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdDMTinh.ImageOptions.LargeImage")));
            this.cmdDMTinh.Name = "cmdDMTinh";
            this.cmdDMTinh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // cmdDMHuyen
            // 
            this.cmdDMHuyen.Caption = "Huyện (quận)";
            this.cmdDMHuyen.Id = 19;
            this.cmdDMHuyen.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMHuyen.ImageOptions.Image")));
            this.cmdDMHuyen.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdDMHuyen.ImageOptions.LargeImage")));
            this.cmdDMHuyen.Name = "cmdDMHuyen";
            this.cmdDMHuyen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // cmdDMXa
            // 
            this.cmdDMXa.Caption = "Xã (thị trấn)";
            this.cmdDMXa.Id = 20;
            this.cmdDMXa.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMXa.ImageOptions.Image")));
            this.cmdDMXa.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdDMXa.ImageOptions.LargeImage")));
            this.cmdDMXa.Name = "cmdDMXa";
            this.cmdDMXa.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // cmddmbacsi
            // 
            this.cmddmbacsi.Caption = "Bác sĩ chỉ định";
            this.cmddmbacsi.Id = 21;
            this.cmddmbacsi.ImageOptions.Image = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_16x16;
            this.cmddmbacsi.ImageOptions.LargeImage = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_32x32;
            this.cmddmbacsi.Name = "cmddmbacsi";
            this.cmddmbacsi.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // cmdvitrilaymau
            // 
            this.cmdvitrilaymau.Caption = "Vị trí lấy mẫu";
            this.cmdvitrilaymau.Id = 22;
            this.cmdvitrilaymau.ImageOptions.Image = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_16x161;
            this.cmdvitrilaymau.ImageOptions.LargeImage = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_32x321;
            this.cmdvitrilaymau.Name = "cmdvitrilaymau";
            this.cmdvitrilaymau.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // cmdchandoan
            // 
            this.cmdchandoan.Caption = "Chẩn đoán";
            this.cmdchandoan.Id = 23;
            this.cmdchandoan.ImageOptions.Image = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_16x162;
            this.cmdchandoan.ImageOptions.LargeImage = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_32x322;
            this.cmdchandoan.Name = "cmdchandoan";
            this.cmdchandoan.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // cmdloaimau
            // 
            this.cmdloaimau.Caption = "Loại mẫu";
            this.cmdloaimau.Id = 24;
            this.cmdloaimau.ImageOptions.Image = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_16x163;
            this.cmdloaimau.ImageOptions.LargeImage = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_32x323;
            this.cmdloaimau.Name = "cmdloaimau";
            this.cmdloaimau.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // cmdnoiguimau
            // 
            this.cmdnoiguimau.Caption = "Nơi gửi mẫu";
            this.cmdnoiguimau.Id = 25;
            this.cmdnoiguimau.ImageOptions.Image = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_16x164;
            this.cmdnoiguimau.ImageOptions.LargeImage = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_32x324;
            this.cmdnoiguimau.Name = "cmdnoiguimau";
            this.cmdnoiguimau.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // cmddmhanhchanh
            // 
            this.cmddmhanhchanh.Caption = "DM hành chánh";
            this.cmddmhanhchanh.Id = 26;
            this.cmddmhanhchanh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmddmhanhchanh.ImageOptions.Image")));
            this.cmddmhanhchanh.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmddmhanhchanh.ImageOptions.LargeImage")));
            this.cmddmhanhchanh.Name = "cmddmhanhchanh";
            this.cmddmhanhchanh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // cmdBaocaoxetnghiem
            // 
            this.cmdBaocaoxetnghiem.Caption = "Tình hình xét nghiệm";
            this.cmdBaocaoxetnghiem.Id = 27;
            this.cmdBaocaoxetnghiem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdBaocaoxetnghiem.ImageOptions.Image")));
            this.cmdBaocaoxetnghiem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdBaocaoxetnghiem.ImageOptions.LargeImage")));
            this.cmdBaocaoxetnghiem.Name = "cmdBaocaoxetnghiem";
            this.cmdBaocaoxetnghiem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // cmdTiepNhanBenhNhan_maugop
            // 
            this.cmdTiepNhanBenhNhan_maugop.Caption = "Tiếp nhận bệnh nhân - Mẫu gộp";
            this.cmdTiepNhanBenhNhan_maugop.Id = 28;
            this.cmdTiepNhanBenhNhan_maugop.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdTiepNhanBenhNhan_maugop.ImageOptions.Image")));
            this.cmdTiepNhanBenhNhan_maugop.Name = "cmdTiepNhanBenhNhan_maugop";
            this.cmdTiepNhanBenhNhan_maugop.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // cmdDmtramyte
            // 
            this.cmdDmtramyte.Caption = "Danh mục trạm y tế";
            this.cmdDmtramyte.Id = 29;
            this.cmdDmtramyte.ImageOptions.Image = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_16x16;
            this.cmdDmtramyte.Name = "cmdDmtramyte";
            this.cmdDmtramyte.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.cmdDmtramyte.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // cmdDmbenhvien
            // 
            this.cmdDmbenhvien.Caption = "Danh mục bệnh viện";
            this.cmdDmbenhvien.Id = 30;
            this.cmdDmbenhvien.ImageOptions.Image = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_16x16;
            this.cmdDmbenhvien.Name = "cmdDmbenhvien";
            this.cmdDmbenhvien.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.cmdDmbenhvien.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // cmdQuanlyF0
            // 
            this.cmdQuanlyF0.Caption = "Danh sách F0";
            this.cmdQuanlyF0.Id = 31;
            this.cmdQuanlyF0.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdQuanlyF0.ImageOptions.Image")));
            this.cmdQuanlyF0.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdQuanlyF0.ImageOptions.LargeImage")));
            this.cmdQuanlyF0.Name = "cmdQuanlyF0";
            this.cmdQuanlyF0.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.cmdQuanlyF0.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // cmddmxetnghiem
            // 
            this.cmddmxetnghiem.Caption = "Danh mục Xét nghiệm";
            this.cmddmxetnghiem.Id = 32;
            this.cmddmxetnghiem.ImageOptions.Image = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_32x324;
            this.cmddmxetnghiem.Name = "cmddmxetnghiem";
            this.cmddmxetnghiem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.cmddmxetnghiem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // cmdPsxetnghiem
            // 
            this.cmdPsxetnghiem.Caption = "Số liệu xét nghiệm";
            this.cmdPsxetnghiem.Id = 33;
            this.cmdPsxetnghiem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdPsxetnghiem.ImageOptions.Image")));
            this.cmdPsxetnghiem.Name = "cmdPsxetnghiem";
            this.cmdPsxetnghiem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.cmdPsxetnghiem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // cmdBCPsxetnghiem
            // 
            this.cmdBCPsxetnghiem.Caption = "Số liệu thực hiện xét nghiệm";
            this.cmdBCPsxetnghiem.Id = 34;
            this.cmdBCPsxetnghiem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdBCPsxetnghiem.ImageOptions.Image")));
            this.cmdBCPsxetnghiem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdBCPsxetnghiem.ImageOptions.LargeImage")));
            this.cmdBCPsxetnghiem.Name = "cmdBCPsxetnghiem";
            this.cmdBCPsxetnghiem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.cmdBCPsxetnghiem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // cmdDmhanghoa
            // 
            this.cmdDmhanghoa.Caption = "Danh mục hàng hóa";
            this.cmdDmhanghoa.Id = 35;
            this.cmdDmhanghoa.ImageOptions.LargeImage = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_32x32;
            this.cmdDmhanghoa.Name = "cmdDmhanghoa";
            this.cmdDmhanghoa.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.cmdDmhanghoa.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // cmdDmdonvitinh
            // 
            this.cmdDmdonvitinh.Caption = "Đơn vị tính";
            this.cmdDmdonvitinh.Id = 36;
            this.cmdDmdonvitinh.ImageOptions.Image = global::PELBETOR.Mitevik.Dental.Properties.Resources.list_16x16;
            this.cmdDmdonvitinh.Name = "cmdDmdonvitinh";
            this.cmdDmdonvitinh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.cmdDmdonvitinh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // cmdXuatHH
            // 
            this.cmdXuatHH.Caption = "Xuất hàng hóa";
            this.cmdXuatHH.Id = 37;
            this.cmdXuatHH.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdXuatHH.ImageOptions.Image")));
            this.cmdXuatHH.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdXuatHH.ImageOptions.LargeImage")));
            this.cmdXuatHH.Name = "cmdXuatHH";
            this.cmdXuatHH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // cmdNhapHH
            // 
            this.cmdNhapHH.Caption = "Nhập hàng hóa";
            this.cmdNhapHH.Id = 38;
            this.cmdNhapHH.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdNhapHH.ImageOptions.Image")));
            this.cmdNhapHH.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmdNhapHH.ImageOptions.LargeImage")));
            this.cmdNhapHH.Name = "cmdNhapHH";
            this.cmdNhapHH.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.cmdNhapHH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // cmdBCPshanghoaNhapkho
            // 
            this.cmdBCPshanghoaNhapkho.Caption = "Nhập kho";
            this.cmdBCPshanghoaNhapkho.Id = 39;
            this.cmdBCPshanghoaNhapkho.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdBCPshanghoaNhapkho.ImageOptions.Image")));
            this.cmdBCPshanghoaNhapkho.Name = "cmdBCPshanghoaNhapkho";
            this.cmdBCPshanghoaNhapkho.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.cmdBCPshanghoaNhapkho.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // cmdBCPshanghoaXuatkho
            // 
            this.cmdBCPshanghoaXuatkho.Caption = "Xuất kho";
            this.cmdBCPshanghoaXuatkho.Id = 40;
            this.cmdBCPshanghoaXuatkho.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdBCPshanghoaXuatkho.ImageOptions.Image")));
            this.cmdBCPshanghoaXuatkho.Name = "cmdBCPshanghoaXuatkho";
            this.cmdBCPshanghoaXuatkho.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.cmdBCPshanghoaXuatkho.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // cmdBCPshanghoaNhapxuatkho
            // 
            this.cmdBCPshanghoaNhapxuatkho.Caption = "Nhập xuất kho";
            this.cmdBCPshanghoaNhapxuatkho.Id = 41;
            this.cmdBCPshanghoaNhapxuatkho.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdBCPshanghoaNhapxuatkho.ImageOptions.Image")));
            this.cmdBCPshanghoaNhapxuatkho.Name = "cmdBCPshanghoaNhapxuatkho";
            this.cmdBCPshanghoaNhapxuatkho.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.cmdBCPshanghoaNhapxuatkho.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribMain_ItemClick);
            // 
            // ribPageChucNang
            // 
            this.ribPageChucNang.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribGrpNhanBenh,
            this.ribbonPageGroup4,
            this.ribbonPageGroup5,
            this.ribbonPageGroup8});
            this.ribPageChucNang.Name = "ribPageChucNang";
            this.ribPageChucNang.Text = "Chức năng";
            // 
            // ribGrpNhanBenh
            // 
            this.ribGrpNhanBenh.ItemLinks.Add(this.cmdTiepNhanBenhNhan);
            this.ribGrpNhanBenh.ItemLinks.Add(this.cmdTiepNhanBenhNhan_maugop);
            this.ribGrpNhanBenh.Name = "ribGrpNhanBenh";
            this.ribGrpNhanBenh.ShowCaptionButton = false;
            this.ribGrpNhanBenh.Text = "Thông tin tiếp nhận";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.cmdQuanlyF0);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Quản lý điều trị F0 tại nhà";
            this.ribbonPageGroup4.Visible = false;
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.cmdPsxetnghiem);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "Quản lý xét nghiệm";
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.ItemLinks.Add(this.cmdNhapHH);
            this.ribbonPageGroup8.ItemLinks.Add(this.cmdXuatHH);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.Text = "Hàng hóa";
            // 
            // ribPageBaoCao
            // 
            this.ribPageBaoCao.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup6,
            this.ribbonPageGroup9});
            this.ribPageBaoCao.Name = "ribPageBaoCao";
            this.ribPageBaoCao.Text = "Báo cáo";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.cmdBaocaoxetnghiem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.cmdBCPsxetnghiem);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            // 
            // ribbonPageGroup9
            // 
            this.ribbonPageGroup9.ItemLinks.Add(this.cmdBCPshanghoaNhapkho);
            this.ribbonPageGroup9.ItemLinks.Add(this.cmdBCPshanghoaXuatkho);
            this.ribbonPageGroup9.ItemLinks.Add(this.cmdBCPshanghoaNhapxuatkho);
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            this.ribbonPageGroup9.Text = "Hàng hóa";
            // 
            // ribPageDanhMuc
            // 
            this.ribPageDanhMuc.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribGrpNhanVien,
            this.ribGrpCanLamSangDV,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup7});
            this.ribPageDanhMuc.Name = "ribPageDanhMuc";
            this.ribPageDanhMuc.Text = "Danh mục";
            // 
            // ribGrpNhanVien
            // 
            this.ribGrpNhanVien.ItemLinks.Add(this.cmdLoaiNhanVien);
            this.ribGrpNhanVien.ItemLinks.Add(this.cmdDMNhanVien);
            this.ribGrpNhanVien.Name = "ribGrpNhanVien";
            this.ribGrpNhanVien.ShowCaptionButton = false;
            this.ribGrpNhanVien.Text = "Nhân viên";
            // 
            // ribGrpCanLamSangDV
            // 
            this.ribGrpCanLamSangDV.ItemLinks.Add(this.cmdDMCLS);
            this.ribGrpCanLamSangDV.ItemLinks.Add(this.cmddmxetnghiem);
            this.ribGrpCanLamSangDV.Name = "ribGrpCanLamSangDV";
            this.ribGrpCanLamSangDV.ShowCaptionButton = false;
            this.ribGrpCanLamSangDV.Text = "Cận lâm sàng, dịch vụ";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.cmdDMTinh);
            this.ribbonPageGroup2.ItemLinks.Add(this.cmdDMHuyen);
            this.ribbonPageGroup2.ItemLinks.Add(this.cmdDMXa);
            this.ribbonPageGroup2.ItemLinks.Add(this.cmddmbacsi);
            this.ribbonPageGroup2.ItemLinks.Add(this.cmdvitrilaymau);
            this.ribbonPageGroup2.ItemLinks.Add(this.cmdchandoan);
            this.ribbonPageGroup2.ItemLinks.Add(this.cmdloaimau);
            this.ribbonPageGroup2.ItemLinks.Add(this.cmdnoiguimau);
            this.ribbonPageGroup2.ItemLinks.Add(this.cmddmhanhchanh);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Danh mục khác";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.cmdDmtramyte);
            this.ribbonPageGroup3.ItemLinks.Add(this.cmdDmbenhvien);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Điều trị F0 tại nhà";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.cmdDmhanghoa);
            this.ribbonPageGroup7.ItemLinks.Add(this.cmdDmdonvitinh);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.Text = "Hàng hóa";
            // 
            // ribPageHeThong
            // 
            this.ribPageHeThong.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribGrpQuanTriVien});
            this.ribPageHeThong.Name = "ribPageHeThong";
            this.ribPageHeThong.Text = "Hệ thống";
            // 
            // ribGrpQuanTriVien
            // 
            this.ribGrpQuanTriVien.ItemLinks.Add(this.cmdPhanQuyen);
            this.ribGrpQuanTriVien.ItemLinks.Add(this.cmdThamSoHT);
            this.ribGrpQuanTriVien.ItemLinks.Add(this.cmdBackupDB);
            this.ribGrpQuanTriVien.ItemLinks.Add(this.cmdCauHinhDB);
            this.ribGrpQuanTriVien.Name = "ribGrpQuanTriVien";
            this.ribGrpQuanTriVien.ShowCaptionButton = false;
            this.ribGrpQuanTriVien.Text = "Quản trị hệ thống";
            // 
            // ribStatus
            // 
            this.ribStatus.ItemLinks.Add(this.ribStatusPhienBan);
            this.ribStatus.ItemLinks.Add(this.ribStatusTaiKhoanLV);
            this.ribStatus.Location = new System.Drawing.Point(0, 365);
            this.ribStatus.Name = "ribStatus";
            this.ribStatus.Ribbon = this.ribMain;
            this.ribStatus.Size = new System.Drawing.Size(766, 31);
            // 
            // MenuICon
            // 
            this.MenuICon.ItemLinks.Add(this.cmdThamSoHT);
            this.MenuICon.ItemLinks.Add(this.cmdCauHinhDB);
            this.MenuICon.ItemLinks.Add(this.cmdDangXuat);
            this.MenuICon.ItemLinks.Add(this.cmdKetThuc);
            this.MenuICon.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesText;
            this.MenuICon.Name = "MenuICon";
            this.MenuICon.Ribbon = this.ribMain;
            // 
            // xTabMdiManager
            // 
            this.xTabMdiManager.MdiParent = this;
            // 
            // XFrmMain
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 396);
            this.Controls.Add(this.ribStatus);
            this.Controls.Add(this.ribMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "XFrmMain";
            this.Ribbon = this.ribMain;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribStatus;
            this.Text = "Mitevik.Dental - Quản lý xét nghiệm Covid";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.XFrmMain_Load);
            this.MdiChildActivate += new System.EventHandler(this.XFrmMain_MdiChildActivate);
            ((System.ComponentModel.ISupportInitialize)(this.ribMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MenuICon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTabMdiManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraBars.Ribbon.RibbonControl ribMain;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribPageChucNang;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribStatus;
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xTabMdiManager;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribPageBaoCao;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribPageDanhMuc;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribPageHeThong;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu MenuICon;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribGrpQuanTriVien;
        private DevExpress.XtraBars.BarButtonItem cmdPhanQuyen;
        private DevExpress.XtraBars.BarButtonItem cmdThamSoHT;
        private DevExpress.XtraBars.BarButtonItem cmdBackupDB;
        private DevExpress.XtraBars.BarButtonItem cmdCauHinhDB;
        private DevExpress.XtraBars.BarButtonItem cmdLoaiNhanVien;
        private DevExpress.XtraBars.BarButtonItem cmdDMNhanVien;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribGrpNhanVien;
        private DevExpress.XtraBars.BarButtonItem cmdDangXuat;
        private DevExpress.XtraBars.BarButtonItem cmdKetThuc;
        private DevExpress.XtraBars.BarButtonItem cmdDangXuat16;
        private DevExpress.XtraBars.BarButtonItem cmdKetThuc16;
        private DevExpress.XtraBars.BarStaticItem ribStatusPhienBan;
        private DevExpress.XtraBars.BarStaticItem ribStatusTaiKhoanLV;
        private DevExpress.XtraBars.BarStaticItem cmdDangXuat16_2;
        private DevExpress.XtraBars.BarStaticItem cmdKetThuc16_2;
        private DevExpress.XtraBars.BarButtonItem cmdTiepNhanBenhNhan;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribGrpNhanBenh;
        private DevExpress.XtraBars.BarButtonItem cmdDanhSachBenhNhan;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribGrpCanLamSangDV;
        private DevExpress.XtraBars.BarButtonItem cmdDMLoaiCLS;
        private DevExpress.XtraBars.BarButtonItem cmdDMCLS;
        private DevExpress.XtraBars.BarButtonItem cmdDMBoCLS;
        private DevExpress.XtraBars.BarButtonItem cmdDMDuongDung;
        private DevExpress.XtraBars.BarButtonItem cmdDMDVT;
        private DevExpress.XtraBars.BarButtonItem cmdDMNhaCC;
        private DevExpress.XtraBars.BarButtonItem cmdDMPhanLoai;
        private DevExpress.XtraBars.BarButtonItem cmdDMThuoc;
        private DevExpress.XtraBars.BarButtonItem cmdDMChiDinh;
        private DevExpress.XtraBars.BarButtonItem cmdDMLoiDan;
        private DevExpress.XtraBars.BarButtonItem cmdDMICD;
        private DevExpress.XtraBars.BarButtonItem cmdKhamBenh;
        private DevExpress.XtraBars.BarButtonItem cmdDMHoiBenh;
        private DevExpress.XtraBars.BarButtonItem cmdNoiDungHen;
        private DevExpress.XtraBars.BarButtonItem cmdDMTinh;
        private DevExpress.XtraBars.BarButtonItem cmdDMHuyen;
        private DevExpress.XtraBars.BarButtonItem cmdDMXa;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem cmddmbacsi;
        private DevExpress.XtraBars.BarButtonItem cmdvitrilaymau;
        private DevExpress.XtraBars.BarButtonItem cmdchandoan;
        private DevExpress.XtraBars.BarButtonItem cmdloaimau;
        private DevExpress.XtraBars.BarButtonItem cmdnoiguimau;
        private DevExpress.XtraBars.BarButtonItem cmddmhanhchanh;
        private DevExpress.XtraBars.BarButtonItem cmdBaocaoxetnghiem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem cmdTiepNhanBenhNhan_maugop;
        private DevExpress.XtraBars.BarButtonItem cmdDmtramyte;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem cmdDmbenhvien;
        private DevExpress.XtraBars.BarButtonItem cmdQuanlyF0;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem cmddmxetnghiem;
        private DevExpress.XtraBars.BarButtonItem cmdPsxetnghiem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem cmdBCPsxetnghiem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.BarButtonItem cmdDmhanghoa;
        private DevExpress.XtraBars.BarButtonItem cmdDmdonvitinh;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.BarButtonItem cmdXuatHH;
        private DevExpress.XtraBars.BarButtonItem cmdNhapHH;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.BarButtonItem cmdBCPshanghoaNhapkho;
        private DevExpress.XtraBars.BarButtonItem cmdBCPshanghoaXuatkho;
        private DevExpress.XtraBars.BarButtonItem cmdBCPshanghoaNhapxuatkho;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
    }
}
