namespace PELBETOR.XControl
{
    partial class XRptTimeHorAndVer2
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

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.loaibcComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tungayDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.denngayDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.cathangCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupTitle = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tungayLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.denngayLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.loaibcLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cathangLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupVer1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupVer2 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loaibcComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loaibcLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVer2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.loaibcComboBoxEdit);
            this.layoutControl.Controls.Add(this.tungayDateEdit);
            this.layoutControl.Controls.Add(this.denngayDateEdit);
            this.layoutControl.Controls.Add(this.cathangCheckEdit);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Margin = new System.Windows.Forms.Padding(1);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(444, 80);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // loaibcComboBoxEdit
            // 
            this.loaibcComboBoxEdit.Location = new System.Drawing.Point(82, 25);
            this.loaibcComboBoxEdit.Margin = new System.Windows.Forms.Padding(1);
            this.loaibcComboBoxEdit.Name = "loaibcComboBoxEdit";
            this.loaibcComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.loaibcComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.loaibcComboBoxEdit.Size = new System.Drawing.Size(130, 20);
            this.loaibcComboBoxEdit.StyleController = this.layoutControl;
            this.loaibcComboBoxEdit.TabIndex = 4;
            // 
            // tungayDateEdit
            // 
            this.tungayDateEdit.EditValue = null;
            this.tungayDateEdit.Location = new System.Drawing.Point(291, 25);
            this.tungayDateEdit.Margin = new System.Windows.Forms.Padding(1);
            this.tungayDateEdit.Name = "tungayDateEdit";
            this.tungayDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.tungayDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tungayDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Chọn ngày đầu tháng", "setFirstEndOfMonth")});
            this.tungayDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tungayDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.tungayDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tungayDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.tungayDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tungayDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.tungayDateEdit.Size = new System.Drawing.Size(146, 20);
            this.tungayDateEdit.StyleController = this.layoutControl;
            this.tungayDateEdit.TabIndex = 5;
            // 
            // denngayDateEdit
            // 
            this.denngayDateEdit.EditValue = null;
            this.denngayDateEdit.Location = new System.Drawing.Point(291, 49);
            this.denngayDateEdit.Margin = new System.Windows.Forms.Padding(1);
            this.denngayDateEdit.Name = "denngayDateEdit";
            this.denngayDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.denngayDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.denngayDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK, "", -1, true, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Chọn ngày cuối tháng", "setFirstEndOfMonth")});
            this.denngayDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.denngayDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.denngayDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.denngayDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.denngayDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.denngayDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.denngayDateEdit.Size = new System.Drawing.Size(146, 20);
            this.denngayDateEdit.StyleController = this.layoutControl;
            this.denngayDateEdit.TabIndex = 6;
            // 
            // cathangCheckEdit
            // 
            this.cathangCheckEdit.Location = new System.Drawing.Point(7, 49);
            this.cathangCheckEdit.Margin = new System.Windows.Forms.Padding(1);
            this.cathangCheckEdit.Name = "cathangCheckEdit";
            this.cathangCheckEdit.Properties.Caption = "Cả tháng";
            this.cathangCheckEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cathangCheckEdit.Size = new System.Drawing.Size(205, 19);
            this.cathangCheckEdit.StyleController = this.layoutControl;
            this.cathangCheckEdit.TabIndex = 7;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlGroup.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupTitle});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.OptionsItemText.TextToControlDistance = 8;
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Size = new System.Drawing.Size(444, 80);
            this.layoutControlGroup.TextVisible = false;
            // 
            // layoutControlGroupTitle
            // 
            this.layoutControlGroupTitle.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.1F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroupTitle.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupTitle.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupVer1,
            this.layoutControlGroupVer2});
            this.layoutControlGroupTitle.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupTitle.Name = "layoutControlGroupTitle";
            this.layoutControlGroupTitle.OptionsItemText.TextToControlDistance = 8;
            this.layoutControlGroupTitle.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupTitle.Size = new System.Drawing.Size(444, 80);
            this.layoutControlGroupTitle.Text = "Thời gian báo cáo";
            // 
            // tungayLayoutControlItem
            // 
            this.tungayLayoutControlItem.Control = this.tungayDateEdit;
            this.tungayLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.tungayLayoutControlItem.Name = "tungayLayoutControlItem";
            this.tungayLayoutControlItem.Size = new System.Drawing.Size(225, 24);
            this.tungayLayoutControlItem.Text = "Từ ngày :";
            this.tungayLayoutControlItem.TextSize = new System.Drawing.Size(67, 13);
            // 
            // denngayLayoutControlItem
            // 
            this.denngayLayoutControlItem.Control = this.denngayDateEdit;
            this.denngayLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.denngayLayoutControlItem.Name = "denngayLayoutControlItem";
            this.denngayLayoutControlItem.Size = new System.Drawing.Size(225, 28);
            this.denngayLayoutControlItem.Text = "Đến ngày :";
            this.denngayLayoutControlItem.TextSize = new System.Drawing.Size(67, 13);
            // 
            // loaibcLayoutControlItem
            // 
            this.loaibcLayoutControlItem.Control = this.loaibcComboBoxEdit;
            this.loaibcLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.loaibcLayoutControlItem.Name = "loaibcLayoutControlItem";
            this.loaibcLayoutControlItem.Size = new System.Drawing.Size(209, 24);
            this.loaibcLayoutControlItem.Text = "Loại báo cáo :";
            this.loaibcLayoutControlItem.TextSize = new System.Drawing.Size(67, 13);
            // 
            // cathangLayoutControlItem
            // 
            this.cathangLayoutControlItem.Control = this.cathangCheckEdit;
            this.cathangLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.cathangLayoutControlItem.Name = "cathangLayoutControlItem";
            this.cathangLayoutControlItem.Size = new System.Drawing.Size(209, 28);
            this.cathangLayoutControlItem.Text = " ";
            this.cathangLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.cathangLayoutControlItem.TextVisible = false;
            // 
            // layoutControlGroupVer1
            // 
            this.layoutControlGroupVer1.GroupBordersVisible = false;
            this.layoutControlGroupVer1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.cathangLayoutControlItem,
            this.loaibcLayoutControlItem});
            this.layoutControlGroupVer1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupVer1.Name = "layoutControlGroupVer1";
            this.layoutControlGroupVer1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupVer1.Size = new System.Drawing.Size(209, 52);
            // 
            // layoutControlGroupVer2
            // 
            this.layoutControlGroupVer2.GroupBordersVisible = false;
            this.layoutControlGroupVer2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tungayLayoutControlItem,
            this.denngayLayoutControlItem});
            this.layoutControlGroupVer2.Location = new System.Drawing.Point(209, 0);
            this.layoutControlGroupVer2.Name = "layoutControlGroupVer2";
            this.layoutControlGroupVer2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupVer2.Size = new System.Drawing.Size(225, 52);
            // 
            // XRptTimeHorAndVer2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "XRptTimeHorAndVer2";
            this.Size = new System.Drawing.Size(444, 80);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loaibcComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loaibcLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVer2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.ComboBoxEdit loaibcComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem loaibcLayoutControlItem;
        private DevExpress.XtraEditors.DateEdit tungayDateEdit;
        private DevExpress.XtraEditors.DateEdit denngayDateEdit;
        private DevExpress.XtraEditors.CheckEdit cathangCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem tungayLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem denngayLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem cathangLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTitle;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupVer1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupVer2;


    }
}
