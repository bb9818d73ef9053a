namespace PELBETOR.XForms.Saleman
{
    partial class XFrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.FlowLayoutPanel();
            this.lblVitri = new DevExpress.XtraEditors.LabelControl();
            this.cboVitri = new DevExpress.XtraEditors.LookUpEdit();
            this.lblNhanvien = new DevExpress.XtraEditors.LabelControl();
            this.cboNhanvien = new DevExpress.XtraEditors.LookUpEdit();
            this.lblThongBao = new DevExpress.XtraEditors.LabelControl();
            this.tabMain = new DevExpress.XtraTab.XtraTabControl();
            this.tabDanhmuc = new DevExpress.XtraTab.XtraTabPage();
            this.cboDanhmuc = new DevExpress.XtraEditors.LookUpEdit();
            this.gcDanhmuc = new DevExpress.XtraGrid.GridControl();
            this.gvDanhmuc = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabBanhang = new DevExpress.XtraTab.XtraTabPage();
            this.pnlBanhang = new System.Windows.Forms.FlowLayoutPanel();
            this.cboHanghoa = new DevExpress.XtraEditors.LookUpEdit();
            this.spnSoluong = new DevExpress.XtraEditors.SpinEdit();
            this.btnThemDong = new DevExpress.XtraEditors.SimpleButton();
            this.btnLuuHoadon = new DevExpress.XtraEditors.SimpleButton();
            this.gcDongBan = new DevExpress.XtraGrid.GridControl();
            this.gvDongBan = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabHoadon = new DevExpress.XtraTab.XtraTabPage();
            this.pnlHoadon = new System.Windows.Forms.FlowLayoutPanel();
            this.btnXemHoadon = new DevExpress.XtraEditors.SimpleButton();
            this.btnCapNhat = new DevExpress.XtraEditors.SimpleButton();
            this.btnXoa = new DevExpress.XtraEditors.SimpleButton();
            this.btnIn = new DevExpress.XtraEditors.SimpleButton();
            this.gcHoadon = new DevExpress.XtraGrid.GridControl();
            this.gvHoadon = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcHoadonct = new DevExpress.XtraGrid.GridControl();
            this.gvHoadonct = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPhanquyen = new DevExpress.XtraTab.XtraTabPage();
            this.btnLuuPhanquyen = new DevExpress.XtraEditors.SimpleButton();
            this.gcPhanquyen = new DevExpress.XtraGrid.GridControl();
            this.gvPhanquyen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Height = 34;
            this.pnlTop.Name = "pnlTop";
            this.lblVitri.Name = "lblVitri";
            this.lblVitri.Text = "Vị trí";
            this.cboVitri.Name = "cboVitri";
            this.cboVitri.Width = 200;
            this.cboVitri.Properties.DisplayMember = "diengiai";
            this.cboVitri.Properties.ValueMember = "id";
            this.lblNhanvien.Name = "lblNhanvien";
            this.lblNhanvien.Text = "Nhân viên";
            this.cboNhanvien.Name = "cboNhanvien";
            this.cboNhanvien.Width = 200;
            this.cboNhanvien.Properties.DisplayMember = "hoten";
            this.cboNhanvien.Properties.ValueMember = "manv";
            this.lblThongBao.Name = "lblThongBao";
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblVitri, this.cboVitri, this.lblNhanvien, this.cboNhanvien, this.lblThongBao });
            // 
            // tabDanhmuc
            // 
            this.cboDanhmuc.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboDanhmuc.Name = "cboDanhmuc";
            this.gcDanhmuc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDanhmuc.MainView = this.gvDanhmuc;
            this.gcDanhmuc.Name = "gcDanhmuc";
            this.gvDanhmuc.OptionsBehavior.Editable = false;
            this.tabDanhmuc.Controls.Add(this.gcDanhmuc);
            this.tabDanhmuc.Controls.Add(this.cboDanhmuc);
            this.tabDanhmuc.Name = "tabDanhmuc";
            this.tabDanhmuc.Text = "Danh mục";
            // 
            // tabBanhang
            // 
            this.pnlBanhang.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBanhang.Height = 34;
            this.pnlBanhang.Name = "pnlBanhang";
            this.cboHanghoa.Name = "cboHanghoa";
            this.cboHanghoa.Width = 240;
            this.cboHanghoa.Properties.DisplayMember = "diengiai";
            this.cboHanghoa.Properties.ValueMember = "id";
            this.spnSoluong.Name = "spnSoluong";
            this.spnSoluong.Value = 1;
            this.btnThemDong.Name = "btnThemDong";
            this.btnThemDong.Text = "Thêm hàng";
            this.btnLuuHoadon.Name = "btnLuuHoadon";
            this.btnLuuHoadon.Text = "Lưu hóa đơn";
            this.btnLuuHoadon.Width = 100;
            this.pnlBanhang.Controls.AddRange(new System.Windows.Forms.Control[] { this.cboHanghoa, this.spnSoluong, this.btnThemDong, this.btnLuuHoadon });
            this.gcDongBan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDongBan.MainView = this.gvDongBan;
            this.gcDongBan.Name = "gcDongBan";
            this.tabBanhang.Controls.Add(this.gcDongBan);
            this.tabBanhang.Controls.Add(this.pnlBanhang);
            this.tabBanhang.Name = "tabBanhang";
            this.tabBanhang.Text = "Bán hàng";
            // 
            // tabHoadon
            // 
            this.pnlHoadon.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHoadon.Height = 34;
            this.pnlHoadon.Name = "pnlHoadon";
            this.btnXemHoadon.Name = "btnXemHoadon";
            this.btnXemHoadon.Text = "Xem";
            this.btnCapNhat.Name = "btnCapNhat";
            this.btnCapNhat.Text = "Cập nhật";
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Text = "Xóa";
            this.btnIn.Name = "btnIn";
            this.btnIn.Text = "In";
            this.pnlHoadon.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnXemHoadon, this.btnCapNhat, this.btnXoa, this.btnIn });
            this.gcHoadon.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcHoadon.Height = 200;
            this.gcHoadon.MainView = this.gvHoadon;
            this.gcHoadon.Name = "gcHoadon";
            this.gvHoadon.OptionsBehavior.Editable = false;
            this.gcHoadonct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcHoadonct.MainView = this.gvHoadonct;
            this.gcHoadonct.Name = "gcHoadonct";
            this.tabHoadon.Controls.Add(this.gcHoadonct);
            this.tabHoadon.Controls.Add(this.gcHoadon);
            this.tabHoadon.Controls.Add(this.pnlHoadon);
            this.tabHoadon.Name = "tabHoadon";
            this.tabHoadon.Text = "Hóa đơn";
            // 
            // tabPhanquyen
            // 
            this.btnLuuPhanquyen.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnLuuPhanquyen.Name = "btnLuuPhanquyen";
            this.btnLuuPhanquyen.Text = "Lưu phân quyền";
            this.gcPhanquyen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPhanquyen.MainView = this.gvPhanquyen;
            this.gcPhanquyen.Name = "gcPhanquyen";
            this.tabPhanquyen.Controls.Add(this.gcPhanquyen);
            this.tabPhanquyen.Controls.Add(this.btnLuuPhanquyen);
            this.tabPhanquyen.Name = "tabPhanquyen";
            this.tabPhanquyen.Text = "Phân quyền";
            // 
            // tabMain
            // 
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Name = "tabMain";
            this.tabMain.TabPages.AddRange(new System.Windows.Forms.TabPage[] { this.tabDanhmuc, this.tabBanhang, this.tabHoadon, this.tabPhanquyen });
            // 
            // XFrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.pnlTop);
            this.Name = "XFrmMain";
            this.Text = "Saleman";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel pnlTop;
        private DevExpress.XtraEditors.LabelControl lblVitri;
        private DevExpress.XtraEditors.LookUpEdit cboVitri;
        private DevExpress.XtraEditors.LabelControl lblNhanvien;
        private DevExpress.XtraEditors.LookUpEdit cboNhanvien;
        private DevExpress.XtraEditors.LabelControl lblThongBao;
        private DevExpress.XtraTab.XtraTabControl tabMain;
        private DevExpress.XtraTab.XtraTabPage tabDanhmuc;
        private DevExpress.XtraEditors.LookUpEdit cboDanhmuc;
        private DevExpress.XtraGrid.GridControl gcDanhmuc;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDanhmuc;
        private DevExpress.XtraTab.XtraTabPage tabBanhang;
        private System.Windows.Forms.FlowLayoutPanel pnlBanhang;
        private DevExpress.XtraEditors.LookUpEdit cboHanghoa;
        private DevExpress.XtraEditors.SpinEdit spnSoluong;
        private DevExpress.XtraEditors.SimpleButton btnThemDong;
        private DevExpress.XtraEditors.SimpleButton btnLuuHoadon;
        private DevExpress.XtraGrid.GridControl gcDongBan;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDongBan;
        private DevExpress.XtraTab.XtraTabPage tabHoadon;
        private System.Windows.Forms.FlowLayoutPanel pnlHoadon;
        private DevExpress.XtraEditors.SimpleButton btnXemHoadon;
        private DevExpress.XtraEditors.SimpleButton btnCapNhat;
        private DevExpress.XtraEditors.SimpleButton btnXoa;
        private DevExpress.XtraEditors.SimpleButton btnIn;
        private DevExpress.XtraGrid.GridControl gcHoadon;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHoadon;
        private DevExpress.XtraGrid.GridControl gcHoadonct;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHoadonct;
        private DevExpress.XtraTab.XtraTabPage tabPhanquyen;
        private DevExpress.XtraEditors.SimpleButton btnLuuPhanquyen;
        private DevExpress.XtraGrid.GridControl gcPhanquyen;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPhanquyen;
    }
}
