namespace PELBETOR.XControl.Ribbon
{
    partial class RibbonFormAdv
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonFormAdv));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions2 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions3 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.RibbonAdv = new RibbonAdv(this.components);
            this.addFeedbackBarRep = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.viewVersionBarRep = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.viewFeedbackBarRep = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.viewReleaseBarRepButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.addFeedbackBarRep = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.viewVersionBarRep = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.viewFeedbackBarRep = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.viewReleaseBarRepButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.addFeedbackControl = new AddFeedbackControl();
            this.addFeedbackContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.viewVersionControl = new ViewVersionControl();
            this.ribFlyoutPanel = new DevExpress.Utils.FlyoutPanel();
            this.viewVersionContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.viewVersionControlByFlayout = new ViewVersionControl();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonAdv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addFeedbackBarRep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewVersionBarRep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFeedbackBarRep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewReleaseBarRepButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addFeedbackContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribFlyoutPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewVersionContainerControl)).BeginInit();
            // 
            // RibbonAdv
            // 
            this.RibbonAdv.ExpandCollapseItem.Id = 0;
            this.RibbonAdv.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.RibbonAdv.ExpandCollapseItem});
            this.RibbonAdv.Location = new System.Drawing.Point(0, 0);
            this.RibbonAdv.MaxItemId = 1;
            this.RibbonAdv.Name = "RibbonAdv";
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
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions1, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.addFeedbackBarRep.Name = "addFeedbackBarRep";
            this.addFeedbackBarRep.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.viewVersionBarRep.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions2, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.viewVersionBarRep.CloseOnLostFocus = false;
            this.viewVersionBarRep.CloseOnOuterMouseClick = false;
            this.viewVersionBarRep.Name = "viewVersionBarRep";
            this.viewVersionBarRep.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions3.Image")));
            this.viewFeedbackBarRep.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions3, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.viewFeedbackBarRep.Name = "viewFeedbackBarRep";
            this.viewFeedbackBarRep.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            editorButtonImageOptions4.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions4.Image")));
            this.viewReleaseBarRepButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions4, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.viewReleaseBarRepButton.Name = "viewReleaseBarRepButton";
            this.viewReleaseBarRepButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.RibbonAdv.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.addFeedbackBarRep,
            this.viewVersionBarRep,
            this.viewFeedbackBarRep,
            this.viewReleaseBarRepButton,
            this.addFeedbackBarRep,
            this.viewVersionBarRep,
            this.viewFeedbackBarRep,
            this.viewReleaseBarRepButton});
            this.RibbonAdv.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            this.RibbonAdv.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RibbonAdv.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.RibbonAdv.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.RibbonAdv.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.RibbonAdv.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.RibbonAdv.ShowToolbarCustomizeItem = false;
            this.RibbonAdv.Size = new System.Drawing.Size(0, 27);
            this.RibbonAdv.Toolbar.ShowCustomizeItem = false;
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
            editorButtonImageOptions5.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions5.Image")));
            this.addFeedbackBarRep.Buttons.Clear();
            this.addFeedbackBarRep.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions5, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.addFeedbackBarRep.Name = "addFeedbackBarRep";
            this.addFeedbackBarRep.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            editorButtonImageOptions6.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions6.Image")));
            this.viewVersionBarRep.Buttons.Clear();
            this.viewVersionBarRep.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions6, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.viewVersionBarRep.CloseOnLostFocus = false;
            this.viewVersionBarRep.CloseOnOuterMouseClick = false;
            this.viewVersionBarRep.Name = "viewVersionBarRep";
            this.viewVersionBarRep.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            editorButtonImageOptions7.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions7.Image")));
            this.viewFeedbackBarRep.Buttons.Clear();
            this.viewFeedbackBarRep.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions7, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.viewFeedbackBarRep.Name = "viewFeedbackBarRep";
            this.viewFeedbackBarRep.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            editorButtonImageOptions8.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions8.Image")));
            this.viewReleaseBarRepButton.Buttons.Clear();
            this.viewReleaseBarRepButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions8, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.viewReleaseBarRepButton.Name = "viewReleaseBarRepButton";
            this.viewReleaseBarRepButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // addFeedbackControl
            // 
            this.addFeedbackControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.addFeedbackControl.Location = new System.Drawing.Point(0, 0);
            this.addFeedbackControl.Name = "addFeedbackControl";
            this.addFeedbackControl.Size = new System.Drawing.Size(685, 313);
            this.addFeedbackControl.TabIndex = 0;
            // 
            // addFeedbackContainerControl
            // 
            this.addFeedbackContainerControl.Location = new System.Drawing.Point(0, 0);
            this.addFeedbackContainerControl.Name = "addFeedbackContainerControl";
            this.addFeedbackContainerControl.Size = new System.Drawing.Size(685, 313);
            this.addFeedbackContainerControl.TabIndex = 0;
            // 
            // viewVersionControl
            // 
            this.viewVersionControl.KindShowControl = KindShowControl.ByUser;
            this.viewVersionControl.Location = new System.Drawing.Point(0, 0);
            this.viewVersionControl.Name = "viewVersionControl";
            this.viewVersionControl.RibbonFormAdvOwer = null;
            this.viewVersionControl.Size = new System.Drawing.Size(737, 330);
            this.viewVersionControl.TabIndex = 0;
            // 
            // ribFlyoutPanel
            // 
            this.ribFlyoutPanel.Location = new System.Drawing.Point(0, 0);
            this.ribFlyoutPanel.Name = "ribFlyoutPanel";
            this.ribFlyoutPanel.Options.VertIndent = 30;
            this.ribFlyoutPanel.OptionsButtonPanel.AppearanceButton.Hovered.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ribFlyoutPanel.OptionsButtonPanel.AppearanceButton.Hovered.Options.UseFont = true;
            this.ribFlyoutPanel.OptionsButtonPanel.AppearanceButton.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ribFlyoutPanel.OptionsButtonPanel.AppearanceButton.Normal.Options.UseFont = true;
            this.ribFlyoutPanel.OptionsButtonPanel.AppearanceButton.Pressed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ribFlyoutPanel.OptionsButtonPanel.AppearanceButton.Pressed.Options.UseFont = true;
            this.ribFlyoutPanel.OptionsButtonPanel.ButtonPanelContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribFlyoutPanel.OptionsButtonPanel.ButtonPanelLocation = DevExpress.Utils.FlyoutPanelButtonPanelLocation.Bottom;
            buttonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions1.Image")));
            buttonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions2.Image")));
            buttonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions3.Image")));
            this.ribFlyoutPanel.OptionsButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.Utils.PeekFormButton("Đồng ý", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Xác nhận đã nhận được thông tin", -1, true, null, true, false, true, "messagedongYButton", -1, false),
            new DevExpress.Utils.PeekFormButton("Xác nhận", true, buttonImageOptions2, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Xác nhận đã nhận được thông tin", -1, true, null, true, false, false, "viewVersiondaXemButton", -1, false),
            new DevExpress.Utils.PeekFormButton("Nhắc tôi sau", true, buttonImageOptions3, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Hiển lại thông tin cho tôi sau đó", -1, true, null, true, false, false, "viewVersionnhacLaiButton", -1, false)});
            this.ribFlyoutPanel.OptionsButtonPanel.ShowButtonPanel = true;
            this.ribFlyoutPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 30);
            this.ribFlyoutPanel.Size = new System.Drawing.Size(150, 150);
            this.ribFlyoutPanel.TabIndex = 0;
            // 
            // viewVersionContainerControl
            // 
            this.viewVersionContainerControl.Location = new System.Drawing.Point(0, 0);
            this.viewVersionContainerControl.Name = "viewVersionContainerControl";
            this.viewVersionContainerControl.Size = new System.Drawing.Size(200, 100);
            this.viewVersionContainerControl.TabIndex = 0;
            // 
            // viewVersionControlByFlayout
            // 
            this.viewVersionControlByFlayout.KindShowControl = KindShowControl.ByAutoFlyout;
            this.viewVersionControlByFlayout.Location = new System.Drawing.Point(0, 0);
            this.viewVersionControlByFlayout.Name = "viewVersionControlByFlayout";
            this.viewVersionControlByFlayout.RibbonFormAdvOwer = null;
            this.viewVersionControlByFlayout.Size = new System.Drawing.Size(737, 330);
            this.viewVersionControlByFlayout.TabIndex = 0;
            ((System.ComponentModel.ISupportInitialize)(this.RibbonAdv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addFeedbackBarRep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewVersionBarRep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFeedbackBarRep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewReleaseBarRepButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addFeedbackContainerControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribFlyoutPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewVersionContainerControl)).EndInit();

        }

        #endregion

        private AddFeedbackControl addFeedbackControl;
        private DevExpress.XtraEditors.PopupContainerControl addFeedbackContainerControl;
        private ViewVersionControl viewVersionControl;
        private DevExpress.Utils.FlyoutPanel ribFlyoutPanel;
        private DevExpress.XtraEditors.PopupContainerControl viewVersionContainerControl;
        private ViewVersionControl viewVersionControlByFlayout;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit addFeedbackBarRep;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit viewVersionBarRep;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit viewFeedbackBarRep;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit viewReleaseBarRepButton;
    }
}
