namespace PELBETOR.XForms.HosAdmin
{
    partial class XFrmAutoUpdate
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
            this.btnXem = new DevExpress.XtraEditors.SimpleButton();
            this.btnCaiDat = new DevExpress.XtraEditors.SimpleButton();
            this.btnCapNhat = new DevExpress.XtraEditors.SimpleButton();
            this.btnXoa = new DevExpress.XtraEditors.SimpleButton();
            this.btnKhoiDongLai = new DevExpress.XtraEditors.SimpleButton();
            this.lblThongBao = new DevExpress.XtraEditors.LabelControl();
            this.gcModule = new DevExpress.XtraGrid.GridControl();
            this.gvModule = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenFile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Height = 34;
            this.pnlTop.Name = "pnlTop";
            this.btnXem.Name = "btnXem";
            this.btnXem.Text = "Xem";
            this.btnCaiDat.Name = "btnCaiDat";
            this.btnCaiDat.Text = "Cài vào kho";
            this.btnCapNhat.Name = "btnCapNhat";
            this.btnCapNhat.Text = "Cập nhật máy này";
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Text = "Xóa module";
            this.btnKhoiDongLai.Enabled = false;
            this.btnKhoiDongLai.Name = "btnKhoiDongLai";
            this.btnKhoiDongLai.Text = "Khởi động lại";
            this.lblThongBao.Name = "lblThongBao";
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnXem, this.btnCaiDat, this.btnCapNhat, this.btnXoa, this.btnKhoiDongLai, this.lblThongBao });
            // 
            // gcModule
            // 
            this.gcModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcModule.MainView = this.gvModule;
            this.gcModule.Name = "gcModule";
            this.colStt.Caption = "STT";
            this.colStt.FieldName = "Stt";
            this.colStt.Visible = true;
            this.colModule.Caption = "Phân hệ";
            this.colModule.FieldName = "Module";
            this.colModule.Visible = true;
            this.colTenFile.Caption = "Tập tin thực thi";
            this.colTenFile.FieldName = "TenFile";
            this.colTenFile.Visible = true;
            this.colVersion.Caption = "Phiên bản";
            this.colVersion.FieldName = "Version";
            this.colVersion.Visible = true;
            this.gvModule.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colStt, this.colModule, this.colTenFile, this.colVersion });
            this.gvModule.OptionsBehavior.Editable = false;
            // 
            // XFrmAutoUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gcModule);
            this.Controls.Add(this.pnlTop);
            this.Name = "XFrmAutoUpdate";
            this.Text = "Cập nhật module";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel pnlTop;
        private DevExpress.XtraEditors.SimpleButton btnXem;
        private DevExpress.XtraEditors.SimpleButton btnCaiDat;
        private DevExpress.XtraEditors.SimpleButton btnCapNhat;
        private DevExpress.XtraEditors.SimpleButton btnXoa;
        private DevExpress.XtraEditors.SimpleButton btnKhoiDongLai;
        private DevExpress.XtraEditors.LabelControl lblThongBao;
        private DevExpress.XtraGrid.GridControl gcModule;
        private DevExpress.XtraGrid.Views.Grid.GridView gvModule;
        private DevExpress.XtraGrid.Columns.GridColumn colStt;
        private DevExpress.XtraGrid.Columns.GridColumn colModule;
        private DevExpress.XtraGrid.Columns.GridColumn colTenFile;
        private DevExpress.XtraGrid.Columns.GridColumn colVersion;
    }
}
