namespace PELBETOR.AppStore.Server.XForms
{
    partial class XFrmUpload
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFrmUpload));
            this.xPnlFill = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnAppSettings = new DevExpress.XtraEditors.SimpleButton();
            this.ctrlChooseFileDinhKem = new PELBETOR.CtrlDev.UserControls.CtrlChooseFile();
            this.btnChonFile = new PELBETOR.CtrlDev.UserControls.CtrlChooseFile();
            this.memoFileDinhKem = new DevExpress.XtraEditors.MemoEdit();
            this.memotxtNoiDung = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xCboKhachHang = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.xCboModule = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xCboMayChu = new DevExpress.XtraEditors.ComboBoxEdit();
            this.searchCboKhachHang = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchCboKhachHangView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mabvbh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tenbv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnBoQua = new DevExpress.XtraEditors.SimpleButton();
            this.btnDongY = new DevExpress.XtraEditors.SimpleButton();
            this.radialMenuAppSettings = new DevExpress.XtraBars.Ribbon.RadialMenu(this.components);
            this.btnAddAppSetting = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemoveAppSetting = new DevExpress.XtraBars.BarButtonItem();
            this.btnLoadAppSetting = new DevExpress.XtraBars.BarButtonItem();
            this.btnLoadAppSettingServices = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerAppSettings = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.xPnlFill)).BeginInit();
            this.xPnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoFileDinhKem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memotxtNoiDung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xCboKhachHang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xCboModule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xCboMayChu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchCboKhachHang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchCboKhachHangView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radialMenuAppSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerAppSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.groupControl1);
            this.xPnlFill.Controls.Add(this.groupControl2);
            this.xPnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xPnlFill.Location = new System.Drawing.Point(0, 0);
            this.xPnlFill.Name = "xPnlFill";
            this.xPnlFill.Size = new System.Drawing.Size(683, 318);
            this.xPnlFill.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl1.CaptionLocation = DevExpress.Utils.Locations.Right;
            this.groupControl1.Controls.Add(this.btnAdd);
            this.groupControl1.Controls.Add(this.btnAppSettings);
            this.groupControl1.Controls.Add(this.ctrlChooseFileDinhKem);
            this.groupControl1.Controls.Add(this.btnChonFile);
            this.groupControl1.Controls.Add(this.memoFileDinhKem);
            this.groupControl1.Controls.Add(this.memotxtNoiDung);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.xCboKhachHang);
            this.groupControl1.Controls.Add(this.xCboModule);
            this.groupControl1.Controls.Add(this.xCboMayChu);
            this.groupControl1.Controls.Add(this.searchCboKhachHang);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(2, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(679, 277);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Thông tin cập nhật";
            // 
            // btnAdd
            // 
            this.btnAdd.ImageOptions.ImageUri.Uri = "Add;Size16x16";
            this.btnAdd.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAdd.Location = new System.Drawing.Point(605, 72);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(21, 20);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAppSettings
            // 
            this.btnAppSettings.ImageOptions.ImageUri.Uri = "TopAndBottom;Size16x16";
            this.btnAppSettings.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAppSettings.Location = new System.Drawing.Point(605, 49);
            this.btnAppSettings.Name = "btnAppSettings";
            this.btnAppSettings.Size = new System.Drawing.Size(21, 20);
            this.btnAppSettings.TabIndex = 6;
            this.btnAppSettings.Click += new System.EventHandler(this.btnAppSettings_Click);
            // 
            // ctrlChooseFileDinhKem
            // 
            this.ctrlChooseFileDinhKem.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ctrlChooseFileDinhKem.EditValue = "";
            this.ctrlChooseFileDinhKem.Location = new System.Drawing.Point(94, 72);
            this.ctrlChooseFileDinhKem.Name = "ctrlChooseFileDinhKem";
            this.ctrlChooseFileDinhKem.Size = new System.Drawing.Size(509, 20);
            this.ctrlChooseFileDinhKem.TabIndex = 5;
            this.ctrlChooseFileDinhKem.xChoosen = PELBETOR.CtrlDev.UserControls.v_Choosen.File;
            // 
            // btnChonFile
            // 
            this.btnChonFile.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnChonFile.EditValue = "";
            this.btnChonFile.Location = new System.Drawing.Point(94, 49);
            this.btnChonFile.Name = "btnChonFile";
            this.btnChonFile.Size = new System.Drawing.Size(505, 20);
            this.btnChonFile.TabIndex = 5;
            this.btnChonFile.xChoosen = PELBETOR.CtrlDev.UserControls.v_Choosen.FileAndFolder;
            // 
            // memoFileDinhKem
            // 
            this.memoFileDinhKem.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.memoFileDinhKem.Location = new System.Drawing.Point(94, 92);
            this.memoFileDinhKem.Name = "memoFileDinhKem";
            this.memoFileDinhKem.Size = new System.Drawing.Size(531, 37);
            this.memoFileDinhKem.TabIndex = 4;
            // 
            // memotxtNoiDung
            // 
            this.memotxtNoiDung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.memotxtNoiDung.Location = new System.Drawing.Point(95, 161);
            this.memotxtNoiDung.Name = "memotxtNoiDung";
            this.memotxtNoiDung.Size = new System.Drawing.Size(531, 99);
            this.memotxtNoiDung.TabIndex = 4;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl2.Location = new System.Drawing.Point(329, 25);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(46, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Phân hệ: ";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Location = new System.Drawing.Point(25, 158);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(66, 33);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Nội dung: \r\ncập nhật  ";
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.Location = new System.Drawing.Point(25, 76);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(66, 33);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "Đính kèm: \r\ntập tin ";
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(25, 126);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(66, 33);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Khách hàng: \r\náp dụng  ";
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl5.Location = new System.Drawing.Point(51, 51);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(40, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Tập tin: ";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl1.Location = new System.Drawing.Point(44, 26);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(47, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Máy chủ: ";
            // 
            // xCboKhachHang
            // 
            this.xCboKhachHang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.xCboKhachHang.EditValue = "";
            this.xCboKhachHang.Location = new System.Drawing.Point(94, 135);
            this.xCboKhachHang.Name = "xCboKhachHang";
            this.xCboKhachHang.Properties.AllowMultiSelect = true;
            this.xCboKhachHang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.xCboKhachHang.Properties.DisplayMember = "tenbv";
            this.xCboKhachHang.Properties.IncrementalSearch = true;
            this.xCboKhachHang.Properties.SelectAllItemCaption = "Chọn tất cả";
            this.xCboKhachHang.Properties.ValueMember = "mabvbh";
            this.xCboKhachHang.Size = new System.Drawing.Size(514, 20);
            this.xCboKhachHang.TabIndex = 2;
            // 
            // xCboModule
            // 
            this.xCboModule.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.xCboModule.Location = new System.Drawing.Point(378, 22);
            this.xCboModule.Name = "xCboModule";
            this.xCboModule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.xCboModule.Properties.PopupSizeable = true;
            this.xCboModule.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.xCboModule.Size = new System.Drawing.Size(248, 20);
            this.xCboModule.TabIndex = 1;
            // 
            // xCboMayChu
            // 
            this.xCboMayChu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.xCboMayChu.Location = new System.Drawing.Point(94, 23);
            this.xCboMayChu.Name = "xCboMayChu";
            this.xCboMayChu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.xCboMayChu.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.xCboMayChu.Size = new System.Drawing.Size(206, 20);
            this.xCboMayChu.TabIndex = 1;
            // 
            // searchCboKhachHang
            // 
            this.searchCboKhachHang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.searchCboKhachHang.EditValue = "";
            this.searchCboKhachHang.Location = new System.Drawing.Point(607, 135);
            this.searchCboKhachHang.Name = "searchCboKhachHang";
            this.searchCboKhachHang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.searchCboKhachHang.Properties.DisplayMember = "tenbv";
            this.searchCboKhachHang.Properties.EditValueChangedDelay = 1;
            this.searchCboKhachHang.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.searchCboKhachHang.Properties.ShowClearButton = false;
            this.searchCboKhachHang.Properties.ShowFooter = false;
            this.searchCboKhachHang.Properties.ValueMember = "mabvbh";
            this.searchCboKhachHang.Properties.View = this.searchCboKhachHangView;
            this.searchCboKhachHang.Size = new System.Drawing.Size(19, 20);
            this.searchCboKhachHang.TabIndex = 3;
            this.searchCboKhachHang.EditValueChanged += new System.EventHandler(this.searchCboKhachHang_EditValueChanged);
            // 
            // searchCboKhachHangView
            // 
            this.searchCboKhachHangView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mabvbh,
            this.tenbv});
            this.searchCboKhachHangView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchCboKhachHangView.Name = "searchCboKhachHangView";
            this.searchCboKhachHangView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchCboKhachHangView.OptionsView.ShowAutoFilterRow = true;
            this.searchCboKhachHangView.OptionsView.ShowGroupPanel = false;
            this.searchCboKhachHangView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // mabvbh
            // 
            this.mabvbh.AppearanceHeader.Options.UseTextOptions = true;
            this.mabvbh.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mabvbh.Caption = "Mã số";
            this.mabvbh.FieldName = "mabvbh";
            this.mabvbh.Name = "mabvbh";
            this.mabvbh.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.mabvbh.Visible = true;
            this.mabvbh.VisibleIndex = 0;
            // 
            // tenbv
            // 
            this.tenbv.AppearanceHeader.Options.UseTextOptions = true;
            this.tenbv.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tenbv.Caption = "Diễn giải";
            this.tenbv.FieldName = "tenbv";
            this.tenbv.Name = "tenbv";
            this.tenbv.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.tenbv.Visible = true;
            this.tenbv.VisibleIndex = 1;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.btnBoQua);
            this.groupControl2.Controls.Add(this.btnDongY);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl2.Location = new System.Drawing.Point(2, 279);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.ShowCaption = false;
            this.groupControl2.Size = new System.Drawing.Size(679, 37);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Thao tác";
            // 
            // btnBoQua
            // 
            this.btnBoQua.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBoQua.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnBoQua.ImageOptions.Image")));
            this.btnBoQua.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnBoQua.Location = new System.Drawing.Point(342, 6);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Size = new System.Drawing.Size(107, 25);
            this.btnBoQua.TabIndex = 0;
            this.btnBoQua.Text = "&Bỏ qua";
            this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
            // 
            // btnDongY
            // 
            this.btnDongY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDongY.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDongY.ImageOptions.Image")));
            this.btnDongY.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnDongY.Location = new System.Drawing.Point(229, 6);
            this.btnDongY.Name = "btnDongY";
            this.btnDongY.Size = new System.Drawing.Size(107, 25);
            this.btnDongY.TabIndex = 0;
            this.btnDongY.Text = "&Lưu";
            this.btnDongY.Click += new System.EventHandler(this.btnDongY_Click);
            // 
            // radialMenuAppSettings
            // 
            this.radialMenuAppSettings.AutoExpand = true;
            this.radialMenuAppSettings.ItemAutoSize = DevExpress.XtraBars.Ribbon.RadialMenuItemAutoSize.None;
            this.radialMenuAppSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddAppSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemoveAppSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLoadAppSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLoadAppSettingServices)});
            this.radialMenuAppSettings.Manager = this.barManagerAppSettings;
            this.radialMenuAppSettings.Name = "radialMenuAppSettings";
            // 
            // btnAddAppSetting
            // 
            this.btnAddAppSetting.Caption = "Thêm gợi nhớ";
            this.btnAddAppSetting.Id = 0;
            this.btnAddAppSetting.Name = "btnAddAppSetting";
            // 
            // btnRemoveAppSetting
            // 
            this.btnRemoveAppSetting.Caption = "Xóa gợi nhớ";
            this.btnRemoveAppSetting.Id = 1;
            this.btnRemoveAppSetting.Name = "btnRemoveAppSetting";
            // 
            // btnLoadAppSetting
            // 
            this.btnLoadAppSetting.Caption = "Load gợi nhớ";
            this.btnLoadAppSetting.Id = 2;
            this.btnLoadAppSetting.Name = "btnLoadAppSetting";
            // 
            // btnLoadAppSettingServices
            // 
            this.btnLoadAppSettingServices.Caption = "Load gợi nhớ Services";
            this.btnLoadAppSettingServices.Id = 3;
            this.btnLoadAppSettingServices.Name = "btnLoadAppSettingServices";
            // 
            // barManagerAppSettings
            // 
            this.barManagerAppSettings.DockControls.Add(this.barDockControlTop);
            this.barManagerAppSettings.DockControls.Add(this.barDockControlBottom);
            this.barManagerAppSettings.DockControls.Add(this.barDockControlLeft);
            this.barManagerAppSettings.DockControls.Add(this.barDockControlRight);
            this.barManagerAppSettings.Form = this;
            this.barManagerAppSettings.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAddAppSetting,
            this.btnRemoveAppSetting,
            this.btnLoadAppSetting,
            this.btnLoadAppSettingServices});
            this.barManagerAppSettings.MaxItemId = 4;
            this.barManagerAppSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManagerAppSettings_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerAppSettings;
            this.barDockControlTop.Size = new System.Drawing.Size(683, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 318);
            this.barDockControlBottom.Manager = this.barManagerAppSettings;
            this.barDockControlBottom.Size = new System.Drawing.Size(683, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerAppSettings;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 318);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(683, 0);
            this.barDockControlRight.Manager = this.barManagerAppSettings;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 318);
            // 
            // XFrmUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 318);
            this.Controls.Add(this.xPnlFill);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XFrmUpload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upload tập tin";
            ((System.ComponentModel.ISupportInitialize)(this.xPnlFill)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoFileDinhKem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memotxtNoiDung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xCboKhachHang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xCboModule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xCboMayChu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchCboKhachHang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchCboKhachHangView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radialMenuAppSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerAppSettings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.PanelControl xPnlFill;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckedComboBoxEdit xCboKhachHang;
        private DevExpress.XtraEditors.ComboBoxEdit xCboModule;
        private DevExpress.XtraEditors.ComboBoxEdit xCboMayChu;
        private DevExpress.XtraEditors.SearchLookUpEdit searchCboKhachHang;
        private DevExpress.XtraGrid.Views.Grid.GridView searchCboKhachHangView;
        private DevExpress.XtraGrid.Columns.GridColumn mabvbh;
        private DevExpress.XtraGrid.Columns.GridColumn tenbv;
        private DevExpress.XtraEditors.MemoEdit memotxtNoiDung;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnBoQua;
        private DevExpress.XtraEditors.SimpleButton btnDongY;
        private PELBETOR.CtrlDev.UserControls.CtrlChooseFile btnChonFile;
        private DevExpress.XtraBars.Ribbon.RadialMenu radialMenuAppSettings;
        private DevExpress.XtraBars.BarButtonItem btnAddAppSetting;
        private DevExpress.XtraBars.BarButtonItem btnRemoveAppSetting;
        private DevExpress.XtraBars.BarButtonItem btnLoadAppSetting;
        private DevExpress.XtraBars.BarManager barManagerAppSettings;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnAppSettings;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private PELBETOR.CtrlDev.UserControls.CtrlChooseFile ctrlChooseFileDinhKem;
        private DevExpress.XtraEditors.MemoEdit memoFileDinhKem;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraBars.BarButtonItem btnLoadAppSettingServices;
    }
}
