namespace PELBETOR.XControl.Ribbon
{
    partial class RibbonAdv
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar ribbonBar;
        public DevExpress.XtraBars.BarEditItem addFeedbackBar;
        public DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit addFeedbackBarRep;
        public DevExpress.XtraBars.BarEditItem viewVersionBar;
        public DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit viewVersionBarRep;
        public DevExpress.XtraBars.BarEditItem viewFeedbackBar;
        public DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit viewFeedbackBarRep;
        public DevExpress.XtraBars.BarEditItem viewReleaseBar;
        public DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit viewReleaseBarRepButton;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonAdv));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.ribbonBar = new DevExpress.XtraBars.Bar();
            this.addFeedbackBar = new DevExpress.XtraBars.BarEditItem();
            this.addFeedbackBarRep = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.viewVersionBar = new DevExpress.XtraBars.BarEditItem();
            this.viewVersionBarRep = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.viewFeedbackBar = new DevExpress.XtraBars.BarEditItem();
            this.viewFeedbackBarRep = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.viewReleaseBar = new DevExpress.XtraBars.BarEditItem();
            this.viewReleaseBarRepButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addFeedbackBarRep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewVersionBarRep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFeedbackBarRep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewReleaseBarRepButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.ribbonBar});
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.addFeedbackBar,
            this.viewVersionBar,
            this.viewFeedbackBar,
            this.viewReleaseBar,
            this.barEditItem1,
            this.barEditItem2});
            this.barManager.MaxItemId = 6;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.addFeedbackBarRep,
            this.viewVersionBarRep,
            this.viewFeedbackBarRep,
            this.viewReleaseBarRepButton,
            this.repositoryItemTextEdit1,
            this.repositoryItemPopupContainerEdit1});
            // 
            // ribbonBar
            // 
            this.ribbonBar.BarName = "Tools";
            this.ribbonBar.DockCol = 0;
            this.ribbonBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.ribbonBar.FloatLocation = new System.Drawing.Point(522, 296);
            this.ribbonBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addFeedbackBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.viewVersionBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.viewFeedbackBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.viewReleaseBar)});
            this.ribbonBar.Text = "ribbonBarTools";
            // 
            // addFeedbackBar
            // 
            this.addFeedbackBar.Caption = "Gửi [Yêu cầu, Thông tin lỗi] tới đơn vị phát triển phần mềm";
            this.addFeedbackBar.Edit = this.addFeedbackBarRep;
            this.addFeedbackBar.EditWidth = 20;
            this.addFeedbackBar.Id = 0;
            this.addFeedbackBar.ItemAppearance.Disabled.BackColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemAppearance.Disabled.Options.UseBackColor = true;
            this.addFeedbackBar.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.addFeedbackBar.ItemAppearance.Hovered.BackColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemAppearance.Hovered.Options.UseBackColor = true;
            this.addFeedbackBar.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.addFeedbackBar.ItemAppearance.Normal.BackColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemAppearance.Normal.Options.UseBackColor = true;
            this.addFeedbackBar.ItemAppearance.Normal.Options.UseForeColor = true;
            this.addFeedbackBar.ItemAppearance.Pressed.BackColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemAppearance.Pressed.ForeColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemAppearance.Pressed.Options.UseBackColor = true;
            this.addFeedbackBar.ItemAppearance.Pressed.Options.UseForeColor = true;
            this.addFeedbackBar.ItemInMenuAppearance.Disabled.BackColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemInMenuAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemInMenuAppearance.Disabled.Options.UseBackColor = true;
            this.addFeedbackBar.ItemInMenuAppearance.Disabled.Options.UseForeColor = true;
            this.addFeedbackBar.ItemInMenuAppearance.Hovered.BackColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemInMenuAppearance.Hovered.ForeColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            this.addFeedbackBar.ItemInMenuAppearance.Hovered.Options.UseForeColor = true;
            this.addFeedbackBar.ItemInMenuAppearance.Normal.BackColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemInMenuAppearance.Normal.ForeColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemInMenuAppearance.Normal.Options.UseBackColor = true;
            this.addFeedbackBar.ItemInMenuAppearance.Normal.Options.UseForeColor = true;
            this.addFeedbackBar.ItemInMenuAppearance.Pressed.BackColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemInMenuAppearance.Pressed.ForeColor = System.Drawing.Color.Transparent;
            this.addFeedbackBar.ItemInMenuAppearance.Pressed.Options.UseBackColor = true;
            this.addFeedbackBar.ItemInMenuAppearance.Pressed.Options.UseForeColor = true;
            this.addFeedbackBar.Name = "addFeedbackBar";
            this.addFeedbackBar.Tag = "AddFeedback";
            this.addFeedbackBar.UseEditorPadding = false;
            // 
            // addFeedbackBarRep
            // 
            this.addFeedbackBarRep.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.Appearance.Options.UseBackColor = true;
            this.addFeedbackBarRep.Appearance.Options.UseBorderColor = true;
            this.addFeedbackBarRep.Appearance.Options.UseForeColor = true;
            this.addFeedbackBarRep.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceDisabled.BackColor2 = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceDisabled.BorderColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceDisabled.ForeColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceDisabled.Options.UseBackColor = true;
            this.addFeedbackBarRep.AppearanceDisabled.Options.UseBorderColor = true;
            this.addFeedbackBarRep.AppearanceDisabled.Options.UseForeColor = true;
            this.addFeedbackBarRep.AppearanceDropDown.BackColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceDropDown.BackColor2 = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceDropDown.BorderColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceDropDown.ForeColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceDropDown.Options.UseBackColor = true;
            this.addFeedbackBarRep.AppearanceDropDown.Options.UseBorderColor = true;
            this.addFeedbackBarRep.AppearanceDropDown.Options.UseForeColor = true;
            this.addFeedbackBarRep.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceFocused.BackColor2 = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceFocused.BorderColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceFocused.ForeColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceFocused.Options.UseBackColor = true;
            this.addFeedbackBarRep.AppearanceFocused.Options.UseBorderColor = true;
            this.addFeedbackBarRep.AppearanceFocused.Options.UseForeColor = true;
            this.addFeedbackBarRep.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceReadOnly.BackColor2 = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceReadOnly.BorderColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceReadOnly.ForeColor = System.Drawing.Color.Transparent;
            this.addFeedbackBarRep.AppearanceReadOnly.Options.UseBackColor = true;
            this.addFeedbackBarRep.AppearanceReadOnly.Options.UseBorderColor = true;
            this.addFeedbackBarRep.AppearanceReadOnly.Options.UseForeColor = true;
            this.addFeedbackBarRep.AutoHeight = false;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.addFeedbackBarRep.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions1)});
            this.addFeedbackBarRep.Name = "addFeedbackBarRep";
            this.addFeedbackBarRep.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // viewVersionBar
            // 
            this.viewVersionBar.Caption = "Xem thông tin phiên bản mới";
            this.viewVersionBar.Edit = this.viewVersionBarRep;
            this.viewVersionBar.EditWidth = 20;
            this.viewVersionBar.Id = 1;
            this.viewVersionBar.ItemAppearance.Disabled.BackColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemAppearance.Disabled.Options.UseBackColor = true;
            this.viewVersionBar.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.viewVersionBar.ItemAppearance.Hovered.BackColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemAppearance.Hovered.Options.UseBackColor = true;
            this.viewVersionBar.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.viewVersionBar.ItemAppearance.Normal.BackColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemAppearance.Normal.Options.UseBackColor = true;
            this.viewVersionBar.ItemAppearance.Normal.Options.UseForeColor = true;
            this.viewVersionBar.ItemAppearance.Pressed.BackColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemAppearance.Pressed.ForeColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemAppearance.Pressed.Options.UseBackColor = true;
            this.viewVersionBar.ItemAppearance.Pressed.Options.UseForeColor = true;
            this.viewVersionBar.ItemInMenuAppearance.Disabled.BackColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemInMenuAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemInMenuAppearance.Disabled.Options.UseBackColor = true;
            this.viewVersionBar.ItemInMenuAppearance.Disabled.Options.UseForeColor = true;
            this.viewVersionBar.ItemInMenuAppearance.Hovered.BackColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemInMenuAppearance.Hovered.ForeColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            this.viewVersionBar.ItemInMenuAppearance.Hovered.Options.UseForeColor = true;
            this.viewVersionBar.ItemInMenuAppearance.Normal.BackColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemInMenuAppearance.Normal.ForeColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemInMenuAppearance.Normal.Options.UseBackColor = true;
            this.viewVersionBar.ItemInMenuAppearance.Normal.Options.UseForeColor = true;
            this.viewVersionBar.ItemInMenuAppearance.Pressed.BackColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemInMenuAppearance.Pressed.ForeColor = System.Drawing.Color.Transparent;
            this.viewVersionBar.ItemInMenuAppearance.Pressed.Options.UseBackColor = true;
            this.viewVersionBar.ItemInMenuAppearance.Pressed.Options.UseForeColor = true;
            this.viewVersionBar.Name = "viewVersionBar";
            this.viewVersionBar.Tag = "ViewVersion";
            this.viewVersionBar.UseEditorPadding = false;
            // 
            // viewVersionBarRep
            // 
            this.viewVersionBarRep.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.Appearance.Options.UseBackColor = true;
            this.viewVersionBarRep.Appearance.Options.UseBorderColor = true;
            this.viewVersionBarRep.Appearance.Options.UseForeColor = true;
            this.viewVersionBarRep.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceDisabled.BackColor2 = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceDisabled.BorderColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceDisabled.ForeColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceDisabled.Options.UseBackColor = true;
            this.viewVersionBarRep.AppearanceDisabled.Options.UseBorderColor = true;
            this.viewVersionBarRep.AppearanceDisabled.Options.UseForeColor = true;
            this.viewVersionBarRep.AppearanceDropDown.BackColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceDropDown.BackColor2 = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceDropDown.BorderColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceDropDown.ForeColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceDropDown.Options.UseBackColor = true;
            this.viewVersionBarRep.AppearanceDropDown.Options.UseBorderColor = true;
            this.viewVersionBarRep.AppearanceDropDown.Options.UseForeColor = true;
            this.viewVersionBarRep.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceFocused.BackColor2 = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceFocused.BorderColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceFocused.ForeColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceFocused.Options.UseBackColor = true;
            this.viewVersionBarRep.AppearanceFocused.Options.UseBorderColor = true;
            this.viewVersionBarRep.AppearanceFocused.Options.UseForeColor = true;
            this.viewVersionBarRep.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceReadOnly.BackColor2 = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceReadOnly.BorderColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceReadOnly.ForeColor = System.Drawing.Color.Transparent;
            this.viewVersionBarRep.AppearanceReadOnly.Options.UseBackColor = true;
            this.viewVersionBarRep.AppearanceReadOnly.Options.UseBorderColor = true;
            this.viewVersionBarRep.AppearanceReadOnly.Options.UseForeColor = true;
            this.viewVersionBarRep.AutoHeight = false;
            editorButtonImageOptions4.Image = global::PELBETOR.Resources.Bitmaps.NewWebMethodAction_16x;
            this.viewVersionBarRep.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions4)});
            this.viewVersionBarRep.CloseOnLostFocus = false;
            this.viewVersionBarRep.CloseOnOuterMouseClick = false;
            this.viewVersionBarRep.Name = "viewVersionBarRep";
            this.viewVersionBarRep.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // viewFeedbackBar
            // 
            this.viewFeedbackBar.Caption = "Xem [Yêu cầu, Thông tin lỗi] đã gửi đến đơn vị phát triển phần mềm";
            this.viewFeedbackBar.Edit = this.viewFeedbackBarRep;
            this.viewFeedbackBar.EditWidth = 20;
            this.viewFeedbackBar.Id = 2;
            this.viewFeedbackBar.ItemAppearance.Disabled.BackColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemAppearance.Disabled.Options.UseBackColor = true;
            this.viewFeedbackBar.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.viewFeedbackBar.ItemAppearance.Hovered.BackColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemAppearance.Hovered.Options.UseBackColor = true;
            this.viewFeedbackBar.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.viewFeedbackBar.ItemAppearance.Normal.BackColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemAppearance.Normal.Options.UseBackColor = true;
            this.viewFeedbackBar.ItemAppearance.Normal.Options.UseForeColor = true;
            this.viewFeedbackBar.ItemAppearance.Pressed.BackColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemAppearance.Pressed.ForeColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemAppearance.Pressed.Options.UseBackColor = true;
            this.viewFeedbackBar.ItemAppearance.Pressed.Options.UseForeColor = true;
            this.viewFeedbackBar.ItemInMenuAppearance.Disabled.BackColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemInMenuAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemInMenuAppearance.Disabled.Options.UseBackColor = true;
            this.viewFeedbackBar.ItemInMenuAppearance.Disabled.Options.UseForeColor = true;
            this.viewFeedbackBar.ItemInMenuAppearance.Hovered.BackColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemInMenuAppearance.Hovered.ForeColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            this.viewFeedbackBar.ItemInMenuAppearance.Hovered.Options.UseForeColor = true;
            this.viewFeedbackBar.ItemInMenuAppearance.Normal.BackColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemInMenuAppearance.Normal.ForeColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemInMenuAppearance.Normal.Options.UseBackColor = true;
            this.viewFeedbackBar.ItemInMenuAppearance.Normal.Options.UseForeColor = true;
            this.viewFeedbackBar.ItemInMenuAppearance.Pressed.BackColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemInMenuAppearance.Pressed.ForeColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBar.ItemInMenuAppearance.Pressed.Options.UseBackColor = true;
            this.viewFeedbackBar.ItemInMenuAppearance.Pressed.Options.UseForeColor = true;
            this.viewFeedbackBar.Name = "viewFeedbackBar";
            this.viewFeedbackBar.Tag = "ViewFeedBack";
            this.viewFeedbackBar.UseEditorPadding = false;
            // 
            // viewFeedbackBarRep
            // 
            this.viewFeedbackBarRep.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.Appearance.Options.UseBackColor = true;
            this.viewFeedbackBarRep.Appearance.Options.UseBorderColor = true;
            this.viewFeedbackBarRep.Appearance.Options.UseForeColor = true;
            this.viewFeedbackBarRep.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceDisabled.BackColor2 = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceDisabled.BorderColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceDisabled.ForeColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceDisabled.Options.UseBackColor = true;
            this.viewFeedbackBarRep.AppearanceDisabled.Options.UseBorderColor = true;
            this.viewFeedbackBarRep.AppearanceDisabled.Options.UseForeColor = true;
            this.viewFeedbackBarRep.AppearanceDropDown.BackColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceDropDown.BackColor2 = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceDropDown.BorderColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceDropDown.ForeColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceDropDown.Options.UseBackColor = true;
            this.viewFeedbackBarRep.AppearanceDropDown.Options.UseBorderColor = true;
            this.viewFeedbackBarRep.AppearanceDropDown.Options.UseForeColor = true;
            this.viewFeedbackBarRep.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceFocused.BackColor2 = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceFocused.BorderColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceFocused.ForeColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceFocused.Options.UseBackColor = true;
            this.viewFeedbackBarRep.AppearanceFocused.Options.UseBorderColor = true;
            this.viewFeedbackBarRep.AppearanceFocused.Options.UseForeColor = true;
            this.viewFeedbackBarRep.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceReadOnly.BackColor2 = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceReadOnly.BorderColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceReadOnly.ForeColor = System.Drawing.Color.Transparent;
            this.viewFeedbackBarRep.AppearanceReadOnly.Options.UseBackColor = true;
            this.viewFeedbackBarRep.AppearanceReadOnly.Options.UseBorderColor = true;
            this.viewFeedbackBarRep.AppearanceReadOnly.Options.UseForeColor = true;
            this.viewFeedbackBarRep.AutoHeight = false;
            editorButtonImageOptions2.Image = global::PELBETOR.Resources.Bitmaps.CodeReviewDashboard_16x;
            this.viewFeedbackBarRep.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions2)});
            this.viewFeedbackBarRep.Name = "viewFeedbackBarRep";
            this.viewFeedbackBarRep.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // viewReleaseBar
            // 
            this.viewReleaseBar.Caption = "Xem [Nội dung và Hướng dẫn] các chức năng mới, chỉnh lỗi";
            this.viewReleaseBar.Edit = this.viewReleaseBarRepButton;
            this.viewReleaseBar.EditWidth = 20;
            this.viewReleaseBar.Id = 3;
            this.viewReleaseBar.ItemAppearance.Disabled.BackColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemAppearance.Disabled.Options.UseBackColor = true;
            this.viewReleaseBar.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.viewReleaseBar.ItemAppearance.Hovered.BackColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemAppearance.Hovered.Options.UseBackColor = true;
            this.viewReleaseBar.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.viewReleaseBar.ItemAppearance.Normal.BackColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemAppearance.Normal.Options.UseBackColor = true;
            this.viewReleaseBar.ItemAppearance.Normal.Options.UseForeColor = true;
            this.viewReleaseBar.ItemAppearance.Pressed.BackColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemAppearance.Pressed.ForeColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemAppearance.Pressed.Options.UseBackColor = true;
            this.viewReleaseBar.ItemAppearance.Pressed.Options.UseForeColor = true;
            this.viewReleaseBar.ItemInMenuAppearance.Disabled.BackColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemInMenuAppearance.Disabled.ForeColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemInMenuAppearance.Disabled.Options.UseBackColor = true;
            this.viewReleaseBar.ItemInMenuAppearance.Disabled.Options.UseForeColor = true;
            this.viewReleaseBar.ItemInMenuAppearance.Hovered.BackColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemInMenuAppearance.Hovered.ForeColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            this.viewReleaseBar.ItemInMenuAppearance.Hovered.Options.UseForeColor = true;
            this.viewReleaseBar.ItemInMenuAppearance.Normal.BackColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemInMenuAppearance.Normal.ForeColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemInMenuAppearance.Normal.Options.UseBackColor = true;
            this.viewReleaseBar.ItemInMenuAppearance.Normal.Options.UseForeColor = true;
            this.viewReleaseBar.ItemInMenuAppearance.Pressed.BackColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemInMenuAppearance.Pressed.ForeColor = System.Drawing.Color.Transparent;
            this.viewReleaseBar.ItemInMenuAppearance.Pressed.Options.UseBackColor = true;
            this.viewReleaseBar.ItemInMenuAppearance.Pressed.Options.UseForeColor = true;
            this.viewReleaseBar.Name = "viewReleaseBar";
            this.viewReleaseBar.Tag = "ViewReleaseNote";
            this.viewReleaseBar.UseEditorPadding = false;
            // 
            // viewReleaseBarRepButton
            // 
            this.viewReleaseBarRepButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.Appearance.Options.UseBackColor = true;
            this.viewReleaseBarRepButton.Appearance.Options.UseBorderColor = true;
            this.viewReleaseBarRepButton.Appearance.Options.UseForeColor = true;
            this.viewReleaseBarRepButton.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.AppearanceDisabled.BackColor2 = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.AppearanceDisabled.BorderColor = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.AppearanceDisabled.ForeColor = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.AppearanceDisabled.Options.UseBackColor = true;
            this.viewReleaseBarRepButton.AppearanceDisabled.Options.UseBorderColor = true;
            this.viewReleaseBarRepButton.AppearanceDisabled.Options.UseForeColor = true;
            this.viewReleaseBarRepButton.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.AppearanceFocused.BackColor2 = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.AppearanceFocused.BorderColor = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.AppearanceFocused.ForeColor = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.AppearanceFocused.Options.UseBackColor = true;
            this.viewReleaseBarRepButton.AppearanceFocused.Options.UseBorderColor = true;
            this.viewReleaseBarRepButton.AppearanceFocused.Options.UseForeColor = true;
            this.viewReleaseBarRepButton.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.AppearanceReadOnly.BackColor2 = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.AppearanceReadOnly.BorderColor = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.AppearanceReadOnly.ForeColor = System.Drawing.Color.Transparent;
            this.viewReleaseBarRepButton.AppearanceReadOnly.Options.UseBackColor = true;
            this.viewReleaseBarRepButton.AppearanceReadOnly.Options.UseBorderColor = true;
            this.viewReleaseBarRepButton.AppearanceReadOnly.Options.UseForeColor = true;
            this.viewReleaseBarRepButton.AutoHeight = false;
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions4.Image")));
            this.viewReleaseBarRepButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions3)});
            this.viewReleaseBarRepButton.Name = "viewReleaseBarRepButton";
            this.viewReleaseBarRepButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemTextEdit1;
            this.barEditItem1.Id = 4;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barEditItem2
            // 
            this.barEditItem2.Caption = "barEditItem2";
            this.barEditItem2.Edit = this.repositoryItemPopupContainerEdit1;
            this.barEditItem2.Id = 5;
            this.barEditItem2.Name = "barEditItem2";
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            // 
            // ExpandCollapseItem
            // 
            this.ExpandCollapseItem.Id = 0;
            this.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ShowToolbarCustomizeItem = false;
            this.Toolbar.ShowCustomizeItem = false;
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addFeedbackBarRep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewVersionBarRep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFeedbackBarRep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewReleaseBarRepButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
