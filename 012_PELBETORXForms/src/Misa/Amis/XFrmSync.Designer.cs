namespace PELBETOR.XForms.Misa.Amis {
    partial class XFrmSync {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFrmSync));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnDong = new DevExpress.XtraEditors.SimpleButton();
            this.btnDongBo = new DevExpress.XtraEditors.SimpleButton();
            this.btnXem = new DevExpress.XtraEditors.SimpleButton();
            this.ckCaThang = new DevExpress.XtraEditors.CheckEdit();
            this.dateEdit_ngaykt = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_ngaybd = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.xpage_DanhSach = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_DanhSach = new DevExpress.XtraGrid.GridControl();
            this.gview_DanhSach = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMabn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMakb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaba = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHoten = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTuoi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGioitinh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiachi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMathe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtabData = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckCaThang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_ngaykt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_ngaykt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_ngaybd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_ngaybd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.xpage_DanhSach.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_DanhSach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gview_DanhSach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtabData)).BeginInit();
            this.xtabData.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnDong);
            this.panelControl1.Controls.Add(this.btnDongBo);
            this.panelControl1.Controls.Add(this.btnXem);
            this.panelControl1.Controls.Add(this.ckCaThang);
            this.panelControl1.Controls.Add(this.dateEdit_ngaykt);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.dateEdit_ngaybd);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1074, 89);
            this.panelControl1.TabIndex = 0;
            // 
            // btnDong
            // 
            this.btnDong.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDong.Appearance.Options.UseFont = true;
            this.btnDong.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDong.ImageOptions.Image")));
            this.btnDong.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnDong.Location = new System.Drawing.Point(723, 10);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(75, 23);
            this.btnDong.TabIndex = 3;
            this.btnDong.Text = "Đóng";
            this.btnDong.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnDongBo
            // 
            this.btnDongBo.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDongBo.Appearance.Options.UseFont = true;
            this.btnDongBo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDongBo.ImageOptions.Image")));
            this.btnDongBo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnDongBo.Location = new System.Drawing.Point(221, 44);
            this.btnDongBo.Name = "btnDongBo";
            this.btnDongBo.Size = new System.Drawing.Size(100, 30);
            this.btnDongBo.TabIndex = 3;
            this.btnDongBo.Text = "Đồng bộ";
            this.btnDongBo.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnXem
            // 
            this.btnXem.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXem.Appearance.Options.UseFont = true;
            this.btnXem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnXem.ImageOptions.Image")));
            this.btnXem.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnXem.Location = new System.Drawing.Point(613, 11);
            this.btnXem.Name = "btnXem";
            this.btnXem.Size = new System.Drawing.Size(75, 23);
            this.btnXem.TabIndex = 3;
            this.btnXem.Text = "Xem";
            this.btnXem.Click += new System.EventHandler(this.btn_Click);
            // 
            // ckCaThang
            // 
            this.ckCaThang.Location = new System.Drawing.Point(532, 13);
            this.ckCaThang.Name = "ckCaThang";
            this.ckCaThang.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCaThang.Properties.Appearance.Options.UseFont = true;
            this.ckCaThang.Properties.Caption = "Cả tháng";
            this.ckCaThang.Size = new System.Drawing.Size(75, 19);
            this.ckCaThang.TabIndex = 2;
            this.ckCaThang.CheckedChanged += new System.EventHandler(this.ckCaThang_CheckedChanged);
            // 
            // dateEdit_ngaykt
            // 
            this.dateEdit_ngaykt.EditValue = null;
            this.dateEdit_ngaykt.Location = new System.Drawing.Point(426, 12);
            this.dateEdit_ngaykt.Name = "dateEdit_ngaykt";
            this.dateEdit_ngaykt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateEdit_ngaykt.Properties.Appearance.Options.UseFont = true;
            this.dateEdit_ngaykt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_ngaykt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_ngaykt.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_ngaykt.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(368, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Đến ngày";
            // 
            // dateEdit_ngaybd
            // 
            this.dateEdit_ngaybd.EditValue = null;
            this.dateEdit_ngaybd.Location = new System.Drawing.Point(221, 12);
            this.dateEdit_ngaybd.Name = "dateEdit_ngaybd";
            this.dateEdit_ngaybd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateEdit_ngaybd.Properties.Appearance.Options.UseFont = true;
            this.dateEdit_ngaybd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_ngaybd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_ngaybd.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_ngaybd.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(169, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Từ ngày";
            // 
            // panelControl2
            // 
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 643);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1074, 10);
            this.panelControl2.TabIndex = 1;
            // 
            // xpage_DanhSach
            // 
            this.xpage_DanhSach.Controls.Add(this.gridControl_DanhSach);
            this.xpage_DanhSach.Image = ((System.Drawing.Image)(resources.GetObject("xpage_DanhSach.Image")));
            this.xpage_DanhSach.Name = "xpage_DanhSach";
            this.xpage_DanhSach.Size = new System.Drawing.Size(1068, 523);
            this.xpage_DanhSach.Text = "Danh sách đồng bộ";
            // 
            // gridControl_DanhSach
            // 
            this.gridControl_DanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_DanhSach.EmbeddedNavigator.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridControl_DanhSach.EmbeddedNavigator.Appearance.Options.UseFont = true;
            this.gridControl_DanhSach.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl_DanhSach.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl_DanhSach.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl_DanhSach.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl_DanhSach.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl_DanhSach.EmbeddedNavigator.TextStringFormat = "Dòng {0} / {1}";
            this.gridControl_DanhSach.Location = new System.Drawing.Point(0, 0);
            this.gridControl_DanhSach.MainView = this.gview_DanhSach;
            this.gridControl_DanhSach.Name = "gridControl_DanhSach";
            this.gridControl_DanhSach.Size = new System.Drawing.Size(1068, 523);
            this.gridControl_DanhSach.TabIndex = 0;
            this.gridControl_DanhSach.UseEmbeddedNavigator = true;
            this.gridControl_DanhSach.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gview_DanhSach});
            // 
            // gview_DanhSach
            // 
            this.gview_DanhSach.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gview_DanhSach.Appearance.FocusedRow.Options.UseFont = true;
            this.gview_DanhSach.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gview_DanhSach.Appearance.HeaderPanel.Options.UseFont = true;
            this.gview_DanhSach.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gview_DanhSach.Appearance.Row.Options.UseFont = true;
            this.gview_DanhSach.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.gview_DanhSach.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gview_DanhSach.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gview_DanhSach.Appearance.SelectedRow.Options.UseFont = true;
            this.gview_DanhSach.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMabn,
            this.colMakb,
            this.colMaba,
            this.colHoten,
            this.colTuoi,
            this.colGioitinh,
            this.colDiachi,
            this.colMathe,
            this.colSoct});
            this.gview_DanhSach.GridControl = this.gridControl_DanhSach;
            this.gview_DanhSach.Name = "gview_DanhSach";
            this.gview_DanhSach.OptionsBehavior.AutoExpandAllGroups = true;
            this.gview_DanhSach.OptionsCustomization.AllowRowSizing = true;
            this.gview_DanhSach.OptionsNavigation.EnterMoveNextColumn = true;
            this.gview_DanhSach.OptionsSelection.MultiSelect = true;
            this.gview_DanhSach.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gview_DanhSach.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.gview_DanhSach.OptionsView.RowAutoHeight = true;
            this.gview_DanhSach.OptionsView.ShowAutoFilterRow = true;
            this.gview_DanhSach.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gview_DanhSach.OptionsView.ShowGroupPanel = false;
            // 
            // colMabn
            // 
            this.colMabn.Caption = "Mã bệnh nhân";
            this.colMabn.FieldName = "mabn";
            this.colMabn.Name = "colMabn";
            this.colMabn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colMabn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMabn.OptionsColumn.AllowMove = false;
            this.colMabn.OptionsColumn.AllowShowHide = false;
            this.colMabn.OptionsColumn.ReadOnly = true;
            this.colMabn.Visible = true;
            this.colMabn.VisibleIndex = 1;
            this.colMabn.Width = 130;
            // 
            // colMakb
            // 
            this.colMakb.Caption = "Mã khám bệnh";
            this.colMakb.FieldName = "makb";
            this.colMakb.Name = "colMakb";
            this.colMakb.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colMakb.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMakb.OptionsColumn.AllowMove = false;
            this.colMakb.OptionsColumn.AllowShowHide = false;
            this.colMakb.OptionsColumn.ReadOnly = true;
            this.colMakb.Visible = true;
            this.colMakb.VisibleIndex = 2;
            this.colMakb.Width = 124;
            // 
            // colMaba
            // 
            this.colMaba.Caption = "Mã bệnh án";
            this.colMaba.FieldName = "maba";
            this.colMaba.Name = "colMaba";
            this.colMaba.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colMaba.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaba.OptionsColumn.AllowMove = false;
            this.colMaba.OptionsColumn.AllowShowHide = false;
            this.colMaba.OptionsColumn.ReadOnly = true;
            this.colMaba.Visible = true;
            this.colMaba.VisibleIndex = 3;
            this.colMaba.Width = 153;
            // 
            // colHoten
            // 
            this.colHoten.Caption = "Họ tên";
            this.colHoten.FieldName = "bn_hoten";
            this.colHoten.Name = "colHoten";
            this.colHoten.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colHoten.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colHoten.OptionsColumn.AllowMove = false;
            this.colHoten.OptionsColumn.AllowShowHide = false;
            this.colHoten.OptionsColumn.ReadOnly = true;
            this.colHoten.Visible = true;
            this.colHoten.VisibleIndex = 4;
            this.colHoten.Width = 189;
            // 
            // colTuoi
            // 
            this.colTuoi.Caption = "Tuổi";
            this.colTuoi.FieldName = "tuoi";
            this.colTuoi.Name = "colTuoi";
            this.colTuoi.OptionsColumn.AllowEdit = false;
            this.colTuoi.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colTuoi.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTuoi.OptionsColumn.AllowMove = false;
            this.colTuoi.OptionsColumn.AllowShowHide = false;
            this.colTuoi.OptionsColumn.ReadOnly = true;
            this.colTuoi.Visible = true;
            this.colTuoi.VisibleIndex = 5;
            this.colTuoi.Width = 73;
            // 
            // colGioitinh
            // 
            this.colGioitinh.Caption = "Giới tính";
            this.colGioitinh.FieldName = "gioitinh";
            this.colGioitinh.Name = "colGioitinh";
            this.colGioitinh.OptionsColumn.AllowEdit = false;
            this.colGioitinh.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colGioitinh.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGioitinh.OptionsColumn.AllowMove = false;
            this.colGioitinh.OptionsColumn.AllowShowHide = false;
            this.colGioitinh.OptionsColumn.ReadOnly = true;
            this.colGioitinh.Visible = true;
            this.colGioitinh.VisibleIndex = 6;
            this.colGioitinh.Width = 90;
            // 
            // colDiachi
            // 
            this.colDiachi.Caption = "Địa chỉ";
            this.colDiachi.FieldName = "diachi";
            this.colDiachi.Name = "colDiachi";
            this.colDiachi.OptionsColumn.AllowEdit = false;
            this.colDiachi.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDiachi.OptionsColumn.AllowMove = false;
            this.colDiachi.OptionsColumn.AllowShowHide = false;
            this.colDiachi.OptionsColumn.ReadOnly = true;
            this.colDiachi.Visible = true;
            this.colDiachi.VisibleIndex = 7;
            this.colDiachi.Width = 385;
            // 
            // colMathe
            // 
            this.colMathe.Caption = "Mã thẻ";
            this.colMathe.FieldName = "mathe";
            this.colMathe.Name = "colMathe";
            this.colMathe.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colMathe.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMathe.OptionsColumn.AllowMove = false;
            this.colMathe.OptionsColumn.AllowShowHide = false;
            this.colMathe.OptionsColumn.ReadOnly = true;
            this.colMathe.Visible = true;
            this.colMathe.VisibleIndex = 8;
            this.colMathe.Width = 197;
            // 
            // colSoct
            // 
            this.colSoct.Caption = "Số chứng từ";
            this.colSoct.FieldName = "soct";
            this.colSoct.Name = "colSoct";
            this.colSoct.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colSoct.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoct.OptionsColumn.AllowMove = false;
            this.colSoct.OptionsColumn.AllowShowHide = false;
            this.colSoct.OptionsColumn.ReadOnly = true;
            this.colSoct.Visible = true;
            this.colSoct.VisibleIndex = 9;
            this.colSoct.Width = 220;
            // 
            // xtabData
            // 
            this.xtabData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtabData.Location = new System.Drawing.Point(0, 89);
            this.xtabData.Name = "xtabData";
            this.xtabData.SelectedTabPage = this.xpage_DanhSach;
            this.xtabData.Size = new System.Drawing.Size(1074, 554);
            this.xtabData.TabIndex = 2;
            this.xtabData.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xpage_DanhSach});
            // 
            // XFrmSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1074, 653);
            this.Controls.Add(this.xtabData);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "XFrmSync";
            this.Text = "Đồng bộ MISA";
            this.Load += new System.EventHandler(this.XFrmSync_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckCaThang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_ngaykt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_ngaykt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_ngaybd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_ngaybd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.xpage_DanhSach.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_DanhSach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gview_DanhSach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtabData)).EndInit();
            this.xtabData.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraTab.XtraTabPage xpage_DanhSach;
        private DevExpress.XtraGrid.GridControl gridControl_DanhSach;
        private DevExpress.XtraGrid.Views.Grid.GridView gview_DanhSach;
        private DevExpress.XtraTab.XtraTabControl xtabData;
        private DevExpress.XtraEditors.DateEdit dateEdit_ngaybd;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit_ngaykt;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnXem;
        private DevExpress.XtraEditors.CheckEdit ckCaThang;
        private DevExpress.XtraEditors.SimpleButton btnDong;
        private DevExpress.XtraGrid.Columns.GridColumn colMabn;
        private DevExpress.XtraGrid.Columns.GridColumn colMakb;
        private DevExpress.XtraGrid.Columns.GridColumn colMaba;
        private DevExpress.XtraGrid.Columns.GridColumn colHoten;
        private DevExpress.XtraGrid.Columns.GridColumn colTuoi;
        private DevExpress.XtraGrid.Columns.GridColumn colGioitinh;
        private DevExpress.XtraGrid.Columns.GridColumn colDiachi;
        private DevExpress.XtraGrid.Columns.GridColumn colMathe;
        private DevExpress.XtraGrid.Columns.GridColumn colSoct;
        private DevExpress.XtraEditors.SimpleButton btnDongBo;
    }
}
