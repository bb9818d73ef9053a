namespace PELBETOR.XControl.Ribbon
{
    partial class AddFeedbackControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFeedbackControl));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions2 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.attachFilesTokenEdit = new DevExpress.XtraEditors.TokenEdit();
            this.statusSendTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.sendContentDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.addFeedbackEntityBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.contentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.subjectTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.userTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mabvbhTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.createDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.kindFeedbackRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.attachFilesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.attachFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.recipientsCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attachFilesTokenEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusSendTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addFeedbackEntityBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mabvbhTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kindFeedbackRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attachFilesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attachFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recipientsCheckedComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.attachFilesTokenEdit);
            this.layoutControl.Controls.Add(this.statusSendTextEdit);
            this.layoutControl.Controls.Add(this.sendContentDropDownButton);
            this.layoutControl.Controls.Add(this.progressBarControl);
            this.layoutControl.Controls.Add(this.contentMemoEdit);
            this.layoutControl.Controls.Add(this.subjectTextEdit);
            this.layoutControl.Controls.Add(this.userTextEdit);
            this.layoutControl.Controls.Add(this.mabvbhTextEdit);
            this.layoutControl.Controls.Add(this.createDateDateEdit);
            this.layoutControl.Controls.Add(this.kindFeedbackRadioGroup);
            this.layoutControl.Controls.Add(this.recipientsCheckedComboBoxEdit);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(685, 313);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // attachFilesTokenEdit
            // 
            this.attachFilesTokenEdit.Location = new System.Drawing.Point(6, 226);
            this.attachFilesTokenEdit.MaximumSize = new System.Drawing.Size(0, 55);
            this.attachFilesTokenEdit.MinimumSize = new System.Drawing.Size(0, 55);
            this.attachFilesTokenEdit.Name = "attachFilesTokenEdit";
            this.attachFilesTokenEdit.Properties.AutoHeightMode = DevExpress.XtraEditors.TokenEditAutoHeightMode.RestrictedExpand;
            this.attachFilesTokenEdit.Properties.MaxExpandLines = 3;
            this.attachFilesTokenEdit.Properties.ReadOnly = true;
            this.attachFilesTokenEdit.Properties.Separators.AddRange(new string[] {
            ","});
            this.attachFilesTokenEdit.Size = new System.Drawing.Size(673, 20);
            this.attachFilesTokenEdit.StyleController = this.layoutControl;
            this.attachFilesTokenEdit.TabIndex = 18;
            // 
            // statusSendTextEdit
            // 
            this.statusSendTextEdit.EditValue = "Thử hàng";
            this.statusSendTextEdit.Location = new System.Drawing.Point(326, 288);
            this.statusSendTextEdit.Name = "statusSendTextEdit";
            this.statusSendTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.statusSendTextEdit.Properties.Appearance.BackColor2 = System.Drawing.Color.WhiteSmoke;
            this.statusSendTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.DarkGray;
            this.statusSendTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.statusSendTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.statusSendTextEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.WhiteSmoke;
            this.statusSendTextEdit.Properties.AppearanceDisabled.BackColor2 = System.Drawing.Color.WhiteSmoke;
            this.statusSendTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.DarkGray;
            this.statusSendTextEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.statusSendTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.statusSendTextEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.WhiteSmoke;
            this.statusSendTextEdit.Properties.AppearanceFocused.BackColor2 = System.Drawing.Color.WhiteSmoke;
            this.statusSendTextEdit.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.DarkGray;
            this.statusSendTextEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.statusSendTextEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.statusSendTextEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this.statusSendTextEdit.Properties.AppearanceReadOnly.BackColor2 = System.Drawing.Color.WhiteSmoke;
            this.statusSendTextEdit.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.DarkGray;
            this.statusSendTextEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.statusSendTextEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.statusSendTextEdit.Properties.ReadOnly = true;
            this.statusSendTextEdit.Size = new System.Drawing.Size(356, 20);
            this.statusSendTextEdit.StyleController = this.layoutControl;
            this.statusSendTextEdit.TabIndex = 17;
            // 
            // sendContentDropDownButton
            // 
            this.sendContentDropDownButton.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sendContentDropDownButton.Appearance.Options.UseFont = true;
            this.sendContentDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.sendContentDropDownButton.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.SendEmail_16x;
            this.sendContentDropDownButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftBottom;
            this.sendContentDropDownButton.ImageOptions.ImageToTextIndent = 5;
            this.sendContentDropDownButton.Location = new System.Drawing.Point(91, 288);
            this.sendContentDropDownButton.Name = "sendContentDropDownButton";
            this.sendContentDropDownButton.Size = new System.Drawing.Size(130, 22);
            this.sendContentDropDownButton.StyleController = this.layoutControl;
            this.sendContentDropDownButton.TabIndex = 14;
            this.sendContentDropDownButton.Text = "Gửi phản hồi";
            // 
            // progressBarControl
            // 
            this.progressBarControl.EditValue = "40";
            this.progressBarControl.Location = new System.Drawing.Point(225, 288);
            this.progressBarControl.MinimumSize = new System.Drawing.Size(0, 22);
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Properties.EndColor = System.Drawing.Color.LightSkyBlue;
            this.progressBarControl.Properties.ShowTitle = true;
            this.progressBarControl.Properties.StartColor = System.Drawing.Color.LightSkyBlue;
            this.progressBarControl.Size = new System.Drawing.Size(97, 22);
            this.progressBarControl.StyleController = this.layoutControl;
            this.progressBarControl.TabIndex = 13;
            // 
            // addFeedbackEntityBindingSource
            // 
            this.addFeedbackEntityBindingSource.DataSource = typeof(AddFeedbackEntity);
            // 
            // contentMemoEdit
            // 
            this.contentMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.addFeedbackEntityBindingSource, "content", true));
            this.contentMemoEdit.Location = new System.Drawing.Point(91, 120);
            this.contentMemoEdit.Name = "contentMemoEdit";
            this.contentMemoEdit.Properties.Appearance.BackColor = System.Drawing.Color.Azure;
            this.contentMemoEdit.Properties.Appearance.BackColor2 = System.Drawing.Color.Azure;
            this.contentMemoEdit.Properties.Appearance.Options.UseBackColor = true;
            this.contentMemoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.Azure;
            this.contentMemoEdit.Properties.AppearanceDisabled.BackColor2 = System.Drawing.Color.Azure;
            this.contentMemoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contentMemoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.Azure;
            this.contentMemoEdit.Properties.AppearanceFocused.BackColor2 = System.Drawing.Color.Azure;
            this.contentMemoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contentMemoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Azure;
            this.contentMemoEdit.Properties.AppearanceReadOnly.BackColor2 = System.Drawing.Color.Azure;
            this.contentMemoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contentMemoEdit.Size = new System.Drawing.Size(591, 72);
            this.contentMemoEdit.StyleController = this.layoutControl;
            this.contentMemoEdit.TabIndex = 10;
            // 
            // subjectTextEdit
            // 
            this.subjectTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.addFeedbackEntityBindingSource, "subject", true));
            this.subjectTextEdit.Location = new System.Drawing.Point(91, 96);
            this.subjectTextEdit.Name = "subjectTextEdit";
            this.subjectTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.Azure;
            this.subjectTextEdit.Properties.Appearance.BackColor2 = System.Drawing.Color.Azure;
            this.subjectTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.subjectTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.subjectTextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.subjectTextEdit.Properties.Appearance.Options.UseFont = true;
            this.subjectTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.subjectTextEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.Azure;
            this.subjectTextEdit.Properties.AppearanceDisabled.BackColor2 = System.Drawing.Color.Azure;
            this.subjectTextEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.subjectTextEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.Azure;
            this.subjectTextEdit.Properties.AppearanceFocused.BackColor2 = System.Drawing.Color.Azure;
            this.subjectTextEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.subjectTextEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Azure;
            this.subjectTextEdit.Properties.AppearanceReadOnly.BackColor2 = System.Drawing.Color.Azure;
            this.subjectTextEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.subjectTextEdit.Size = new System.Drawing.Size(591, 20);
            this.subjectTextEdit.StyleController = this.layoutControl;
            this.subjectTextEdit.TabIndex = 9;
            // 
            // userTextEdit
            // 
            this.userTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.addFeedbackEntityBindingSource, "user", true));
            this.userTextEdit.Location = new System.Drawing.Point(433, 72);
            this.userTextEdit.Name = "userTextEdit";
            this.userTextEdit.Properties.ReadOnly = true;
            this.userTextEdit.Size = new System.Drawing.Size(249, 20);
            this.userTextEdit.StyleController = this.layoutControl;
            this.userTextEdit.TabIndex = 8;
            // 
            // mabvbhTextEdit
            // 
            this.mabvbhTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.addFeedbackEntityBindingSource, "mabvbh", true));
            this.mabvbhTextEdit.Location = new System.Drawing.Point(91, 72);
            this.mabvbhTextEdit.Name = "mabvbhTextEdit";
            this.mabvbhTextEdit.Properties.ReadOnly = true;
            this.mabvbhTextEdit.Size = new System.Drawing.Size(250, 20);
            this.mabvbhTextEdit.StyleController = this.layoutControl;
            this.mabvbhTextEdit.TabIndex = 7;
            // 
            // createDateDateEdit
            // 
            this.createDateDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.addFeedbackEntityBindingSource, "createDate", true));
            this.createDateDateEdit.EditValue = null;
            this.createDateDateEdit.Location = new System.Drawing.Point(433, 48);
            this.createDateDateEdit.Name = "createDateDateEdit";
            this.createDateDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.createDateDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.createDateDateEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.createDateDateEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.createDateDateEdit.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.createDateDateEdit.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.createDateDateEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.createDateDateEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.createDateDateEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.createDateDateEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.createDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.createDateDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.createDateDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.createDateDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.createDateDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.createDateDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.createDateDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.createDateDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm:ss";
            this.createDateDateEdit.Properties.ReadOnly = true;
            this.createDateDateEdit.Size = new System.Drawing.Size(249, 20);
            this.createDateDateEdit.StyleController = this.layoutControl;
            this.createDateDateEdit.TabIndex = 6;
            // 
            // kindFeedbackRadioGroup
            // 
            this.kindFeedbackRadioGroup.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.addFeedbackEntityBindingSource, "kindFeedback", true));
            this.kindFeedbackRadioGroup.Location = new System.Drawing.Point(91, 3);
            this.kindFeedbackRadioGroup.Margin = new System.Windows.Forms.Padding(0);
            this.kindFeedbackRadioGroup.Name = "kindFeedbackRadioGroup";
            this.kindFeedbackRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Azure;
            this.kindFeedbackRadioGroup.Properties.Appearance.BackColor2 = System.Drawing.Color.Azure;
            this.kindFeedbackRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.kindFeedbackRadioGroup.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.Azure;
            this.kindFeedbackRadioGroup.Properties.AppearanceDisabled.BackColor2 = System.Drawing.Color.Azure;
            this.kindFeedbackRadioGroup.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.kindFeedbackRadioGroup.Properties.AppearanceFocused.BackColor = System.Drawing.Color.Azure;
            this.kindFeedbackRadioGroup.Properties.AppearanceFocused.BackColor2 = System.Drawing.Color.Azure;
            this.kindFeedbackRadioGroup.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.kindFeedbackRadioGroup.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Azure;
            this.kindFeedbackRadioGroup.Properties.AppearanceReadOnly.BackColor2 = System.Drawing.Color.Azure;
            this.kindFeedbackRadioGroup.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.kindFeedbackRadioGroup.Properties.Columns = 3;
            this.kindFeedbackRadioGroup.Size = new System.Drawing.Size(591, 41);
            this.kindFeedbackRadioGroup.StyleController = this.layoutControl;
            this.kindFeedbackRadioGroup.TabIndex = 5;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlGroup.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.attachFilesLayoutControlGroup,
            this.layoutControlItem1});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup.Size = new System.Drawing.Size(685, 313);
            this.layoutControlGroup.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.kindFeedbackRadioGroup;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 45);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(1, 45);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(683, 45);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Loại:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.createDateDateEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(342, 45);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(341, 24);
            this.layoutControlItem3.Text = "Ngày tạo:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.mabvbhTextEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(342, 24);
            this.layoutControlItem4.Text = "Khách hàng:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.subjectTextEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 93);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(683, 24);
            this.layoutControlItem6.Text = "Tóm tắt nội dung:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.contentMemoEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 117);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(683, 76);
            this.layoutControlItem7.Text = "Nội dung chi tiết:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.userTextEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(342, 69);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(341, 24);
            this.layoutControlItem5.Text = "Tài khoản:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.recipientsCheckedComboBoxEdit;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 45);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(342, 24);
            this.layoutControlItem8.Text = "Đến:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.progressBarControl;
            this.layoutControlItem9.Location = new System.Drawing.Point(222, 285);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 22);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(1, 22);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(101, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.sendContentDropDownButton;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 285);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(222, 26);
            this.layoutControlItem10.Text = " ";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(85, 13);
            // 
            // attachFilesLayoutControlGroup
            // 
            this.attachFilesLayoutControlGroup.CaptionImage = ((System.Drawing.Image)(resources.GetObject("attachFilesLayoutControlGroup.CaptionImage")));
            this.attachFilesLayoutControlGroup.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            buttonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions1.Image")));
            buttonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions2.Image")));
            this.attachFilesLayoutControlGroup.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Thêm", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Thêm tập tin vào danh sách", -1, true, null, true, false, true, "addFileButton", -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Xóa", true, buttonImageOptions2, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Xóa tập tin khỏi danh sách", -1, true, null, true, false, true, "removeFileButton", -1)});
            this.attachFilesLayoutControlGroup.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.attachFilesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11});
            this.attachFilesLayoutControlGroup.Location = new System.Drawing.Point(0, 193);
            this.attachFilesLayoutControlGroup.Name = "attachFilesLayoutControlGroup";
            this.attachFilesLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.attachFilesLayoutControlGroup.Size = new System.Drawing.Size(683, 92);
            this.attachFilesLayoutControlGroup.Text = "Đính kèm";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.attachFilesTokenEdit;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 59);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(142, 59);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(677, 59);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Tập tin:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.statusSendTextEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(323, 285);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 22);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(1, 22);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(360, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // attachFileBindingSource
            // 
            this.attachFileBindingSource.DataSource = typeof(AttachFile);
            // 
            // recipientsCheckedComboBoxEdit
            // 
            this.recipientsCheckedComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.addFeedbackEntityBindingSource, "recipients", true));
            this.recipientsCheckedComboBoxEdit.Location = new System.Drawing.Point(91, 48);
            this.recipientsCheckedComboBoxEdit.Name = "recipientsCheckedComboBoxEdit";
            this.recipientsCheckedComboBoxEdit.Properties.AllowMultiSelect = true;
            this.recipientsCheckedComboBoxEdit.Properties.Appearance.BackColor = System.Drawing.Color.Azure;
            this.recipientsCheckedComboBoxEdit.Properties.Appearance.BackColor2 = System.Drawing.Color.Azure;
            this.recipientsCheckedComboBoxEdit.Properties.Appearance.Options.UseBackColor = true;
            this.recipientsCheckedComboBoxEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.Azure;
            this.recipientsCheckedComboBoxEdit.Properties.AppearanceDisabled.BackColor2 = System.Drawing.Color.Azure;
            this.recipientsCheckedComboBoxEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.recipientsCheckedComboBoxEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.Azure;
            this.recipientsCheckedComboBoxEdit.Properties.AppearanceFocused.BackColor2 = System.Drawing.Color.Azure;
            this.recipientsCheckedComboBoxEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.recipientsCheckedComboBoxEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Azure;
            this.recipientsCheckedComboBoxEdit.Properties.AppearanceReadOnly.BackColor2 = System.Drawing.Color.Azure;
            this.recipientsCheckedComboBoxEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.recipientsCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.recipientsCheckedComboBoxEdit.Size = new System.Drawing.Size(250, 20);
            this.recipientsCheckedComboBoxEdit.StyleController = this.layoutControl;
            this.recipientsCheckedComboBoxEdit.TabIndex = 11;
            // 
            // AddFeedbackControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "AddFeedbackControl";
            this.Size = new System.Drawing.Size(685, 313);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.attachFilesTokenEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusSendTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addFeedbackEntityBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mabvbhTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kindFeedbackRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attachFilesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attachFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recipientsCheckedComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.RadioGroup kindFeedbackRadioGroup;
        private System.Windows.Forms.BindingSource addFeedbackEntityBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.MemoEdit contentMemoEdit;
        private DevExpress.XtraEditors.TextEdit subjectTextEdit;
        private DevExpress.XtraEditors.TextEdit userTextEdit;
        private DevExpress.XtraEditors.TextEdit mabvbhTextEdit;
        private DevExpress.XtraEditors.DateEdit createDateDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.DropDownButton sendContentDropDownButton;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup attachFilesLayoutControlGroup;
        private System.Windows.Forms.BindingSource attachFileBindingSource;
        private DevExpress.XtraEditors.TextEdit statusSendTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TokenEdit attachFilesTokenEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckedComboBoxEdit recipientsCheckedComboBoxEdit;
    }
}
