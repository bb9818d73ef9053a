namespace PELBETOR.PAY.EvsaVio.Admin
{
    partial class XFrmOption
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
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions2 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions3 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions4 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFrmOption));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.userIdTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.hosUserTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.gridUserIds = new DevExpress.XtraGrid.GridControl();
            this.gridUserIdsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GetMapTheObvoLioMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.GetMapTheObvoLioDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.b6_responseXmlMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.b5_sendXmlMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.b4_encryptXmlMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.b3_signXmlMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.b1_optionMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.b2_requestXmlMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.checkConnectionDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.panTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.optionUseLeasedlineControl = new XControlOptionUse();
            this.optionUseNetControl = new XControlOptionUse();
            this.hOSPITALIDTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.optionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pROVIDERIDTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.editTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.v_KindUseRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.pageUserIds = new DevExpress.XtraLayout.LayoutControlGroup();
            this.userIdsGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.addUserLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pageNet = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pageLeasedline = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pageTestConnection = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xPnlDown = new DevExpress.XtraEditors.PanelControl();
            this.xButton = new PELBETOR.XControl.XButton();
            this.xPnlFill = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userIdTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hosUserTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserIds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserIdsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GetMapTheObvoLioMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.b6_responseXmlMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.b5_sendXmlMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.b4_encryptXmlMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.b3_signXmlMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.b1_optionMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.b2_requestXmlMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hOSPITALIDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pROVIDERIDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTimeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_KindUseRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageUserIds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userIdsGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addUserLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageNet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageLeasedline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageTestConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xPnlDown)).BeginInit();
            this.xPnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPnlFill)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.userIdTextEdit);
            this.layoutControl1.Controls.Add(this.hosUserTextEdit);
            this.layoutControl1.Controls.Add(this.gridUserIds);
            this.layoutControl1.Controls.Add(this.GetMapTheObvoLioMemoEdit);
            this.layoutControl1.Controls.Add(this.GetMapTheObvoLioDropDownButton);
            this.layoutControl1.Controls.Add(this.b6_responseXmlMemoEdit);
            this.layoutControl1.Controls.Add(this.b5_sendXmlMemoEdit);
            this.layoutControl1.Controls.Add(this.b4_encryptXmlMemoEdit);
            this.layoutControl1.Controls.Add(this.b3_signXmlMemoEdit);
            this.layoutControl1.Controls.Add(this.b1_optionMemoEdit);
            this.layoutControl1.Controls.Add(this.b2_requestXmlMemoEdit);
            this.layoutControl1.Controls.Add(this.checkConnectionDropDownButton);
            this.layoutControl1.Controls.Add(this.panTextEdit);
            this.layoutControl1.Controls.Add(this.optionUseLeasedlineControl);
            this.layoutControl1.Controls.Add(this.optionUseNetControl);
            this.layoutControl1.Controls.Add(this.hOSPITALIDTextEdit);
            this.layoutControl1.Controls.Add(this.pROVIDERIDTextEdit);
            this.layoutControl1.Controls.Add(this.editTimeTextEdit);
            this.layoutControl1.Controls.Add(this.v_KindUseRadioGroup);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(809, 499);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // userIdTextEdit
            // 
            this.userIdTextEdit.Location = new System.Drawing.Point(503, 142);
            this.userIdTextEdit.Name = "userIdTextEdit";
            this.userIdTextEdit.Size = new System.Drawing.Size(288, 20);
            this.userIdTextEdit.StyleController = this.layoutControl1;
            this.userIdTextEdit.TabIndex = 23;
            // 
            // hosUserTextEdit
            // 
            this.hosUserTextEdit.Location = new System.Drawing.Point(139, 142);
            this.hosUserTextEdit.Name = "hosUserTextEdit";
            this.hosUserTextEdit.Size = new System.Drawing.Size(263, 20);
            this.hosUserTextEdit.StyleController = this.layoutControl1;
            this.hosUserTextEdit.TabIndex = 22;
            // 
            // gridUserIds
            // 
            this.gridUserIds.Location = new System.Drawing.Point(15, 169);
            this.gridUserIds.MainView = this.gridUserIdsView;
            this.gridUserIds.Name = "gridUserIds";
            this.gridUserIds.Size = new System.Drawing.Size(779, 315);
            this.gridUserIds.TabIndex = 21;
            this.gridUserIds.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridUserIdsView});
            // 
            // gridUserIdsView
            // 
            this.gridUserIdsView.GridControl = this.gridUserIds;
            this.gridUserIdsView.Name = "gridUserIdsView";
            // 
            // GetMapTheObvoLioMemoEdit
            // 
            this.GetMapTheObvoLioMemoEdit.Location = new System.Drawing.Point(135, 407);
            this.GetMapTheObvoLioMemoEdit.Name = "GetMapTheObvoLioMemoEdit";
            this.GetMapTheObvoLioMemoEdit.Size = new System.Drawing.Size(664, 39);
            this.GetMapTheObvoLioMemoEdit.StyleController = this.layoutControl1;
            this.GetMapTheObvoLioMemoEdit.TabIndex = 20;
            // 
            // GetMapTheObvoLioDropDownButton
            // 
            this.GetMapTheObvoLioDropDownButton.Location = new System.Drawing.Point(10, 381);
            this.GetMapTheObvoLioDropDownButton.Name = "GetMapTheObvoLioDropDownButton";
            this.GetMapTheObvoLioDropDownButton.Size = new System.Drawing.Size(789, 22);
            this.GetMapTheObvoLioDropDownButton.StyleController = this.layoutControl1;
            this.GetMapTheObvoLioDropDownButton.TabIndex = 19;
            this.GetMapTheObvoLioDropDownButton.Text = "GetMapTheObvoLio";
            // 
            // b6_responseXmlMemoEdit
            // 
            this.b6_responseXmlMemoEdit.Location = new System.Drawing.Point(135, 341);
            this.b6_responseXmlMemoEdit.Name = "b6_responseXmlMemoEdit";
            this.b6_responseXmlMemoEdit.Size = new System.Drawing.Size(664, 36);
            this.b6_responseXmlMemoEdit.StyleController = this.layoutControl1;
            this.b6_responseXmlMemoEdit.TabIndex = 18;
            // 
            // b5_sendXmlMemoEdit
            // 
            this.b5_sendXmlMemoEdit.Location = new System.Drawing.Point(135, 301);
            this.b5_sendXmlMemoEdit.Name = "b5_sendXmlMemoEdit";
            this.b5_sendXmlMemoEdit.Size = new System.Drawing.Size(664, 36);
            this.b5_sendXmlMemoEdit.StyleController = this.layoutControl1;
            this.b5_sendXmlMemoEdit.TabIndex = 17;
            // 
            // b4_encryptXmlMemoEdit
            // 
            this.b4_encryptXmlMemoEdit.Location = new System.Drawing.Point(135, 260);
            this.b4_encryptXmlMemoEdit.Name = "b4_encryptXmlMemoEdit";
            this.b4_encryptXmlMemoEdit.Size = new System.Drawing.Size(664, 37);
            this.b4_encryptXmlMemoEdit.StyleController = this.layoutControl1;
            this.b4_encryptXmlMemoEdit.TabIndex = 16;
            // 
            // b3_signXmlMemoEdit
            // 
            this.b3_signXmlMemoEdit.Location = new System.Drawing.Point(135, 219);
            this.b3_signXmlMemoEdit.Name = "b3_signXmlMemoEdit";
            this.b3_signXmlMemoEdit.Size = new System.Drawing.Size(664, 37);
            this.b3_signXmlMemoEdit.StyleController = this.layoutControl1;
            this.b3_signXmlMemoEdit.TabIndex = 15;
            // 
            // b1_optionMemoEdit
            // 
            this.b1_optionMemoEdit.Location = new System.Drawing.Point(135, 139);
            this.b1_optionMemoEdit.Name = "b1_optionMemoEdit";
            this.b1_optionMemoEdit.Size = new System.Drawing.Size(664, 36);
            this.b1_optionMemoEdit.StyleController = this.layoutControl1;
            this.b1_optionMemoEdit.TabIndex = 14;
            // 
            // b2_requestXmlMemoEdit
            // 
            this.b2_requestXmlMemoEdit.Location = new System.Drawing.Point(135, 179);
            this.b2_requestXmlMemoEdit.Name = "b2_requestXmlMemoEdit";
            this.b2_requestXmlMemoEdit.Size = new System.Drawing.Size(664, 36);
            this.b2_requestXmlMemoEdit.StyleController = this.layoutControl1;
            this.b2_requestXmlMemoEdit.TabIndex = 13;
            // 
            // checkConnectionDropDownButton
            // 
            this.checkConnectionDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.checkConnectionDropDownButton.Location = new System.Drawing.Point(10, 113);
            this.checkConnectionDropDownButton.Name = "checkConnectionDropDownButton";
            this.checkConnectionDropDownButton.Size = new System.Drawing.Size(789, 22);
            this.checkConnectionDropDownButton.StyleController = this.layoutControl1;
            this.checkConnectionDropDownButton.TabIndex = 12;
            this.checkConnectionDropDownButton.Text = "Kiểm tra thông tin số dư theo thẻ ATM";
            // 
            // panTextEdit
            // 
            this.panTextEdit.EditValue = "9704000000000000";
            this.panTextEdit.Location = new System.Drawing.Point(135, 89);
            this.panTextEdit.Name = "panTextEdit";
            this.panTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.panTextEdit.Properties.Appearance.Options.UseFont = true;
            this.panTextEdit.Size = new System.Drawing.Size(664, 20);
            this.panTextEdit.StyleController = this.layoutControl1;
            this.panTextEdit.TabIndex = 11;
            // 
            // optionUseLeasedlineControl
            // 
            this.optionUseLeasedlineControl.Location = new System.Drawing.Point(10, 89);
            this.optionUseLeasedlineControl.Name = "optionUseLeasedlineControl";
            this.optionUseLeasedlineControl.Size = new System.Drawing.Size(789, 400);
            this.optionUseLeasedlineControl.TabIndex = 10;
            this.optionUseLeasedlineControl.v_Edit = PELBETOR.PAY.EvsaVio.Admin.v_Edit.Edit;
            // 
            // optionUseNetControl
            // 
            this.optionUseNetControl.Location = new System.Drawing.Point(10, 89);
            this.optionUseNetControl.Name = "optionUseNetControl";
            this.optionUseNetControl.Size = new System.Drawing.Size(789, 390);
            this.optionUseNetControl.TabIndex = 9;
            this.optionUseNetControl.v_Edit = PELBETOR.PAY.EvsaVio.Admin.v_Edit.Edit;
            // 
            // hOSPITALIDTextEdit
            // 
            this.hOSPITALIDTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.optionBindingSource, "HOSPITALID", true));
            this.hOSPITALIDTextEdit.Location = new System.Drawing.Point(431, 5);
            this.hOSPITALIDTextEdit.Name = "hOSPITALIDTextEdit";
            this.hOSPITALIDTextEdit.Size = new System.Drawing.Size(150, 20);
            this.hOSPITALIDTextEdit.StyleController = this.layoutControl1;
            this.hOSPITALIDTextEdit.TabIndex = 8;
            // 
            // optionBindingSource
            // 
            this.optionBindingSource.DataSource = typeof(PELBETOR.PAY.EvsaVio.Hos.Option);
            // 
            // pROVIDERIDTextEdit
            // 
            this.pROVIDERIDTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.optionBindingSource, "PROVIDERID", true));
            this.pROVIDERIDTextEdit.Location = new System.Drawing.Point(130, 5);
            this.pROVIDERIDTextEdit.Name = "pROVIDERIDTextEdit";
            this.pROVIDERIDTextEdit.Size = new System.Drawing.Size(172, 20);
            this.pROVIDERIDTextEdit.StyleController = this.layoutControl1;
            this.pROVIDERIDTextEdit.TabIndex = 7;
            // 
            // editTimeTextEdit
            // 
            this.editTimeTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.optionBindingSource, "EditTime", true));
            this.editTimeTextEdit.Location = new System.Drawing.Point(710, 5);
            this.editTimeTextEdit.Name = "editTimeTextEdit";
            this.editTimeTextEdit.Properties.ReadOnly = true;
            this.editTimeTextEdit.Size = new System.Drawing.Size(94, 20);
            this.editTimeTextEdit.StyleController = this.layoutControl1;
            this.editTimeTextEdit.TabIndex = 6;
            // 
            // v_KindUseRadioGroup
            // 
            this.v_KindUseRadioGroup.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.optionBindingSource, "v_KindUse", true));
            this.v_KindUseRadioGroup.Location = new System.Drawing.Point(130, 29);
            this.v_KindUseRadioGroup.Name = "v_KindUseRadioGroup";
            this.v_KindUseRadioGroup.Size = new System.Drawing.Size(674, 26);
            this.v_KindUseRadioGroup.StyleController = this.layoutControl1;
            this.v_KindUseRadioGroup.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.tabbedControlGroup,
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(809, 499);
            this.layoutControlGroup1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem4.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem4.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem4.Control = this.pROVIDERIDTextEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(301, 24);
            this.layoutControlItem4.Text = "Mã PROVIDERID:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem2.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem2.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem2.Control = this.v_KindUseRadioGroup;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(236, 30);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(803, 30);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Cấu hình sử dụng:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem3.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem3.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem3.Control = this.editTimeTextEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(580, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(223, 24);
            this.layoutControlItem3.Text = "Lần cuối chỉnh sửa :";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(122, 13);
            // 
            // tabbedControlGroup
            // 
            this.tabbedControlGroup.AppearanceItemCaption.Options.UseTextOptions = true;
            this.tabbedControlGroup.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tabbedControlGroup.Location = new System.Drawing.Point(0, 54);
            this.tabbedControlGroup.Name = "tabbedControlGroup";
            this.tabbedControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.tabbedControlGroup.SelectedTabPage = this.pageUserIds;
            this.tabbedControlGroup.SelectedTabPageIndex = 2;
            this.tabbedControlGroup.Size = new System.Drawing.Size(803, 439);
            this.tabbedControlGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.pageNet,
            this.pageLeasedline,
            this.pageUserIds,
            this.pageTestConnection});
            // 
            // pageUserIds
            // 
            this.pageUserIds.CaptionImage = Properties.Resources.user_groups_16px;
            this.pageUserIds.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.userIdsGroup});
            this.pageUserIds.Location = new System.Drawing.Point(0, 0);
            this.pageUserIds.Name = "pageUserIds";
            this.pageUserIds.Size = new System.Drawing.Size(793, 404);
            this.pageUserIds.Text = "Danh sách UserIds";
            // 
            // userIdsGroup
            // 
            this.userIdsGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.userIdsGroup.AppearanceGroup.Options.UseFont = true;
            buttonImageOptions1.Image = Properties.Resources.add_16px;
            buttonImageOptions2.Image = Properties.Resources.save_as_16px;
            buttonImageOptions3.Image = Properties.Resources.cancel_16px;
            buttonImageOptions4.Image = Properties.Resources.minus_16px;
            this.userIdsGroup.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Thêm", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "Add", -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Lưu", true, buttonImageOptions2, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "Save", -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Bỏ qua", true, buttonImageOptions3, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "Cancel", -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Xóa", true, buttonImageOptions4, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, "Remove", -1)});
            this.userIdsGroup.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.userIdsGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.addUserLayoutControlGroup});
            this.userIdsGroup.Location = new System.Drawing.Point(0, 0);
            this.userIdsGroup.Name = "userIdsGroup";
            this.userIdsGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.userIdsGroup.Size = new System.Drawing.Size(793, 404);
            this.userIdsGroup.Text = "Danh sách ánh xạ UserId";
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.gridUserIds;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(783, 319);
            this.layoutControlItem17.Text = " ";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // addUserLayoutControlGroup
            // 
            this.addUserLayoutControlGroup.AppearanceGroup.Options.UseTextOptions = true;
            this.addUserLayoutControlGroup.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.addUserLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18,
            this.layoutControlItem19});
            this.addUserLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.addUserLayoutControlGroup.Name = "addUserLayoutControlGroup";
            this.addUserLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.addUserLayoutControlGroup.Size = new System.Drawing.Size(783, 48);
            this.addUserLayoutControlGroup.Text = "Thêm mới";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.hosUserTextEdit;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(388, 24);
            this.layoutControlItem18.Text = "Tài khoản MIRORIA.Hospital:";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(116, 13);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.userIdTextEdit;
            this.layoutControlItem19.Location = new System.Drawing.Point(388, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(389, 24);
            this.layoutControlItem19.Text = "UserId EvsaVio:";
            this.layoutControlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(92, 13);
            this.layoutControlItem19.TextToControlDistance = 5;
            // 
            // pageNet
            // 
            this.pageNet.CaptionImage = ((System.Drawing.Image)(resources.GetObject("pageNet.CaptionImage")));
            this.pageNet.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItem1});
            this.pageNet.Location = new System.Drawing.Point(0, 0);
            this.pageNet.Name = "pageNet";
            this.pageNet.Size = new System.Drawing.Size(793, 404);
            this.pageNet.Text = "Cấu hình [Sử dụng qua Internet]";
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 394);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(793, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.optionUseNetControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(793, 394);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // pageLeasedline
            // 
            this.pageLeasedline.AppearanceItemCaption.Options.UseTextOptions = true;
            this.pageLeasedline.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pageLeasedline.CaptionImage = ((System.Drawing.Image)(resources.GetObject("pageLeasedline.CaptionImage")));
            this.pageLeasedline.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.pageLeasedline.Location = new System.Drawing.Point(0, 0);
            this.pageLeasedline.Name = "pageLeasedline";
            this.pageLeasedline.Size = new System.Drawing.Size(793, 404);
            this.pageLeasedline.Text = "Cấu hình [Sử dụng qua Leasedline]";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.optionUseLeasedlineControl;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(793, 404);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // pageTestConnection
            // 
            this.pageTestConnection.CaptionImage = Properties.Resources.disconnected_16px;
            this.pageTestConnection.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.emptySpaceItem2,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16});
            this.pageTestConnection.Location = new System.Drawing.Point(0, 0);
            this.pageTestConnection.Name = "pageTestConnection";
            this.pageTestConnection.Size = new System.Drawing.Size(793, 404);
            this.pageTestConnection.Text = "Kiểm tra kết nối tới EvsaVio";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkConnectionDropDownButton;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(793, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.panTextEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(793, 24);
            this.layoutControlItem7.Text = "Số thẻ ATM (PAN):";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.b2_requestXmlMemoEdit;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 90);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(139, 40);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(793, 40);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "B2. Tạo Xml Request:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(122, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 361);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(793, 43);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.b1_optionMemoEdit;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(139, 40);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(793, 40);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "B1. Tạo thông tin kết nối:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.b3_signXmlMemoEdit;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(139, 40);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(793, 41);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "B3. Sign Xml:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.b4_encryptXmlMemoEdit;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 171);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(139, 40);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(793, 41);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "B4. EncryptXml:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.b5_sendXmlMemoEdit;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 212);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(139, 40);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(793, 40);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "B5. Gửi Xml:";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.b6_responseXmlMemoEdit;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 252);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(139, 40);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(793, 40);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "B6. Kết quả trả về:";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.GetMapTheObvoLioDropDownButton;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 292);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(793, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.GetMapTheObvoLioMemoEdit;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 318);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(793, 43);
            this.layoutControlItem16.Text = "GetMapTheObvoLio:";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem5.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem5.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem5.Control = this.hOSPITALIDTextEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(301, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(279, 24);
            this.layoutControlItem5.Text = "Mã HOSPITALID:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(122, 13);
            // 
            // xPnlDown
            // 
            this.xPnlDown.Controls.Add(this.xButton);
            this.xPnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xPnlDown.Location = new System.Drawing.Point(0, 503);
            this.xPnlDown.Name = "xPnlDown";
            this.xPnlDown.Size = new System.Drawing.Size(813, 45);
            this.xPnlDown.TabIndex = 1;
            // 
            // xButton
            // 
            this.xButton.CurrentBtnClicked = PELBETOR.XControl.v_xBtnClicked.None;
            this.xButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xButton.Location = new System.Drawing.Point(2, 2);
            this.xButton.Margin = new System.Windows.Forms.Padding(0);
            this.xButton.Name = "xButton";
            this.xButton.Size = new System.Drawing.Size(809, 41);
            this.xButton.TabIndex = 0;
            this.xButton.xBtnBoQuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnBoQuaImage = Properties.Resources.cancel_32px;
            this.xButton.xBtnBoQuaText = "&Bỏ qua";
            this.xButton.xBtnChonDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnChonImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnChonImage")));
            this.xButton.xBtnChonText = "&Chọn";
            this.xButton.xBtnChonVisible = false;
            this.xButton.xBtnExcelDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnExcelImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnExcelImage")));
            this.xButton.xBtnExcelText = "Ex&cel";
            this.xButton.xBtnExcelVisible = false;
            this.xButton.xBtnInBTCDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnInBTCImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInBTCImage")));
            this.xButton.xBtnInBTCText = "In BTC";
            this.xButton.xBTnInBTCVisible = false;
            this.xButton.xBtnInChiTietDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnInChiTietImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInChiTietImage")));
            this.xButton.xBtnInChiTietText = "In chi tiết";
            this.xButton.xBtnInChiTietVisible = false;
            this.xButton.xBtnInDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnInImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInImage")));
            this.xButton.xBtnInText = "&In";
            this.xButton.xBtnInVisible = false;
            this.xButton.xBtnLapDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnLapImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnLapImage")));
            this.xButton.xBtnLapText = "Lậ&p";
            this.xButton.xBtnLapVisible = false;
            this.xButton.xBtnLuuDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnLuuImage = Properties.Resources.save_as_32px;
            this.xButton.xBtnLuuText = "&Lưu";
            this.xButton.xBtnSuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnSuaImage = Properties.Resources.edit_file_32px;
            this.xButton.xBtnSuaText = "C&hỉnh";
            this.xButton.xBtnSuaVisible = true;
            this.xButton.xBtnThemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnThemImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnThemImage")));
            this.xButton.xBtnThemText = "&Thêm";
            this.xButton.xBtnThemVisible = false;
            this.xButton.xBtnThoatDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnThoatImage = Properties.Resources.close_window_32px;
            this.xButton.xBtnThoatText = "&Đóng";
            this.xButton.xBtnThoatVisible = true;
            this.xButton.xBtnWordDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnWordImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnWordImage")));
            this.xButton.xBtnWordText = "&Word";
            this.xButton.xBtnWordVisible = false;
            this.xButton.xBtnXemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnXemImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnXemImage")));
            this.xButton.xBtnXemText = "X&em";
            this.xButton.xBtnXemVisible = false;
            this.xButton.xBtnXoaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnXoaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnXoaImage")));
            this.xButton.xBtnXoaText = "&Xóa";
            this.xButton.xBtnXoaVisible = false;
            this.xButton.XButtonState = PELBETOR.XControl.BtnStateEnum.NoEdit;
            this.xButton.XCancelEnum = PELBETOR.XControl.BtnCancelEnum.None;
            this.xButton.XSaveEnum = PELBETOR.XControl.BtnSaveEnum.None;
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.layoutControl1);
            this.xPnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xPnlFill.Location = new System.Drawing.Point(0, 0);
            this.xPnlFill.Name = "xPnlFill";
            this.xPnlFill.Size = new System.Drawing.Size(813, 503);
            this.xPnlFill.TabIndex = 2;
            // 
            // XFrmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 548);
            this.Controls.Add(this.xPnlFill);
            this.Controls.Add(this.xPnlDown);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XFrmOption";
            this.Text = "Quản trị kết nối ";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userIdTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hosUserTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserIds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserIdsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GetMapTheObvoLioMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.b6_responseXmlMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.b5_sendXmlMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.b4_encryptXmlMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.b3_signXmlMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.b1_optionMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.b2_requestXmlMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hOSPITALIDTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pROVIDERIDTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTimeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v_KindUseRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageUserIds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userIdsGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addUserLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageNet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageLeasedline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageTestConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xPnlDown)).EndInit();
            this.xPnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPnlFill)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.RadioGroup v_KindUseRadioGroup;
        private System.Windows.Forms.BindingSource optionBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit hOSPITALIDTextEdit;
        private DevExpress.XtraEditors.TextEdit pROVIDERIDTextEdit;
        private DevExpress.XtraEditors.TextEdit editTimeTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup pageNet;
        private DevExpress.XtraLayout.LayoutControlGroup pageLeasedline;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.PanelControl xPnlDown;
        private DevExpress.XtraEditors.PanelControl xPnlFill;
        private XControlOptionUse optionUseNetControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private XControlOptionUse optionUseLeasedlineControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private PELBETOR.XControl.XButton xButton;
        private DevExpress.XtraLayout.LayoutControlGroup pageTestConnection;
        private DevExpress.XtraEditors.TextEdit panTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.DropDownButton checkConnectionDropDownButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.MemoEdit b2_requestXmlMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.MemoEdit b1_optionMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.MemoEdit b3_signXmlMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.MemoEdit b4_encryptXmlMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.MemoEdit b5_sendXmlMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.MemoEdit b6_responseXmlMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.DropDownButton GetMapTheObvoLioDropDownButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.MemoEdit GetMapTheObvoLioMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlGroup pageUserIds;
        private DevExpress.XtraGrid.GridControl gridUserIds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridUserIdsView;
        private DevExpress.XtraLayout.LayoutControlGroup userIdsGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.TextEdit userIdTextEdit;
        private DevExpress.XtraEditors.TextEdit hosUserTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup addUserLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
    }
}
