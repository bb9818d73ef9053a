namespace PELBETOR.XControl
{
    partial class XButtonDateEdit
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.mButtonDateEdit = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonDateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonDateEdit
            // 
            this.mButtonDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mButtonDateEdit.EditValue = null;
            this.mButtonDateEdit.Location = new System.Drawing.Point(0, 0);
            this.mButtonDateEdit.Name = "mButtonDateEdit";
            editorButtonImageOptions1.Image = global::PELBETOR.XControl.Properties.Resources.edit_16x16;
            editorButtonImageOptions2.Image = global::PELBETOR.XControl.Properties.Resources.save_16x16;
            editorButtonImageOptions3.Image = global::PELBETOR.XControl.Properties.Resources.cancel_16x161;
            this.mButtonDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Chỉnh", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Chỉnh", "btnEdit"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Lưu", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Lưu", "btnSave"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Bỏ qua", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Bỏ qua", "btnCancel")});
            this.mButtonDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.mButtonDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mButtonDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.mButtonDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.mButtonDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.mButtonDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.mButtonDateEdit.Properties.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.mButtonDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm:ss";
            this.mButtonDateEdit.Size = new System.Drawing.Size(235, 22);
            this.mButtonDateEdit.TabIndex = 0;
            this.mButtonDateEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.mButtonEdit_ButtonClick);
            // 
            // XButtonDateEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.mButtonDateEdit);
            this.Name = "XButtonDateEdit";
            this.Size = new System.Drawing.Size(235, 23);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonDateEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
