namespace PELBETOR.XControl
{
    partial class XRptTimeVertical
    {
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

        private System.ComponentModel.IContainer components = null;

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
            this.loaibcLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tungayLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.denngayLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cathangLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.loaibcLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangLayoutControlItem)).BeginInit();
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
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(654, 329);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // loaibcComboBoxEdit
            // 
            this.loaibcComboBoxEdit.Location = new System.Drawing.Point(219, 84);
            this.loaibcComboBoxEdit.Name = "loaibcComboBoxEdit";
            this.loaibcComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.loaibcComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.loaibcComboBoxEdit.Size = new System.Drawing.Size(399, 42);
            this.loaibcComboBoxEdit.StyleController = this.layoutControl;
            this.loaibcComboBoxEdit.TabIndex = 4;
            // 
            // tungayDateEdit
            // 
            this.tungayDateEdit.EditValue = null;
            this.tungayDateEdit.Location = new System.Drawing.Point(219, 136);
            this.tungayDateEdit.Name = "tungayDateEdit";
            this.tungayDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Chọn ngày đầu tháng", "setFirstEndOfMonth")});
            this.tungayDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tungayDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.tungayDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tungayDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.tungayDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tungayDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.tungayDateEdit.Size = new System.Drawing.Size(399, 42);
            this.tungayDateEdit.StyleController = this.layoutControl;
            this.tungayDateEdit.TabIndex = 5;
            // 
            // denngayDateEdit
            // 
            this.denngayDateEdit.EditValue = null;
            this.denngayDateEdit.Location = new System.Drawing.Point(219, 188);
            this.denngayDateEdit.Name = "denngayDateEdit";
            this.denngayDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left, "", -1, true, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Chọn ngày cuối tháng", "setFirstEndOfMonth")});
            this.denngayDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.denngayDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.denngayDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.denngayDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.denngayDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.denngayDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.denngayDateEdit.Size = new System.Drawing.Size(399, 42);
            this.denngayDateEdit.StyleController = this.layoutControl;
            this.denngayDateEdit.TabIndex = 6;
            // 
            // cathangCheckEdit
            // 
            this.cathangCheckEdit.Location = new System.Drawing.Point(219, 240);
            this.cathangCheckEdit.Name = "cathangCheckEdit";
            this.cathangCheckEdit.Properties.Caption = "Cả tháng";
            this.cathangCheckEdit.Size = new System.Drawing.Size(399, 38);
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
            this.layoutControlGroup.Size = new System.Drawing.Size(654, 329);
            this.layoutControlGroup.TextVisible = false;
            // 
            // layoutControlGroupTitle
            // 
            this.layoutControlGroupTitle.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.1F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupTitle.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupTitle.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.loaibcLayoutControlItem,
            this.tungayLayoutControlItem,
            this.denngayLayoutControlItem,
            this.cathangLayoutControlItem});
            this.layoutControlGroupTitle.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupTitle.Name = "layoutControlGroupTitle";
            this.layoutControlGroupTitle.OptionsItemText.TextToControlDistance = 8;
            this.layoutControlGroupTitle.Size = new System.Drawing.Size(654, 329);
            this.layoutControlGroupTitle.Text = "Thời gian báo cáo";
            // 
            // loaibcLayoutControlItem
            // 
            this.loaibcLayoutControlItem.Control = this.loaibcComboBoxEdit;
            this.loaibcLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.loaibcLayoutControlItem.Name = "loaibcLayoutControlItem";
            this.loaibcLayoutControlItem.Size = new System.Drawing.Size(592, 52);
            this.loaibcLayoutControlItem.Text = "Loại báo cáo :";
            this.loaibcLayoutControlItem.TextSize = new System.Drawing.Size(175, 34);
            // 
            // tungayLayoutControlItem
            // 
            this.tungayLayoutControlItem.Control = this.tungayDateEdit;
            this.tungayLayoutControlItem.Location = new System.Drawing.Point(0, 52);
            this.tungayLayoutControlItem.Name = "tungayLayoutControlItem";
            this.tungayLayoutControlItem.Size = new System.Drawing.Size(592, 52);
            this.tungayLayoutControlItem.Text = "Từ ngày :";
            this.tungayLayoutControlItem.TextSize = new System.Drawing.Size(175, 34);
            // 
            // denngayLayoutControlItem
            // 
            this.denngayLayoutControlItem.Control = this.denngayDateEdit;
            this.denngayLayoutControlItem.Location = new System.Drawing.Point(0, 104);
            this.denngayLayoutControlItem.Name = "denngayLayoutControlItem";
            this.denngayLayoutControlItem.Size = new System.Drawing.Size(592, 52);
            this.denngayLayoutControlItem.Text = "Đến ngày :";
            this.denngayLayoutControlItem.TextSize = new System.Drawing.Size(175, 34);
            // 
            // cathangLayoutControlItem
            // 
            this.cathangLayoutControlItem.Control = this.cathangCheckEdit;
            this.cathangLayoutControlItem.Location = new System.Drawing.Point(0, 156);
            this.cathangLayoutControlItem.Name = "cathangLayoutControlItem";
            this.cathangLayoutControlItem.Size = new System.Drawing.Size(592, 63);
            this.cathangLayoutControlItem.Text = " ";
            this.cathangLayoutControlItem.TextSize = new System.Drawing.Size(175, 33);
            // 
            // XRptTimeVertical
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(15F, 33F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "XRptTimeVertical";
            this.Size = new System.Drawing.Size(654, 329);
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
            ((System.ComponentModel.ISupportInitialize)(this.loaibcLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
