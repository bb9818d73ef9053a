namespace PELBETOR.XControl
{
    partial class XGridFilter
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
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions applyImageOptions = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions clearImageOptions = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.xGroup = new DevExpress.XtraEditors.GroupControl();
            this.xCheckBox = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.xTextBox = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xGroup)).BeginInit();
            this.xGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xGroup
            // 
            this.xGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.xGroup.AppearanceCaption.ForeColor = System.Drawing.Color.Blue;
            this.xGroup.AppearanceCaption.Options.UseFont = true;
            this.xGroup.AppearanceCaption.Options.UseForeColor = true;
            this.xGroup.CaptionImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.Action_Filter_10x10;
            this.xGroup.CaptionLocation = DevExpress.Utils.Locations.Top;
            this.xGroup.Controls.Add(this.xCheckBox);
            this.xGroup.Controls.Add(this.xTextBox);
            applyImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.Apply_10x10;
            clearImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.ClearFilter_10x10;
            this.xGroup.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Button", false, applyImageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Áp dụng tìm kiếm", -1, true, null, true, false, true, "applyFilter", -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Button", false, clearImageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Xóa tìm kiếm", -1, true, null, true, false, true, "clearFilter", -1)});
            this.xGroup.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.xGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xGroup.Location = new System.Drawing.Point(0, 0);
            this.xGroup.Name = "xGroup";
            this.xGroup.Size = new System.Drawing.Size(248, 46);
            this.xGroup.TabIndex = 0;
            this.xGroup.Text = "Tìm kiếm";
            this.xGroup.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.xGroup_CustomButtonClick);
            // 
            // xCheckBox
            // 
            this.xCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xCheckBox.EditValue = "";
            this.xCheckBox.Location = new System.Drawing.Point(2, 23);
            this.xCheckBox.Name = "xCheckBox";
            this.xCheckBox.Properties.AllowMultiSelect = true;
            this.xCheckBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.xCheckBox.Properties.IncrementalSearch = true;
            this.xCheckBox.Properties.ItemAutoHeight = true;
            this.xCheckBox.Properties.NullValuePrompt = "Chọn giá trị tìm kiếm";
            this.xCheckBox.Properties.NullValuePromptShowForEmptyValue = true;
            this.xCheckBox.Properties.PopupFormMinSize = new System.Drawing.Size(150, 150);
            this.xCheckBox.Properties.SelectAllItemCaption = "Chọn tất cả";
            this.xCheckBox.Properties.BeforePopup += new System.EventHandler(this.xCheckBox_BeforePopup);
            this.xCheckBox.Size = new System.Drawing.Size(244, 20);
            this.xCheckBox.TabIndex = 0;
            this.xCheckBox.EditValueChanged += new System.EventHandler(this.xEditValueChanged);
            // 
            // xTextBox
            // 
            this.xTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xTextBox.Location = new System.Drawing.Point(2, 23);
            this.xTextBox.Name = "xTextBox";
            this.xTextBox.Properties.AutoHeight = false;
            this.xTextBox.Properties.NullValuePrompt = "Nhập giá trị tìm kiếm";
            this.xTextBox.Properties.NullValuePromptShowForEmptyValue = true;
            this.xTextBox.Properties.ShowNullValuePromptWhenFocused = true;
            this.xTextBox.Size = new System.Drawing.Size(244, 21);
            this.xTextBox.TabIndex = 1;
            this.xTextBox.ToolTip = "Enter để tìm kiếm";
            this.xTextBox.Visible = false;
            this.xTextBox.EditValueChanged += new System.EventHandler(this.xEditValueChanged);
            this.xTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xTextBox_KeyDown);
            // 
            // XGridFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xGroup);
            this.Name = "XGridFilter";
            this.Size = new System.Drawing.Size(248, 46);
            ((System.ComponentModel.ISupportInitialize)(this.xGroup)).EndInit();
            this.xGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTextBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl xGroup;
        private DevExpress.XtraEditors.CheckedComboBoxEdit xCheckBox;
        private DevExpress.XtraEditors.TextEdit xTextBox;
    }
}
