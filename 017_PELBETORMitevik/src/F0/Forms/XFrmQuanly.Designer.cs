namespace PELBETOR.Mitevik.F0.Forms
{
    partial class XFrmQuanly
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFrmQuanly));
            this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
            this.pnlFill = new DevExpress.XtraEditors.PanelControl();
            this.pnlDown = new DevExpress.XtraEditors.PanelControl();
            this.pnl_D_Fill = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlNgay = new DevExpress.XtraLayout.LayoutControl();
            this.importDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.xChooseFile = new PELBETOR.XControl.XChooseFile();
            this.denNgayDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.tuNgayDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlGroupNgay = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pnl_D_Down = new DevExpress.XtraEditors.PanelControl();
            this.xButton = new PELBETOR.XControl.XButton();
            this.grpTramyte = new DevExpress.XtraEditors.GroupControl();
            this.checkTramyte = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
            this.panelControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_D_Fill)).BeginInit();
            this.pnl_D_Fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlNgay)).BeginInit();
            this.layoutControlNgay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.denNgayDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.denNgayDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tuNgayDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tuNgayDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_D_Down)).BeginInit();
            this.pnl_D_Down.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpTramyte)).BeginInit();
            this.grpTramyte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkTramyte.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlMain
            // 
            this.panelControlMain.Controls.Add(this.pnlFill);
            this.panelControlMain.Controls.Add(this.pnlDown);
            this.panelControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlMain.Location = new System.Drawing.Point(0, 43);
            this.panelControlMain.Name = "panelControlMain";
            this.panelControlMain.Size = new System.Drawing.Size(800, 343);
            this.panelControlMain.TabIndex = 0;
            // 
            // pnlFill
            // 
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(2, 2);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(796, 211);
            this.pnlFill.TabIndex = 1;
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.pnl_D_Fill);
            this.pnlDown.Controls.Add(this.pnl_D_Down);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(2, 213);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(796, 128);
            this.pnlDown.TabIndex = 0;
            // 
            // pnl_D_Fill
            // 
            this.pnl_D_Fill.Controls.Add(this.layoutControlNgay);
            this.pnl_D_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_D_Fill.Location = new System.Drawing.Point(2, 2);
            this.pnl_D_Fill.Name = "pnl_D_Fill";
            this.pnl_D_Fill.Size = new System.Drawing.Size(792, 84);
            this.pnl_D_Fill.TabIndex = 0;
            // 
            // layoutControlNgay
            // 
            this.layoutControlNgay.Controls.Add(this.importDropDownButton);
            this.layoutControlNgay.Controls.Add(this.xChooseFile);
            this.layoutControlNgay.Controls.Add(this.denNgayDateEdit);
            this.layoutControlNgay.Controls.Add(this.tuNgayDateEdit);
            this.layoutControlNgay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlNgay.Location = new System.Drawing.Point(2, 2);
            this.layoutControlNgay.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControlNgay.Name = "layoutControlNgay";
            this.layoutControlNgay.Root = this.layoutControlGroupNgay;
            this.layoutControlNgay.Size = new System.Drawing.Size(788, 80);
            this.layoutControlNgay.TabIndex = 0;
            this.layoutControlNgay.Text = "layoutControl1";
            // 
            // importDropDownButton
            // 
            this.importDropDownButton.Location = new System.Drawing.Point(59, 51);
            this.importDropDownButton.Name = "importDropDownButton";
            this.importDropDownButton.Size = new System.Drawing.Size(724, 22);
            this.importDropDownButton.StyleController = this.layoutControlNgay;
            this.importDropDownButton.TabIndex = 13;
            this.importDropDownButton.Text = "Thực hiện nạp danh sách";
            // 
            // xChooseFile
            // 
            this.xChooseFile.EditValue = "";
            this.xChooseFile.Location = new System.Drawing.Point(59, 27);
            this.xChooseFile.Name = "xChooseFile";
            this.xChooseFile.Size = new System.Drawing.Size(724, 20);
            this.xChooseFile.TabIndex = 12;
            this.xChooseFile.xChoosen = PELBETOR.XControl.v_Choosen.FILE;
            this.xChooseFile.xDeleteDirVisible = false;
            this.xChooseFile.XLines = null;
            this.xChooseFile.xOpenDirVisible = false;
            // 
            // denNgayDateEdit
            // 
            this.denNgayDateEdit.EditValue = null;
            this.denNgayDateEdit.Location = new System.Drawing.Point(59, 51);
            this.denNgayDateEdit.Name = "denNgayDateEdit";
            this.denNgayDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.denNgayDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.denNgayDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.denNgayDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.denNgayDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.denNgayDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.denNgayDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.denNgayDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.denNgayDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.denNgayDateEdit.Size = new System.Drawing.Size(724, 20);
            this.denNgayDateEdit.StyleController = this.layoutControlNgay;
            this.denNgayDateEdit.TabIndex = 5;
            // 
            // tuNgayDateEdit
            // 
            this.tuNgayDateEdit.EditValue = null;
            this.tuNgayDateEdit.Location = new System.Drawing.Point(59, 27);
            this.tuNgayDateEdit.Name = "tuNgayDateEdit";
            this.tuNgayDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.tuNgayDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tuNgayDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tuNgayDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tuNgayDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.tuNgayDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.tuNgayDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.tuNgayDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.tuNgayDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.tuNgayDateEdit.Size = new System.Drawing.Size(724, 20);
            this.tuNgayDateEdit.StyleController = this.layoutControlNgay;
            this.tuNgayDateEdit.TabIndex = 4;
            // 
            // layoutControlGroupNgay
            // 
            this.layoutControlGroupNgay.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupNgay.GroupBordersVisible = false;
            this.layoutControlGroupNgay.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.layoutControlGroupNgay.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupNgay.Name = "layoutControlGroupNgay";
            this.layoutControlGroupNgay.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupNgay.Size = new System.Drawing.Size(788, 80);
            this.layoutControlGroupNgay.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.AppearanceTabPage.Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabbedControlGroup1.AppearanceTabPage.Header.Options.UseFont = true;
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup2;
            this.tabbedControlGroup1.SelectedTabPageIndex = 1;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(788, 80);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2});
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(782, 52);
            this.layoutControlGroup2.Text = "Nhập danh sách (.xls)";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.xChooseFile;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(782, 24);
            this.layoutControlItem3.Text = " ";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.importDropDownButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(782, 28);
            this.layoutControlItem4.Text = " ";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(782, 52);
            this.layoutControlGroup1.Text = "Theo dõi";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tuNgayDateEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(782, 24);
            this.layoutControlItem1.Text = "Từ ngày:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.denNgayDateEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(782, 28);
            this.layoutControlItem2.Text = "Đến ngày:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(51, 13);
            // 
            // pnl_D_Down
            // 
            this.pnl_D_Down.Controls.Add(this.xButton);
            this.pnl_D_Down.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_D_Down.Location = new System.Drawing.Point(2, 86);
            this.pnl_D_Down.Name = "pnl_D_Down";
            this.pnl_D_Down.Size = new System.Drawing.Size(792, 40);
            this.pnl_D_Down.TabIndex = 1;
            // 
            // xButton
            // 
            this.xButton.CurrentBtnClicked = PELBETOR.XControl.v_xBtnClicked.btnXem;
            this.xButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xButton.Location = new System.Drawing.Point(2, 2);
            this.xButton.Margin = new System.Windows.Forms.Padding(0);
            this.xButton.Name = "xButton";
            this.xButton.Size = new System.Drawing.Size(788, 36);
            this.xButton.TabIndex = 2;
            this.xButton.xBtnBoQuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnBoQuaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnBoQuaImage")));
            this.xButton.xBtnBoQuaText = "&Bỏ qua";
            this.xButton.xBtnChonDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnChonImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnChonImage")));
            this.xButton.xBtnChonText = "&Chọn";
            this.xButton.xBtnChonVisible = false;
            this.xButton.xBtnExcelDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnExcelImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnExcelImage")));
            this.xButton.xBtnExcelText = "Ex&cel";
            this.xButton.xBtnExcelVisible = false;
            this.xButton.xBtnInBTCDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnInBTCImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInBTCImage")));
            this.xButton.xBtnInBTCText = "In BTC";
            this.xButton.xBTnInBTCVisible = false;
            this.xButton.xBtnInChiTietDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnInChiTietImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInChiTietImage")));
            this.xButton.xBtnInChiTietText = "In chi tiết";
            this.xButton.xBtnInChiTietVisible = false;
            this.xButton.xBtnInDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnInImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInImage")));
            this.xButton.xBtnInText = "&In";
            this.xButton.xBtnInVisible = false;
            this.xButton.xBtnLapDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnLapImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnLapImage")));
            this.xButton.xBtnLapText = "Lậ&p";
            this.xButton.xBtnLapVisible = false;
            this.xButton.xBtnLuuDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnLuuImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnLuuImage")));
            this.xButton.xBtnLuuText = "&Lưu";
            this.xButton.xBtnSuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnSuaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnSuaImage")));
            this.xButton.xBtnSuaText = "C&hỉnh";
            this.xButton.xBtnSuaVisible = true;
            this.xButton.xBtnThemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnThemImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnThemImage")));
            this.xButton.xBtnThemText = "Thêm";
            this.xButton.xBtnThemVisible = true;
            this.xButton.xBtnThoatDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnThoatImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnThoatImage")));
            this.xButton.xBtnThoatText = "&Đóng";
            this.xButton.xBtnThoatVisible = true;
            this.xButton.xBtnWordDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnWordImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnWordImage")));
            this.xButton.xBtnWordText = "&Word";
            this.xButton.xBtnWordVisible = false;
            this.xButton.xBtnXemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnXemImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnXemImage")));
            this.xButton.xBtnXemText = "X&em danh sách";
            this.xButton.xBtnXemVisible = true;
            this.xButton.xBtnXoaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnXoaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnXoaImage")));
            this.xButton.xBtnXoaText = "Xóa";
            this.xButton.xBtnXoaVisible = true;
            this.xButton.XButtonState = PELBETOR.XControl.BtnStateEnum.Xem;
            this.xButton.XCancelEnum = PELBETOR.XControl.BtnCancelEnum.None;
            this.xButton.XSaveEnum = PELBETOR.XControl.BtnSaveEnum.None;
            // 
            // grpTramyte
            // 
            this.grpTramyte.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpTramyte.AppearanceCaption.Options.UseFont = true;
            this.grpTramyte.Controls.Add(this.checkTramyte);
            this.grpTramyte.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTramyte.Location = new System.Drawing.Point(0, 0);
            this.grpTramyte.Name = "grpTramyte";
            this.grpTramyte.Size = new System.Drawing.Size(800, 43);
            this.grpTramyte.TabIndex = 0;
            this.grpTramyte.Text = "Trạm quản lý";
            // 
            // checkTramyte
            // 
            this.checkTramyte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkTramyte.EditValue = "";
            this.checkTramyte.Location = new System.Drawing.Point(2, 20);
            this.checkTramyte.Name = "checkTramyte";
            this.checkTramyte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkTramyte.Size = new System.Drawing.Size(796, 20);
            this.checkTramyte.TabIndex = 0;
            // 
            // XFrmQuanly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 386);
            this.Controls.Add(this.panelControlMain);
            this.Controls.Add(this.grpTramyte);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XFrmQuanly";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XFrmQuanly";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
            this.panelControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_D_Fill)).EndInit();
            this.pnl_D_Fill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlNgay)).EndInit();
            this.layoutControlNgay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.denNgayDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.denNgayDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tuNgayDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tuNgayDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_D_Down)).EndInit();
            this.pnl_D_Down.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpTramyte)).EndInit();
            this.grpTramyte.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkTramyte.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControlMain;
        private DevExpress.XtraEditors.PanelControl pnlFill;
        private DevExpress.XtraEditors.PanelControl pnlDown;
        private DevExpress.XtraEditors.PanelControl pnl_D_Down;
        private DevExpress.XtraEditors.PanelControl pnl_D_Fill;
        private DevExpress.XtraLayout.LayoutControl layoutControlNgay;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupNgay;
        private PELBETOR.XControl.XButton xButton;
        private DevExpress.XtraEditors.DateEdit denNgayDateEdit;
        private DevExpress.XtraEditors.DateEdit tuNgayDateEdit;
        private DevExpress.XtraEditors.GroupControl grpTramyte;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkTramyte;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private PELBETOR.XControl.XChooseFile xChooseFile;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.DropDownButton importDropDownButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
