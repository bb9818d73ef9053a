namespace PELBETOR.Mitevik.Dental.Forms {
    partial class XFrmDangky {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFrmDangky));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.splitContainerControlMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.xgrpDanhsach = new DevExpress.XtraEditors.GroupControl();
            this.pnlR_Fill = new DevExpress.XtraEditors.PanelControl();
            this.gridDanhsach = new DevExpress.XtraGrid.GridControl();
            this.gridDanhsachView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlR_Down = new DevExpress.XtraEditors.PanelControl();
            this.baocaoLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.tungayBCDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.dengayBCDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xGrpDSKhachhang = new DevExpress.XtraEditors.GroupControl();
            this.xButtonDanhsach = new PELBETOR.XControl.XButton();
            this.xgrpDangky = new DevExpress.XtraEditors.GroupControl();
            this.pnlL_Fill = new DevExpress.XtraEditors.PanelControl();
            this.layoutKhachang = new DevExpress.XtraLayout.LayoutControl();
            this.cmndTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.dmkhachhangBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sonhaButtonEdit = new DevExpress.XtraEditors.TextEdit();
            this.xGrpCLSDV = new DevExpress.XtraEditors.GroupControl();
            this.layoutChidinh = new DevExpress.XtraLayout.LayoutControl();
            this.makiemtraLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.psdichvuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ketqua_chisoSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ngayketquaDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.mathuchienLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.vitrilaymauLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ngaynhanmauDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.ngaylaymauDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.loaimauLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.noiguimauLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mabacsiLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.gridCLSDV = new DevExpress.XtraGrid.GridControl();
            this.gridCLSDVView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMaCLS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenCLS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDonGia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colKetqua = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKetqua_chiso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemove = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpRemove = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpKetqua = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpKetqua_chiso = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ketquaComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dienthoaiTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.hotenTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.makhTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.diachiMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.ngaysinhDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.gioitinhLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.diachiLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutGroupKhachhang = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pnlL_Down = new DevExpress.XtraEditors.PanelControl();
            this.xGrpButton = new DevExpress.XtraEditors.GroupControl();
            this.xButton = new PELBETOR.XControl.XButton();
            this.sepButton = new DevExpress.XtraEditors.SeparatorControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).BeginInit();
            this.splitContainerControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xgrpDanhsach)).BeginInit();
            this.xgrpDanhsach.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlR_Fill)).BeginInit();
            this.pnlR_Fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDanhsach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDanhsachView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlR_Down)).BeginInit();
            this.pnlR_Down.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baocaoLayoutControl)).BeginInit();
            this.baocaoLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tungayBCDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayBCDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dengayBCDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dengayBCDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGrpDSKhachhang)).BeginInit();
            this.xGrpDSKhachhang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xgrpDangky)).BeginInit();
            this.xgrpDangky.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlL_Fill)).BeginInit();
            this.pnlL_Fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutKhachang)).BeginInit();
            this.layoutKhachang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmndTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmkhachhangBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sonhaButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGrpCLSDV)).BeginInit();
            this.xGrpCLSDV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutChidinh)).BeginInit();
            this.layoutChidinh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.makiemtraLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psdichvuBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ketqua_chisoSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayketquaDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayketquaDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mathuchienLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vitrilaymauLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngaynhanmauDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngaynhanmauDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngaylaymauDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngaylaymauDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loaimauLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noiguimauLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mabacsiLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCLSDV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCLSDVView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpKetqua)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpKetqua_chiso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ketquaComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dienthoaiTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotenTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.makhTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diachiMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngaysinhDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngaysinhDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gioitinhLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diachiLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupKhachhang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlL_Down)).BeginInit();
            this.pnlL_Down.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGrpButton)).BeginInit();
            this.xGrpButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sepButton)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControlMain
            // 
            this.splitContainerControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControlMain.Name = "splitContainerControlMain";
            this.splitContainerControlMain.Panel1.Controls.Add(this.xgrpDanhsach);
            this.splitContainerControlMain.Panel1.Text = "Thông tin đăng ký";
            this.splitContainerControlMain.Panel2.Controls.Add(this.xgrpDangky);
            this.splitContainerControlMain.Panel2.Text = "Danh sách khách hàng";
            this.splitContainerControlMain.Size = new System.Drawing.Size(1112, 617);
            this.splitContainerControlMain.SplitterPosition = 463;
            this.splitContainerControlMain.TabIndex = 0;
            this.splitContainerControlMain.Text = "splitContainerControl1";
            // 
            // xgrpDanhsach
            // 
            this.xgrpDanhsach.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.xgrpDanhsach.AppearanceCaption.Options.UseFont = true;
            this.xgrpDanhsach.AppearanceCaption.Options.UseTextOptions = true;
            this.xgrpDanhsach.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.xgrpDanhsach.Controls.Add(this.pnlR_Fill);
            this.xgrpDanhsach.Controls.Add(this.pnlR_Down);
            this.xgrpDanhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xgrpDanhsach.Location = new System.Drawing.Point(0, 0);
            this.xgrpDanhsach.Name = "xgrpDanhsach";
            this.xgrpDanhsach.Size = new System.Drawing.Size(463, 617);
            this.xgrpDanhsach.TabIndex = 0;
            this.xgrpDanhsach.Text = "Danh sách khách hàng";
            // 
            // pnlR_Fill
            // 
            this.pnlR_Fill.Controls.Add(this.gridDanhsach);
            this.pnlR_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlR_Fill.Location = new System.Drawing.Point(2, 20);
            this.pnlR_Fill.Name = "pnlR_Fill";
            this.pnlR_Fill.Size = new System.Drawing.Size(459, 521);
            this.pnlR_Fill.TabIndex = 3;
            // 
            // gridDanhsach
            // 
            this.gridDanhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDanhsach.Location = new System.Drawing.Point(2, 2);
            this.gridDanhsach.MainView = this.gridDanhsachView;
            this.gridDanhsach.Name = "gridDanhsach";
            this.gridDanhsach.Size = new System.Drawing.Size(455, 517);
            this.gridDanhsach.TabIndex = 0;
            this.gridDanhsach.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridDanhsachView});
            // 
            // gridDanhsachView
            // 
            this.gridDanhsachView.GridControl = this.gridDanhsach;
            this.gridDanhsachView.Name = "gridDanhsachView";
            this.gridDanhsachView.OptionsView.ShowFooter = true;
            // 
            // pnlR_Down
            // 
            this.pnlR_Down.Controls.Add(this.baocaoLayoutControl);
            this.pnlR_Down.Controls.Add(this.xGrpDSKhachhang);
            this.pnlR_Down.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlR_Down.Location = new System.Drawing.Point(2, 541);
            this.pnlR_Down.Name = "pnlR_Down";
            this.pnlR_Down.Size = new System.Drawing.Size(459, 74);
            this.pnlR_Down.TabIndex = 2;
            // 
            // baocaoLayoutControl
            // 
            this.baocaoLayoutControl.Controls.Add(this.tungayBCDateEdit);
            this.baocaoLayoutControl.Controls.Add(this.dengayBCDateEdit);
            this.baocaoLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baocaoLayoutControl.Location = new System.Drawing.Point(2, 2);
            this.baocaoLayoutControl.Name = "baocaoLayoutControl";
            this.baocaoLayoutControl.Root = this.layoutControlGroup3;
            this.baocaoLayoutControl.Size = new System.Drawing.Size(455, 32);
            this.baocaoLayoutControl.TabIndex = 3;
            this.baocaoLayoutControl.Text = "layoutControl1";
            // 
            // tungayBCDateEdit
            // 
            this.tungayBCDateEdit.EditValue = null;
            this.tungayBCDateEdit.Location = new System.Drawing.Point(56, 2);
            this.tungayBCDateEdit.Name = "tungayBCDateEdit";
            this.tungayBCDateEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tungayBCDateEdit.Properties.Appearance.Options.UseFont = true;
            this.tungayBCDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.tungayBCDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tungayBCDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tungayBCDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tungayBCDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.tungayBCDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.tungayBCDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.tungayBCDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.tungayBCDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.tungayBCDateEdit.Size = new System.Drawing.Size(170, 20);
            this.tungayBCDateEdit.StyleController = this.baocaoLayoutControl;
            this.tungayBCDateEdit.TabIndex = 4;
            // 
            // dengayBCDateEdit
            // 
            this.dengayBCDateEdit.EditValue = null;
            this.dengayBCDateEdit.Location = new System.Drawing.Point(284, 2);
            this.dengayBCDateEdit.Name = "dengayBCDateEdit";
            this.dengayBCDateEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.dengayBCDateEdit.Properties.Appearance.Options.UseFont = true;
            this.dengayBCDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dengayBCDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dengayBCDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dengayBCDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dengayBCDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dengayBCDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dengayBCDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dengayBCDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dengayBCDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dengayBCDateEdit.Size = new System.Drawing.Size(169, 20);
            this.dengayBCDateEdit.StyleController = this.baocaoLayoutControl;
            this.dengayBCDateEdit.TabIndex = 4;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem11});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(455, 32);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.tungayBCDateEdit;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(228, 32);
            this.layoutControlItem10.Text = "Từ ngày :";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.dengayBCDateEdit;
            this.layoutControlItem11.CustomizationFormText = "Chọn ngày:";
            this.layoutControlItem11.Location = new System.Drawing.Point(228, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(227, 32);
            this.layoutControlItem11.Text = "Đến ngày:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(51, 13);
            // 
            // xGrpDSKhachhang
            // 
            this.xGrpDSKhachhang.Controls.Add(this.xButtonDanhsach);
            this.xGrpDSKhachhang.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xGrpDSKhachhang.Location = new System.Drawing.Point(2, 34);
            this.xGrpDSKhachhang.Name = "xGrpDSKhachhang";
            this.xGrpDSKhachhang.ShowCaption = false;
            this.xGrpDSKhachhang.Size = new System.Drawing.Size(455, 38);
            this.xGrpDSKhachhang.TabIndex = 2;
            this.xGrpDSKhachhang.Text = "groupControl1";
            // 
            // xButtonDanhsach
            // 
            this.xButtonDanhsach.CurrentBtnClicked = PELBETOR.XControl.v_xBtnClicked.btnWord;
            this.xButtonDanhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xButtonDanhsach.Location = new System.Drawing.Point(2, 2);
            this.xButtonDanhsach.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonDanhsach.Name = "xButtonDanhsach";
            this.xButtonDanhsach.Size = new System.Drawing.Size(451, 34);
            this.xButtonDanhsach.TabIndex = 2;
            this.xButtonDanhsach.xBtnBoQuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnBoQuaImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnBoQuaImage")));
            this.xButtonDanhsach.xBtnBoQuaText = "&Bỏ qua";
            this.xButtonDanhsach.xBtnChonDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnChonImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnChonImage")));
            this.xButtonDanhsach.xBtnChonText = "&Chọn";
            this.xButtonDanhsach.xBtnChonVisible = false;
            this.xButtonDanhsach.xBtnExcelDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnExcelImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnExcelImage")));
            this.xButtonDanhsach.xBtnExcelText = "Ex&cel";
            this.xButtonDanhsach.xBtnExcelVisible = false;
            this.xButtonDanhsach.xBtnInBTCDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnInBTCImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnInBTCImage")));
            this.xButtonDanhsach.xBtnInBTCText = "In BTC";
            this.xButtonDanhsach.xBTnInBTCVisible = false;
            this.xButtonDanhsach.xBtnInChiTietDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnInChiTietImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnInChiTietImage")));
            this.xButtonDanhsach.xBtnInChiTietText = "In chi tiết";
            this.xButtonDanhsach.xBtnInChiTietVisible = false;
            this.xButtonDanhsach.xBtnInDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnInImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnInImage")));
            this.xButtonDanhsach.xBtnInText = "&In";
            this.xButtonDanhsach.xBtnInVisible = false;
            this.xButtonDanhsach.xBtnLapDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnLapImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnLapImage")));
            this.xButtonDanhsach.xBtnLapText = "Lậ&p";
            this.xButtonDanhsach.xBtnLapVisible = false;
            this.xButtonDanhsach.xBtnLuuDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnLuuImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnLuuImage")));
            this.xButtonDanhsach.xBtnLuuText = "&Lưu";
            this.xButtonDanhsach.xBtnSuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnSuaImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnSuaImage")));
            this.xButtonDanhsach.xBtnSuaText = "C&hỉnh";
            this.xButtonDanhsach.xBtnSuaVisible = false;
            this.xButtonDanhsach.xBtnThemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnThemImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnThemImage")));
            this.xButtonDanhsach.xBtnThemText = "Thêm";
            this.xButtonDanhsach.xBtnThemVisible = false;
            this.xButtonDanhsach.xBtnThoatDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnThoatImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnThoatImage")));
            this.xButtonDanhsach.xBtnThoatText = "&Đóng";
            this.xButtonDanhsach.xBtnThoatVisible = false;
            this.xButtonDanhsach.xBtnWordDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnWordImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnWordImage")));
            this.xButtonDanhsach.xBtnWordText = "&Word";
            this.xButtonDanhsach.xBtnWordVisible = false;
            this.xButtonDanhsach.xBtnXemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnXemImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnXemImage")));
            this.xButtonDanhsach.xBtnXemText = "X&em";
            this.xButtonDanhsach.xBtnXemVisible = true;
            this.xButtonDanhsach.xBtnXoaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButtonDanhsach.xBtnXoaImage = ((System.Drawing.Image)(resources.GetObject("xButtonDanhsach.xBtnXoaImage")));
            this.xButtonDanhsach.xBtnXoaText = "Xóa";
            this.xButtonDanhsach.xBtnXoaVisible = false;
            this.xButtonDanhsach.XButtonState = PELBETOR.XControl.BtnStateEnum.Xem;
            this.xButtonDanhsach.XCancelEnum = PELBETOR.XControl.BtnCancelEnum.None;
            this.xButtonDanhsach.XSaveEnum = PELBETOR.XControl.BtnSaveEnum.None;
            // 
            // xgrpDangky
            // 
            this.xgrpDangky.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.xgrpDangky.AppearanceCaption.Options.UseFont = true;
            this.xgrpDangky.AppearanceCaption.Options.UseTextOptions = true;
            this.xgrpDangky.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.xgrpDangky.Controls.Add(this.pnlL_Fill);
            this.xgrpDangky.Controls.Add(this.pnlL_Down);
            this.xgrpDangky.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xgrpDangky.Location = new System.Drawing.Point(0, 0);
            this.xgrpDangky.Name = "xgrpDangky";
            this.xgrpDangky.Size = new System.Drawing.Size(644, 617);
            this.xgrpDangky.TabIndex = 0;
            this.xgrpDangky.Text = "Thông tin đăng ký";
            // 
            // pnlL_Fill
            // 
            this.pnlL_Fill.Controls.Add(this.layoutKhachang);
            this.pnlL_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlL_Fill.Location = new System.Drawing.Point(2, 20);
            this.pnlL_Fill.Name = "pnlL_Fill";
            this.pnlL_Fill.Size = new System.Drawing.Size(640, 533);
            this.pnlL_Fill.TabIndex = 1;
            // 
            // layoutKhachang
            // 
            this.layoutKhachang.Controls.Add(this.cmndTextEdit);
            this.layoutKhachang.Controls.Add(this.sonhaButtonEdit);
            this.layoutKhachang.Controls.Add(this.xGrpCLSDV);
            this.layoutKhachang.Controls.Add(this.dienthoaiTextEdit);
            this.layoutKhachang.Controls.Add(this.hotenTextEdit);
            this.layoutKhachang.Controls.Add(this.makhTextEdit);
            this.layoutKhachang.Controls.Add(this.diachiMemoEdit);
            this.layoutKhachang.Controls.Add(this.ngaysinhDateEdit);
            this.layoutKhachang.Controls.Add(this.gioitinhLookUpEdit);
            this.layoutKhachang.Controls.Add(this.diachiLookUpEdit);
            this.layoutKhachang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutKhachang.Location = new System.Drawing.Point(2, 2);
            this.layoutKhachang.Name = "layoutKhachang";
            this.layoutKhachang.Root = this.layoutGroupKhachhang;
            this.layoutKhachang.Size = new System.Drawing.Size(636, 529);
            this.layoutKhachang.TabIndex = 0;
            this.layoutKhachang.Text = "layoutControl1";
            // 
            // cmndTextEdit
            // 
            this.cmndTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmkhachhangBindingSource, "cmnd", true));
            this.cmndTextEdit.Location = new System.Drawing.Point(395, 100);
            this.cmndTextEdit.Name = "cmndTextEdit";
            this.cmndTextEdit.Size = new System.Drawing.Size(214, 20);
            this.cmndTextEdit.StyleController = this.layoutKhachang;
            this.cmndTextEdit.TabIndex = 15;
            // 
            // dmkhachhangBindingSource
            // 
            this.dmkhachhangBindingSource.DataSource = typeof(PELBETOR.Mitevik.Dental.Class.dmkhachhang);
            // 
            // sonhaButtonEdit
            // 
            this.sonhaButtonEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmkhachhangBindingSource, "sonha", true));
            this.sonhaButtonEdit.Location = new System.Drawing.Point(96, 127);
            this.sonhaButtonEdit.Name = "sonhaButtonEdit";
            this.sonhaButtonEdit.Size = new System.Drawing.Size(510, 20);
            this.sonhaButtonEdit.StyleController = this.layoutKhachang;
            this.sonhaButtonEdit.TabIndex = 14;
            // 
            // xGrpCLSDV
            // 
            this.xGrpCLSDV.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.xGrpCLSDV.AppearanceCaption.Options.UseFont = true;
            this.xGrpCLSDV.Controls.Add(this.layoutChidinh);
            buttonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions1.Image")));
            this.xGrpCLSDV.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Chọn xét nghiệm thực hiện", true, buttonImageOptions1)});
            this.xGrpCLSDV.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.xGrpCLSDV.Location = new System.Drawing.Point(5, 225);
            this.xGrpCLSDV.Margin = new System.Windows.Forms.Padding(2);
            this.xGrpCLSDV.Name = "xGrpCLSDV";
            this.xGrpCLSDV.Size = new System.Drawing.Size(609, 353);
            this.xGrpCLSDV.TabIndex = 13;
            this.xGrpCLSDV.Text = "Thông tin xét nghiệm";
            // 
            // layoutChidinh
            // 
            this.layoutChidinh.Controls.Add(this.makiemtraLookUpEdit);
            this.layoutChidinh.Controls.Add(this.ketqua_chisoSpinEdit);
            this.layoutChidinh.Controls.Add(this.ngayketquaDateEdit);
            this.layoutChidinh.Controls.Add(this.mathuchienLookUpEdit);
            this.layoutChidinh.Controls.Add(this.vitrilaymauLookUpEdit);
            this.layoutChidinh.Controls.Add(this.ngaynhanmauDateEdit);
            this.layoutChidinh.Controls.Add(this.ngaylaymauDateEdit);
            this.layoutChidinh.Controls.Add(this.loaimauLookUpEdit);
            this.layoutChidinh.Controls.Add(this.noiguimauLookUpEdit);
            this.layoutChidinh.Controls.Add(this.mabacsiLookUpEdit);
            this.layoutChidinh.Controls.Add(this.gridCLSDV);
            this.layoutChidinh.Controls.Add(this.ketquaComboBoxEdit);
            this.layoutChidinh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutChidinh.Location = new System.Drawing.Point(2, 45);
            this.layoutChidinh.Margin = new System.Windows.Forms.Padding(0);
            this.layoutChidinh.Name = "layoutChidinh";
            this.layoutChidinh.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(684, 132, 450, 400);
            this.layoutChidinh.Root = this.layoutControlGroup4;
            this.layoutChidinh.Size = new System.Drawing.Size(605, 306);
            this.layoutChidinh.TabIndex = 1;
            this.layoutChidinh.Text = "layoutControl1";
            // 
            // makiemtraLookUpEdit
            // 
            this.makiemtraLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.psdichvuBindingSource, "makiemtra", true));
            this.makiemtraLookUpEdit.Location = new System.Drawing.Point(372, 234);
            this.makiemtraLookUpEdit.Name = "makiemtraLookUpEdit";
            this.makiemtraLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.makiemtraLookUpEdit.Properties.NullText = "";
            this.makiemtraLookUpEdit.Size = new System.Drawing.Size(229, 20);
            this.makiemtraLookUpEdit.StyleController = this.layoutChidinh;
            this.makiemtraLookUpEdit.TabIndex = 24;
            // 
            // psdichvuBindingSource
            // 
            this.psdichvuBindingSource.DataSource = typeof(PELBETOR.Mitevik.Dental.Class.psdichvu);
            // 
            // ketqua_chisoSpinEdit
            // 
            this.ketqua_chisoSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.psdichvuBindingSource, "ketqua_chiso", true));
            this.ketqua_chisoSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ketqua_chisoSpinEdit.Location = new System.Drawing.Point(523, 282);
            this.ketqua_chisoSpinEdit.Name = "ketqua_chisoSpinEdit";
            this.ketqua_chisoSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ketqua_chisoSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.ketqua_chisoSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ketqua_chisoSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ketqua_chisoSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ketqua_chisoSpinEdit.Size = new System.Drawing.Size(78, 20);
            this.ketqua_chisoSpinEdit.StyleController = this.layoutChidinh;
            this.ketqua_chisoSpinEdit.TabIndex = 23;
            // 
            // ngayketquaDateEdit
            // 
            this.ngayketquaDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.psdichvuBindingSource, "ngayketqua", true));
            this.ngayketquaDateEdit.EditValue = null;
            this.ngayketquaDateEdit.Location = new System.Drawing.Point(372, 258);
            this.ngayketquaDateEdit.Name = "ngayketquaDateEdit";
            this.ngayketquaDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ngayketquaDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ngayketquaDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayketquaDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayketquaDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy    HH:mm";
            this.ngayketquaDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ngayketquaDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy    HH:mm";
            this.ngayketquaDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ngayketquaDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy    HH:mm";
            this.ngayketquaDateEdit.Size = new System.Drawing.Size(229, 20);
            this.ngayketquaDateEdit.StyleController = this.layoutChidinh;
            this.ngayketquaDateEdit.TabIndex = 21;
            // 
            // mathuchienLookUpEdit
            // 
            this.mathuchienLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.psdichvuBindingSource, "mathuchien", true));
            this.mathuchienLookUpEdit.Location = new System.Drawing.Point(372, 210);
            this.mathuchienLookUpEdit.Name = "mathuchienLookUpEdit";
            this.mathuchienLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mathuchienLookUpEdit.Properties.NullText = "";
            this.mathuchienLookUpEdit.Size = new System.Drawing.Size(229, 20);
            this.mathuchienLookUpEdit.StyleController = this.layoutChidinh;
            this.mathuchienLookUpEdit.TabIndex = 20;
            // 
            // vitrilaymauLookUpEdit
            // 
            this.vitrilaymauLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.psdichvuBindingSource, "vitrilaymau", true));
            this.vitrilaymauLookUpEdit.Location = new System.Drawing.Point(375, 115);
            this.vitrilaymauLookUpEdit.Name = "vitrilaymauLookUpEdit";
            this.vitrilaymauLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vitrilaymauLookUpEdit.Properties.NullText = "";
            this.vitrilaymauLookUpEdit.Size = new System.Drawing.Size(223, 20);
            this.vitrilaymauLookUpEdit.StyleController = this.layoutChidinh;
            this.vitrilaymauLookUpEdit.TabIndex = 19;
            // 
            // ngaynhanmauDateEdit
            // 
            this.ngaynhanmauDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.psdichvuBindingSource, "ngaynhanmau", true));
            this.ngaynhanmauDateEdit.EditValue = null;
            this.ngaynhanmauDateEdit.Location = new System.Drawing.Point(375, 163);
            this.ngaynhanmauDateEdit.Name = "ngaynhanmauDateEdit";
            this.ngaynhanmauDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ngaynhanmauDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ngaynhanmauDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngaynhanmauDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngaynhanmauDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy    HH:mm";
            this.ngaynhanmauDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ngaynhanmauDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy    HH:mm";
            this.ngaynhanmauDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ngaynhanmauDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy    HH:mm";
            this.ngaynhanmauDateEdit.Size = new System.Drawing.Size(223, 20);
            this.ngaynhanmauDateEdit.StyleController = this.layoutChidinh;
            this.ngaynhanmauDateEdit.TabIndex = 18;
            // 
            // ngaylaymauDateEdit
            // 
            this.ngaylaymauDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.psdichvuBindingSource, "ngaylaymau", true));
            this.ngaylaymauDateEdit.EditValue = null;
            this.ngaylaymauDateEdit.Location = new System.Drawing.Point(375, 139);
            this.ngaylaymauDateEdit.Name = "ngaylaymauDateEdit";
            this.ngaylaymauDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ngaylaymauDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ngaylaymauDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngaylaymauDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngaylaymauDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy    HH:mm";
            this.ngaylaymauDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ngaylaymauDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy    HH:mm";
            this.ngaylaymauDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ngaylaymauDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy    HH:mm";
            this.ngaylaymauDateEdit.Size = new System.Drawing.Size(223, 20);
            this.ngaylaymauDateEdit.StyleController = this.layoutChidinh;
            this.ngaylaymauDateEdit.TabIndex = 17;
            // 
            // loaimauLookUpEdit
            // 
            this.loaimauLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.psdichvuBindingSource, "loaimau", true));
            this.loaimauLookUpEdit.Location = new System.Drawing.Point(375, 91);
            this.loaimauLookUpEdit.Name = "loaimauLookUpEdit";
            this.loaimauLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.loaimauLookUpEdit.Properties.NullText = "";
            this.loaimauLookUpEdit.Size = new System.Drawing.Size(223, 20);
            this.loaimauLookUpEdit.StyleController = this.layoutChidinh;
            this.loaimauLookUpEdit.TabIndex = 16;
            // 
            // noiguimauLookUpEdit
            // 
            this.noiguimauLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.psdichvuBindingSource, "noiguimau", true));
            this.noiguimauLookUpEdit.Location = new System.Drawing.Point(375, 43);
            this.noiguimauLookUpEdit.Name = "noiguimauLookUpEdit";
            this.noiguimauLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.noiguimauLookUpEdit.Properties.NullText = "";
            this.noiguimauLookUpEdit.Size = new System.Drawing.Size(223, 20);
            this.noiguimauLookUpEdit.StyleController = this.layoutChidinh;
            this.noiguimauLookUpEdit.TabIndex = 15;
            // 
            // mabacsiLookUpEdit
            // 
            this.mabacsiLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.psdichvuBindingSource, "mabacsi", true));
            this.mabacsiLookUpEdit.Location = new System.Drawing.Point(375, 67);
            this.mabacsiLookUpEdit.Name = "mabacsiLookUpEdit";
            this.mabacsiLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mabacsiLookUpEdit.Properties.NullText = "";
            this.mabacsiLookUpEdit.Size = new System.Drawing.Size(223, 20);
            this.mabacsiLookUpEdit.StyleController = this.layoutChidinh;
            this.mabacsiLookUpEdit.TabIndex = 14;
            // 
            // gridCLSDV
            // 
            this.gridCLSDV.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridCLSDV.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridCLSDV.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridCLSDV.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridCLSDV.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridCLSDV.EmbeddedNavigator.TextStringFormat = "Dòng {0} / {1}";
            this.gridCLSDV.Location = new System.Drawing.Point(2, 2);
            this.gridCLSDV.MainView = this.gridCLSDVView;
            this.gridCLSDV.Name = "gridCLSDV";
            this.gridCLSDV.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpCheck,
            this.rpKetqua,
            this.rpKetqua_chiso,
            this.rpRemove});
            this.gridCLSDV.Size = new System.Drawing.Size(281, 302);
            this.gridCLSDV.TabIndex = 0;
            this.gridCLSDV.UseEmbeddedNavigator = true;
            this.gridCLSDV.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridCLSDVView});
            // 
            // gridCLSDVView
            // 
            this.gridCLSDVView.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridCLSDVView.Appearance.FooterPanel.Options.UseFont = true;
            this.gridCLSDVView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMaCLS,
            this.colTenCLS,
            this.colDonGia,
            this.colChon,
            this.colKetqua,
            this.colKetqua_chiso,
            this.colRemove});
            this.gridCLSDVView.GridControl = this.gridCLSDV;
            this.gridCLSDVView.Name = "gridCLSDVView";
            this.gridCLSDVView.OptionsView.ShowFooter = true;
            this.gridCLSDVView.OptionsView.ShowGroupPanel = false;
            // 
            // colMaCLS
            // 
            this.colMaCLS.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colMaCLS.AppearanceHeader.Options.UseFont = true;
            this.colMaCLS.AppearanceHeader.Options.UseTextOptions = true;
            this.colMaCLS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMaCLS.Caption = "Mã CLS";
            this.colMaCLS.FieldName = "macls";
            this.colMaCLS.Name = "colMaCLS";
            this.colMaCLS.OptionsColumn.AllowEdit = false;
            this.colMaCLS.Visible = true;
            this.colMaCLS.VisibleIndex = 0;
            this.colMaCLS.Width = 41;
            // 
            // colTenCLS
            // 
            this.colTenCLS.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colTenCLS.AppearanceHeader.Options.UseFont = true;
            this.colTenCLS.AppearanceHeader.Options.UseTextOptions = true;
            this.colTenCLS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTenCLS.Caption = "Tên dịch vụ";
            this.colTenCLS.FieldName = "tencls";
            this.colTenCLS.Name = "colTenCLS";
            this.colTenCLS.OptionsColumn.AllowEdit = false;
            this.colTenCLS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "tencls", "Tổng cộng:")});
            this.colTenCLS.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colTenCLS.Visible = true;
            this.colTenCLS.VisibleIndex = 1;
            this.colTenCLS.Width = 163;
            // 
            // colDonGia
            // 
            this.colDonGia.AppearanceCell.Options.UseTextOptions = true;
            this.colDonGia.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDonGia.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colDonGia.AppearanceHeader.Options.UseFont = true;
            this.colDonGia.AppearanceHeader.Options.UseTextOptions = true;
            this.colDonGia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDonGia.Caption = "Đơn giá";
            this.colDonGia.DisplayFormat.FormatString = "###,###";
            this.colDonGia.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colDonGia.FieldName = "dongia";
            this.colDonGia.Name = "colDonGia";
            this.colDonGia.OptionsColumn.AllowEdit = false;
            this.colDonGia.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "dongia", "{0:###,###}")});
            this.colDonGia.Visible = true;
            this.colDonGia.VisibleIndex = 2;
            this.colDonGia.Width = 72;
            // 
            // colChon
            // 
            this.colChon.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colChon.AppearanceHeader.Options.UseFont = true;
            this.colChon.AppearanceHeader.Options.UseTextOptions = true;
            this.colChon.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colChon.Caption = "Chọn";
            this.colChon.ColumnEdit = this.rpCheck;
            this.colChon.FieldName = "chon";
            this.colChon.MaxWidth = 50;
            this.colChon.MinWidth = 50;
            this.colChon.Name = "colChon";
            this.colChon.Width = 50;
            // 
            // rpCheck
            // 
            this.rpCheck.AutoHeight = false;
            this.rpCheck.Caption = "Chọn";
            this.rpCheck.Name = "rpCheck";
            this.rpCheck.ValueGrayed = false;
            // 
            // colKetqua
            // 
            this.colKetqua.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colKetqua.AppearanceHeader.Options.UseFont = true;
            this.colKetqua.AppearanceHeader.Options.UseTextOptions = true;
            this.colKetqua.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colKetqua.Caption = "Kết quả";
            this.colKetqua.FieldName = "ketqua";
            this.colKetqua.Name = "colKetqua";
            this.colKetqua.OptionsColumn.AllowEdit = false;
            this.colKetqua.Visible = true;
            this.colKetqua.VisibleIndex = 3;
            this.colKetqua.Width = 71;
            // 
            // colKetqua_chiso
            // 
            this.colKetqua_chiso.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colKetqua_chiso.AppearanceHeader.Options.UseFont = true;
            this.colKetqua_chiso.AppearanceHeader.Options.UseTextOptions = true;
            this.colKetqua_chiso.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colKetqua_chiso.Caption = "Chỉ số";
            this.colKetqua_chiso.FieldName = "ketqua_chiso";
            this.colKetqua_chiso.Name = "colKetqua_chiso";
            this.colKetqua_chiso.OptionsColumn.AllowEdit = false;
            this.colKetqua_chiso.Visible = true;
            this.colKetqua_chiso.VisibleIndex = 4;
            this.colKetqua_chiso.Width = 44;
            // 
            // colRemove
            // 
            this.colRemove.Caption = " ";
            this.colRemove.ColumnEdit = this.rpRemove;
            this.colRemove.Name = "colRemove";
            this.colRemove.OptionsFilter.AllowAutoFilter = false;
            this.colRemove.OptionsFilter.AllowFilter = false;
            this.colRemove.Visible = true;
            this.colRemove.VisibleIndex = 5;
            this.colRemove.Width = 20;
            // 
            // rpRemove
            // 
            this.rpRemove.AutoHeight = false;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            editorButtonImageOptions1.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.rpRemove.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Xóa dịch vụ", "remove")});
            this.rpRemove.Name = "rpRemove";
            this.rpRemove.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // rpKetqua
            // 
            this.rpKetqua.AutoHeight = false;
            this.rpKetqua.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpKetqua.Items.AddRange(new object[] {
            "Âm tính",
            "Dương tính"});
            this.rpKetqua.Name = "rpKetqua";
            // 
            // rpKetqua_chiso
            // 
            this.rpKetqua_chiso.AutoHeight = false;
            this.rpKetqua_chiso.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpKetqua_chiso.Name = "rpKetqua_chiso";
            // 
            // ketquaComboBoxEdit
            // 
            this.ketquaComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.psdichvuBindingSource, "ketqua", true));
            this.ketquaComboBoxEdit.Location = new System.Drawing.Point(372, 282);
            this.ketquaComboBoxEdit.Name = "ketquaComboBoxEdit";
            this.ketquaComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ketquaComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.ketquaComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ketquaComboBoxEdit.Properties.DropDownRows = 2;
            this.ketquaComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Âm tính",
            "Dương tính"});
            this.ketquaComboBoxEdit.Properties.PopupSizeable = true;
            this.ketquaComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ketquaComboBoxEdit.Size = new System.Drawing.Size(109, 20);
            this.ketquaComboBoxEdit.StyleController = this.layoutChidinh;
            this.ketquaComboBoxEdit.TabIndex = 22;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlGroup4.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.layoutControlGroup5});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(605, 306);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.gridCLSDV;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(285, 306);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup5.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup6,
            this.layoutControlGroup7});
            this.layoutControlGroup5.Location = new System.Drawing.Point(285, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(320, 306);
            this.layoutControlGroup5.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Text = "Chi tiết thông tin xét nghiệm";
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup6.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup6.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup6.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem31,
            this.layoutControlItem32,
            this.layoutControlItem12});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 170);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup6.Size = new System.Drawing.Size(318, 116);
            this.layoutControlGroup6.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup6.Text = "Kết quả";
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.mathuchienLookUpEdit;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem29.Text = "Người thực hiện:";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.ngayketquaDateEdit;
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem30.Text = "Ngày kết quả:";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.ketquaComboBoxEdit;
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(196, 24);
            this.layoutControlItem31.Text = "Kết luận:";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.ketqua_chisoSpinEdit;
            this.layoutControlItem32.Location = new System.Drawing.Point(196, 72);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(120, 24);
            this.layoutControlItem32.Text = "Chỉ số:";
            this.layoutControlItem32.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(33, 13);
            this.layoutControlItem32.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.makiemtraLookUpEdit;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem12.Text = "Người kiểm tra:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup7.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup8});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup7.Size = new System.Drawing.Size(318, 170);
            this.layoutControlGroup7.Text = "Chỉ định";
            this.layoutControlGroup7.TextVisible = false;
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23,
            this.layoutControlItem25,
            this.layoutControlItem28,
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem24});
            this.layoutControlGroup8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup8.Size = new System.Drawing.Size(312, 164);
            this.layoutControlGroup8.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup8.Text = "Chỉ định";
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.mabacsiLookUpEdit;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem23.Text = "Bác sĩ:";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.loaimauLookUpEdit;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem25.Text = "Loại mẫu:";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.vitrilaymauLookUpEdit;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem28.Text = "Vị trí:";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.ngaylaymauDateEdit;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem26.Text = "Ngày lấy mẫu:";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.ngaynhanmauDateEdit;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem27.Text = "Ngày nhận mẫu:";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.noiguimauLookUpEdit;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(310, 24);
            this.layoutControlItem24.Text = "Nơi gửi:";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(80, 13);
            // 
            // dienthoaiTextEdit
            // 
            this.dienthoaiTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmkhachhangBindingSource, "dienthoai", true));
            this.dienthoaiTextEdit.Location = new System.Drawing.Point(93, 100);
            this.dienthoaiTextEdit.Name = "dienthoaiTextEdit";
            this.dienthoaiTextEdit.Size = new System.Drawing.Size(215, 20);
            this.dienthoaiTextEdit.StyleController = this.layoutKhachang;
            this.dienthoaiTextEdit.TabIndex = 9;
            // 
            // hotenTextEdit
            // 
            this.hotenTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmkhachhangBindingSource, "hoten", true));
            this.hotenTextEdit.Location = new System.Drawing.Point(93, 52);
            this.hotenTextEdit.Name = "hotenTextEdit";
            this.hotenTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.hotenTextEdit.Properties.Appearance.Options.UseFont = true;
            this.hotenTextEdit.Size = new System.Drawing.Size(516, 20);
            this.hotenTextEdit.StyleController = this.layoutKhachang;
            this.hotenTextEdit.TabIndex = 6;
            // 
            // makhTextEdit
            // 
            this.makhTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmkhachhangBindingSource, "makh", true));
            this.makhTextEdit.Location = new System.Drawing.Point(93, 28);
            this.makhTextEdit.Name = "makhTextEdit";
            this.makhTextEdit.Size = new System.Drawing.Size(516, 20);
            this.makhTextEdit.StyleController = this.layoutKhachang;
            this.makhTextEdit.TabIndex = 5;
            // 
            // diachiMemoEdit
            // 
            this.diachiMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmkhachhangBindingSource, "diachi", true));
            this.diachiMemoEdit.Location = new System.Drawing.Point(96, 177);
            this.diachiMemoEdit.Name = "diachiMemoEdit";
            this.diachiMemoEdit.Properties.LinesCount = 2;
            this.diachiMemoEdit.Size = new System.Drawing.Size(510, 36);
            this.diachiMemoEdit.StyleController = this.layoutKhachang;
            this.diachiMemoEdit.TabIndex = 10;
            // 
            // ngaysinhDateEdit
            // 
            this.ngaysinhDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmkhachhangBindingSource, "ngaysinh", true));
            this.ngaysinhDateEdit.EditValue = null;
            this.ngaysinhDateEdit.Location = new System.Drawing.Point(395, 76);
            this.ngaysinhDateEdit.Name = "ngaysinhDateEdit";
            this.ngaysinhDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ngaysinhDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ngaysinhDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngaysinhDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngaysinhDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.ngaysinhDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ngaysinhDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.ngaysinhDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ngaysinhDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.ngaysinhDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.ngaysinhDateEdit.Size = new System.Drawing.Size(214, 20);
            this.ngaysinhDateEdit.StyleController = this.layoutKhachang;
            this.ngaysinhDateEdit.TabIndex = 8;
            // 
            // gioitinhLookUpEdit
            // 
            this.gioitinhLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmkhachhangBindingSource, "gioitinh", true));
            this.gioitinhLookUpEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.gioitinhLookUpEdit.Location = new System.Drawing.Point(93, 76);
            this.gioitinhLookUpEdit.Name = "gioitinhLookUpEdit";
            this.gioitinhLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gioitinhLookUpEdit.Properties.DisplayMember = "diengiai";
            this.gioitinhLookUpEdit.Properties.DropDownRows = 2;
            this.gioitinhLookUpEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.gioitinhLookUpEdit.Properties.NullText = "";
            this.gioitinhLookUpEdit.Properties.ShowFooter = false;
            this.gioitinhLookUpEdit.Properties.ShowHeader = false;
            this.gioitinhLookUpEdit.Properties.ShowLines = false;
            this.gioitinhLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.gioitinhLookUpEdit.Properties.ValueMember = "maso";
            this.gioitinhLookUpEdit.Size = new System.Drawing.Size(215, 20);
            this.gioitinhLookUpEdit.StyleController = this.layoutKhachang;
            this.gioitinhLookUpEdit.TabIndex = 7;
            // 
            // diachiLookUpEdit
            // 
            this.diachiLookUpEdit.Location = new System.Drawing.Point(96, 151);
            this.diachiLookUpEdit.Name = "diachiLookUpEdit";
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            editorButtonImageOptions2.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.diachiLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Chọn", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Chọn tỉnh, huyện, xã")});
            this.diachiLookUpEdit.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.diachiLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("diengiai", "Diễn giải"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("viettat", "Viết tắt")});
            this.diachiLookUpEdit.Properties.DisplayMember = "viettat";
            this.diachiLookUpEdit.Properties.NullText = "";
            this.diachiLookUpEdit.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.diachiLookUpEdit.Properties.ShowFooter = false;
            this.diachiLookUpEdit.Properties.ShowHeader = false;
            this.diachiLookUpEdit.Properties.ShowLines = false;
            this.diachiLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.diachiLookUpEdit.Properties.ValueMember = "viettat";
            this.diachiLookUpEdit.Size = new System.Drawing.Size(510, 22);
            this.diachiLookUpEdit.StyleController = this.layoutKhachang;
            this.diachiLookUpEdit.TabIndex = 12;
            // 
            // layoutGroupKhachhang
            // 
            this.layoutGroupKhachhang.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutGroupKhachhang.AppearanceGroup.Options.UseFont = true;
            this.layoutGroupKhachhang.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutGroupKhachhang.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutGroupKhachhang.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutGroupKhachhang.GroupBordersVisible = false;
            this.layoutGroupKhachhang.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlGroup2});
            this.layoutGroupKhachhang.Location = new System.Drawing.Point(0, 0);
            this.layoutGroupKhachhang.Name = "layoutGroupKhachhang";
            this.layoutGroupKhachhang.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutGroupKhachhang.Size = new System.Drawing.Size(619, 583);
            this.layoutGroupKhachhang.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.xGrpCLSDV;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 220);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(613, 357);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlGroup1,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem19});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(613, 220);
            this.layoutControlGroup2.Text = "Thông tin hành chánh:";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gioitinhLookUpEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(302, 24);
            this.layoutControlItem4.Text = "Giới tính";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.dienthoaiTextEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(302, 24);
            this.layoutControlItem6.Text = "Điện thoại:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ngaysinhDateEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(302, 48);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(301, 24);
            this.layoutControlItem5.Text = "Ngày sinh:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem13});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 96);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(603, 96);
            this.layoutControlGroup1.Text = "Địa chỉ:";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.diachiMemoEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(97, 40);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(597, 40);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Địa chỉ:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.diachiLookUpEdit;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(597, 26);
            this.layoutControlItem8.Text = "Tỉnh, huyện, xã:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.sonhaButtonEdit;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(597, 24);
            this.layoutControlItem13.Text = "Nơi cư trú:";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.hotenTextEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(603, 24);
            this.layoutControlItem3.Text = "Họ tên:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.makhTextEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(603, 24);
            this.layoutControlItem2.Text = "Mã số:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.cmndTextEdit;
            this.layoutControlItem19.Location = new System.Drawing.Point(302, 72);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(301, 24);
            this.layoutControlItem19.Text = "CMND/CCCD:";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(80, 13);
            // 
            // pnlL_Down
            // 
            this.pnlL_Down.Controls.Add(this.xGrpButton);
            this.pnlL_Down.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlL_Down.Location = new System.Drawing.Point(2, 553);
            this.pnlL_Down.Name = "pnlL_Down";
            this.pnlL_Down.Size = new System.Drawing.Size(640, 62);
            this.pnlL_Down.TabIndex = 0;
            // 
            // xGrpButton
            // 
            this.xGrpButton.Controls.Add(this.xButton);
            this.xGrpButton.Controls.Add(this.sepButton);
            this.xGrpButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xGrpButton.Location = new System.Drawing.Point(2, 2);
            this.xGrpButton.Name = "xGrpButton";
            this.xGrpButton.ShowCaption = false;
            this.xGrpButton.Size = new System.Drawing.Size(636, 58);
            this.xGrpButton.TabIndex = 1;
            this.xGrpButton.Text = "groupControl1";
            // 
            // xButton
            // 
            this.xButton.CurrentBtnClicked = PELBETOR.XControl.v_xBtnClicked.btnWord;
            this.xButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xButton.Location = new System.Drawing.Point(2, 20);
            this.xButton.Margin = new System.Windows.Forms.Padding(0);
            this.xButton.Name = "xButton";
            this.xButton.Size = new System.Drawing.Size(632, 36);
            this.xButton.TabIndex = 2;
            this.xButton.xBtnBoQuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnBoQuaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnBoQuaImage")));
            this.xButton.xBtnBoQuaText = "&Bỏ qua";
            this.xButton.xBtnChonDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnChonImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnChonImage")));
            this.xButton.xBtnChonText = "&Chọn";
            this.xButton.xBtnChonVisible = false;
            this.xButton.xBtnExcelDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnExcelImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnExcelImage")));
            this.xButton.xBtnExcelText = "Ex&cel";
            this.xButton.xBtnExcelVisible = false;
            this.xButton.xBtnInBTCDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnInBTCImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInBTCImage")));
            this.xButton.xBtnInBTCText = "In Phiếu thu";
            this.xButton.xBTnInBTCVisible = true;
            this.xButton.xBtnInChiTietDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnInChiTietImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInChiTietImage")));
            this.xButton.xBtnInChiTietText = "In chi tiết";
            this.xButton.xBtnInChiTietVisible = false;
            this.xButton.xBtnInDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Default;
            this.xButton.xBtnInImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInImage")));
            this.xButton.xBtnInText = "&In";
            this.xButton.xBtnInVisible = true;
            this.xButton.xBtnLapDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnLapImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnLapImage")));
            this.xButton.xBtnLapText = "Lậ&p";
            this.xButton.xBtnLapVisible = false;
            this.xButton.xBtnLuuDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnLuuImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnLuuImage")));
            this.xButton.xBtnLuuText = "&Lưu";
            this.xButton.xBtnSuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnSuaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnSuaImage")));
            this.xButton.xBtnSuaText = "C&hỉnh";
            this.xButton.xBtnSuaVisible = true;
            this.xButton.xBtnThemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnThemImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnThemImage")));
            this.xButton.xBtnThemText = "Thêm";
            this.xButton.xBtnThemVisible = true;
            this.xButton.xBtnThoatDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnThoatImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnThoatImage")));
            this.xButton.xBtnThoatText = "&Đóng";
            this.xButton.xBtnThoatVisible = true;
            this.xButton.xBtnWordDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnWordImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnWordImage")));
            this.xButton.xBtnWordText = "In trang mẫu";
            this.xButton.xBtnWordVisible = true;
            this.xButton.xBtnXemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnXemImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnXemImage")));
            this.xButton.xBtnXemText = "X&em";
            this.xButton.xBtnXemVisible = false;
            this.xButton.xBtnXoaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnXoaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnXoaImage")));
            this.xButton.xBtnXoaText = "Xóa";
            this.xButton.xBtnXoaVisible = false;
            this.xButton.XButtonState = PELBETOR.XControl.BtnStateEnum.Xem;
            this.xButton.XCancelEnum = PELBETOR.XControl.BtnCancelEnum.None;
            this.xButton.XSaveEnum = PELBETOR.XControl.BtnSaveEnum.None;
            // 
            // sepButton
            // 
            this.sepButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.sepButton.Location = new System.Drawing.Point(2, 2);
            this.sepButton.Margin = new System.Windows.Forms.Padding(0);
            this.sepButton.Name = "sepButton";
            this.sepButton.Size = new System.Drawing.Size(632, 18);
            this.sepButton.TabIndex = 0;
            // 
            // XFrmDangky
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1112, 617);
            this.Controls.Add(this.splitContainerControlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XFrmDangky";
            this.Text = "Quản lý xét nghiệm covid";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).EndInit();
            this.splitContainerControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xgrpDanhsach)).EndInit();
            this.xgrpDanhsach.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlR_Fill)).EndInit();
            this.pnlR_Fill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDanhsach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDanhsachView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlR_Down)).EndInit();
            this.pnlR_Down.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.baocaoLayoutControl)).EndInit();
            this.baocaoLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tungayBCDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayBCDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dengayBCDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dengayBCDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGrpDSKhachhang)).EndInit();
            this.xGrpDSKhachhang.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xgrpDangky)).EndInit();
            this.xgrpDangky.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlL_Fill)).EndInit();
            this.pnlL_Fill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutKhachang)).EndInit();
            this.layoutKhachang.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmndTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmkhachhangBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sonhaButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGrpCLSDV)).EndInit();
            this.xGrpCLSDV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutChidinh)).EndInit();
            this.layoutChidinh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.makiemtraLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psdichvuBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ketqua_chisoSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayketquaDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayketquaDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mathuchienLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vitrilaymauLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngaynhanmauDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngaynhanmauDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngaylaymauDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngaylaymauDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loaimauLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noiguimauLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mabacsiLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCLSDV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCLSDVView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpKetqua)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpKetqua_chiso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ketquaComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dienthoaiTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotenTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.makhTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diachiMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngaysinhDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngaysinhDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gioitinhLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diachiLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupKhachhang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlL_Down)).EndInit();
            this.pnlL_Down.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xGrpButton)).EndInit();
            this.xGrpButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sepButton)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControlMain;
		private DevExpress.XtraEditors.GroupControl xgrpDanhsach;
		private DevExpress.XtraEditors.GroupControl xgrpDangky;
		private DevExpress.XtraEditors.PanelControl pnlL_Fill;
		private DevExpress.XtraEditors.PanelControl pnlL_Down;
		private DevExpress.XtraEditors.PanelControl pnlR_Fill;
		private DevExpress.XtraEditors.PanelControl pnlR_Down;
		private DevExpress.XtraLayout.LayoutControl layoutKhachang;
		private DevExpress.XtraLayout.LayoutControlGroup layoutGroupKhachhang;
		private DevExpress.XtraEditors.TextEdit dienthoaiTextEdit;
		private DevExpress.XtraEditors.TextEdit hotenTextEdit;
		private DevExpress.XtraEditors.TextEdit makhTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraEditors.MemoEdit diachiMemoEdit;
		private DevExpress.XtraEditors.DateEdit ngaysinhDateEdit;
		private DevExpress.XtraEditors.LookUpEdit gioitinhLookUpEdit;
		private DevExpress.XtraEditors.GroupControl xGrpButton;
		private DevExpress.XtraEditors.SeparatorControl sepButton;
		private XControl.XButton xButton;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraEditors.LookUpEdit diachiLookUpEdit;
		private DevExpress.XtraEditors.GroupControl xGrpCLSDV;
		private DevExpress.XtraGrid.GridControl gridCLSDV;
		private DevExpress.XtraGrid.Views.Grid.GridView gridCLSDVView;
		private DevExpress.XtraGrid.Columns.GridColumn colMaCLS;
		private DevExpress.XtraGrid.Columns.GridColumn colTenCLS;
		private DevExpress.XtraGrid.Columns.GridColumn colDonGia;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraGrid.Columns.GridColumn colChon;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpCheck;
		private DevExpress.XtraLayout.LayoutControl baocaoLayoutControl;
		private DevExpress.XtraEditors.DateEdit tungayBCDateEdit;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraEditors.GroupControl xGrpDSKhachhang;
		private XControl.XButton xButtonDanhsach;
		private DevExpress.XtraGrid.GridControl gridDanhsach;
		private DevExpress.XtraGrid.Views.Grid.GridView gridDanhsachView;
		private System.Windows.Forms.BindingSource dmkhachhangBindingSource;
		private DevExpress.XtraEditors.DateEdit dengayBCDateEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraGrid.Columns.GridColumn colKetqua;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpKetqua;
		private DevExpress.XtraGrid.Columns.GridColumn colKetqua_chiso;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpKetqua_chiso;
		private DevExpress.XtraEditors.TextEdit sonhaButtonEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpRemove;
		private DevExpress.XtraGrid.Columns.GridColumn colRemove;
		private DevExpress.XtraLayout.LayoutControl layoutChidinh;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
		private DevExpress.XtraEditors.TextEdit cmndTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
		private DevExpress.XtraEditors.SpinEdit ketqua_chisoSpinEdit;
		private System.Windows.Forms.BindingSource psdichvuBindingSource;
		private DevExpress.XtraEditors.DateEdit ngayketquaDateEdit;
		private DevExpress.XtraEditors.LookUpEdit mathuchienLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit vitrilaymauLookUpEdit;
		private DevExpress.XtraEditors.DateEdit ngaynhanmauDateEdit;
		private DevExpress.XtraEditors.DateEdit ngaylaymauDateEdit;
		private DevExpress.XtraEditors.LookUpEdit loaimauLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit noiguimauLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit mabacsiLookUpEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
		private DevExpress.XtraEditors.ComboBoxEdit ketquaComboBoxEdit;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
		private DevExpress.XtraEditors.LookUpEdit makiemtraLookUpEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    }
}
