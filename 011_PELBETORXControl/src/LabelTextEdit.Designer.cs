namespace PELBETOR.XControl
{
    partial class LabelTextEdit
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
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.textEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControlLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.textEditLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelControlLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.labelControl);
            this.layoutControl.Controls.Add(this.textEdit);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(259, 35);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.labelControlLayoutControlItem,
            this.textEditLayoutControlItem});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Size = new System.Drawing.Size(259, 35);
            this.layoutControlGroup.TextVisible = false;
            // 
            // textEdit
            // 
            this.textEdit.Location = new System.Drawing.Point(7, 13);
            this.textEdit.Name = "textEdit";
            this.textEdit.Size = new System.Drawing.Size(252, 20);
            this.textEdit.StyleController = this.layoutControl;
            this.textEdit.TabIndex = 4;
            // 
            // labelControlLayoutControlItem
            // 
            this.labelControlLayoutControlItem.Control = this.textEdit;
            this.labelControlLayoutControlItem.Location = new System.Drawing.Point(0, 13);
            this.labelControlLayoutControlItem.Name = "labelControlLayoutControlItem";
            this.labelControlLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.labelControlLayoutControlItem.Size = new System.Drawing.Size(259, 22);
            this.labelControlLayoutControlItem.Text = " ";
            this.labelControlLayoutControlItem.TextSize = new System.Drawing.Size(3, 13);
            // 
            // labelControl
            // 
            this.labelControl.Location = new System.Drawing.Point(7, 0);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(32, 13);
            this.labelControl.StyleController = this.layoutControl;
            this.labelControl.TabIndex = 5;
            this.labelControl.Text = "Mã số:";
            // 
            // textEditLayoutControlItem
            // 
            this.textEditLayoutControlItem.Control = this.labelControl;
            this.textEditLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.textEditLayoutControlItem.Name = "textEditLayoutControlItem";
            this.textEditLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.textEditLayoutControlItem.Size = new System.Drawing.Size(259, 13);
            this.textEditLayoutControlItem.Text = " ";
            this.textEditLayoutControlItem.TextSize = new System.Drawing.Size(3, 13);
            // 
            // LabelTextEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "LabelTextEdit";
            this.Size = new System.Drawing.Size(259, 35);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelControlLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.LabelControl labelControl;
        private DevExpress.XtraEditors.TextEdit textEdit;
        private DevExpress.XtraLayout.LayoutControlItem labelControlLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem textEditLayoutControlItem;
    }
}
