namespace PELBETOR.XControl
{
    partial class XRptTimeHorizontalByTblLay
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
            this.grpMain = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.loaibcLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.loaibcComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.loaibcLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.loaibclayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tungayLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.tungayDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.tungayLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tungayLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.denngayLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.denngayDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.denngaylayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.denngayLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cathangLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.cathangCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.cathangLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.cathangLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            this.grpMain.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loaibcLayoutControl)).BeginInit();
            this.loaibcLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loaibcComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loaibcLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loaibclayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayLayoutControl)).BeginInit();
            this.tungayLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayLayoutControl)).BeginInit();
            this.denngayLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngaylayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangLayoutControl)).BeginInit();
            this.cathangLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cathangCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMain
            // 
            this.grpMain.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpMain.AppearanceCaption.Options.UseFont = true;
            this.grpMain.Controls.Add(this.tableLayoutPanel);
            this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain.Location = new System.Drawing.Point(0, 0);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(539, 51);
            this.grpMain.TabIndex = 1;
            this.grpMain.Text = "Thời gian báo cáo";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel.Controls.Add(this.loaibcLayoutControl, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.tungayLayoutControl, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.denngayLayoutControl, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.cathangLayoutControl, 3, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(2, 20);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(535, 29);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // loaibcLayoutControl
            // 
            this.loaibcLayoutControl.Controls.Add(this.loaibcComboBoxEdit);
            this.loaibcLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loaibcLayoutControl.Location = new System.Drawing.Point(3, 3);
            this.loaibcLayoutControl.Name = "loaibcLayoutControl";
            this.loaibcLayoutControl.Root = this.loaibcLayoutControlGroup;
            this.loaibcLayoutControl.Size = new System.Drawing.Size(144, 23);
            this.loaibcLayoutControl.TabIndex = 0;
            this.loaibcLayoutControl.Text = "layoutControl1";
            // 
            // loaibcComboBoxEdit
            // 
            this.loaibcComboBoxEdit.Location = new System.Drawing.Point(42, 0);
            this.loaibcComboBoxEdit.Margin = new System.Windows.Forms.Padding(0);
            this.loaibcComboBoxEdit.Name = "loaibcComboBoxEdit";
            this.loaibcComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.loaibcComboBoxEdit.Size = new System.Drawing.Size(102, 20);
            this.loaibcComboBoxEdit.StyleController = this.loaibcLayoutControl;
            this.loaibcComboBoxEdit.TabIndex = 4;
            // 
            // loaibcLayoutControlGroup
            // 
            this.loaibcLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.loaibcLayoutControlGroup.GroupBordersVisible = false;
            this.loaibcLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.loaibclayoutControlItem});
            this.loaibcLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.loaibcLayoutControlGroup.Name = "loaibcLayoutControlGroup";
            this.loaibcLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.loaibcLayoutControlGroup.Size = new System.Drawing.Size(144, 23);
            this.loaibcLayoutControlGroup.TextVisible = false;
            // 
            // loaibclayoutControlItem
            // 
            this.loaibclayoutControlItem.Control = this.loaibcComboBoxEdit;
            this.loaibclayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.loaibclayoutControlItem.Name = "loaibclayoutControlItem";
            this.loaibclayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.loaibclayoutControlItem.Size = new System.Drawing.Size(144, 23);
            this.loaibclayoutControlItem.Text = "Loại BC:";
            this.loaibclayoutControlItem.TextSize = new System.Drawing.Size(39, 13);
            // 
            // tungayLayoutControl
            // 
            this.tungayLayoutControl.Controls.Add(this.tungayDateEdit);
            this.tungayLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tungayLayoutControl.Location = new System.Drawing.Point(153, 3);
            this.tungayLayoutControl.Name = "tungayLayoutControl";
            this.tungayLayoutControl.Root = this.tungayLayoutControlGroup;
            this.tungayLayoutControl.Size = new System.Drawing.Size(149, 23);
            this.tungayLayoutControl.TabIndex = 1;
            this.tungayLayoutControl.Text = "layoutControl2";
            // 
            // tungayDateEdit
            // 
            this.tungayDateEdit.EditValue = null;
            this.tungayDateEdit.Location = new System.Drawing.Point(47, 0);
            this.tungayDateEdit.Margin = new System.Windows.Forms.Padding(0);
            this.tungayDateEdit.Name = "tungayDateEdit";
            this.tungayDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.tungayDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tungayDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left)});
            this.tungayDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tungayDateEdit.Size = new System.Drawing.Size(102, 20);
            this.tungayDateEdit.StyleController = this.tungayLayoutControl;
            this.tungayDateEdit.TabIndex = 4;
            // 
            // tungayLayoutControlGroup
            // 
            this.tungayLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.tungayLayoutControlGroup.GroupBordersVisible = false;
            this.tungayLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tungayLayoutControlItem});
            this.tungayLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.tungayLayoutControlGroup.Name = "tungayLayoutControlGroup";
            this.tungayLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tungayLayoutControlGroup.Size = new System.Drawing.Size(149, 23);
            this.tungayLayoutControlGroup.TextVisible = false;
            // 
            // tungayLayoutControlItem
            // 
            this.tungayLayoutControlItem.Control = this.tungayDateEdit;
            this.tungayLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.tungayLayoutControlItem.Name = "tungayLayoutControlItem";
            this.tungayLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tungayLayoutControlItem.Size = new System.Drawing.Size(149, 23);
            this.tungayLayoutControlItem.Text = "Từ ngày:";
            this.tungayLayoutControlItem.TextSize = new System.Drawing.Size(44, 13);
            // 
            // denngayLayoutControl
            // 
            this.denngayLayoutControl.Controls.Add(this.denngayDateEdit);
            this.denngayLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.denngayLayoutControl.Location = new System.Drawing.Point(308, 3);
            this.denngayLayoutControl.Name = "denngayLayoutControl";
            this.denngayLayoutControl.Root = this.denngaylayoutControlGroup;
            this.denngayLayoutControl.Size = new System.Drawing.Size(149, 23);
            this.denngayLayoutControl.TabIndex = 2;
            this.denngayLayoutControl.Text = "layoutControl3";
            // 
            // denngayDateEdit
            // 
            this.denngayDateEdit.EditValue = null;
            this.denngayDateEdit.Location = new System.Drawing.Point(54, 0);
            this.denngayDateEdit.Margin = new System.Windows.Forms.Padding(0);
            this.denngayDateEdit.Name = "denngayDateEdit";
            this.denngayDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.denngayDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.denngayDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left)});
            this.denngayDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.denngayDateEdit.Size = new System.Drawing.Size(95, 20);
            this.denngayDateEdit.StyleController = this.denngayLayoutControl;
            this.denngayDateEdit.TabIndex = 4;
            // 
            // denngaylayoutControlGroup
            // 
            this.denngaylayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.denngaylayoutControlGroup.GroupBordersVisible = false;
            this.denngaylayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.denngayLayoutControlItem});
            this.denngaylayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.denngaylayoutControlGroup.Name = "denngaylayoutControlGroup";
            this.denngaylayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.denngaylayoutControlGroup.Size = new System.Drawing.Size(149, 23);
            this.denngaylayoutControlGroup.TextVisible = false;
            // 
            // denngayLayoutControlItem
            // 
            this.denngayLayoutControlItem.Control = this.denngayDateEdit;
            this.denngayLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.denngayLayoutControlItem.Name = "denngayLayoutControlItem";
            this.denngayLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.denngayLayoutControlItem.Size = new System.Drawing.Size(149, 23);
            this.denngayLayoutControlItem.Text = "Đến ngày:";
            this.denngayLayoutControlItem.TextSize = new System.Drawing.Size(51, 13);
            // 
            // cathangLayoutControl
            // 
            this.cathangLayoutControl.Controls.Add(this.cathangCheckEdit);
            this.cathangLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cathangLayoutControl.Location = new System.Drawing.Point(463, 3);
            this.cathangLayoutControl.Name = "cathangLayoutControl";
            this.cathangLayoutControl.Root = this.cathangLayoutControlGroup;
            this.cathangLayoutControl.Size = new System.Drawing.Size(69, 23);
            this.cathangLayoutControl.TabIndex = 3;
            this.cathangLayoutControl.Text = "layoutControl4";
            // 
            // cathangCheckEdit
            // 
            this.cathangCheckEdit.Location = new System.Drawing.Point(0, 0);
            this.cathangCheckEdit.Margin = new System.Windows.Forms.Padding(0);
            this.cathangCheckEdit.Name = "cathangCheckEdit";
            this.cathangCheckEdit.Properties.Caption = "Cả tháng";
            this.cathangCheckEdit.Size = new System.Drawing.Size(69, 19);
            this.cathangCheckEdit.StyleController = this.cathangLayoutControl;
            this.cathangCheckEdit.TabIndex = 4;
            // 
            // cathangLayoutControlGroup
            // 
            this.cathangLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.cathangLayoutControlGroup.GroupBordersVisible = false;
            this.cathangLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.cathangLayoutControlItem});
            this.cathangLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.cathangLayoutControlGroup.Name = "cathangLayoutControlGroup";
            this.cathangLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.cathangLayoutControlGroup.Size = new System.Drawing.Size(69, 23);
            this.cathangLayoutControlGroup.TextVisible = false;
            // 
            // cathangLayoutControlItem
            // 
            this.cathangLayoutControlItem.Control = this.cathangCheckEdit;
            this.cathangLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.cathangLayoutControlItem.Name = "cathangLayoutControlItem";
            this.cathangLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.cathangLayoutControlItem.Size = new System.Drawing.Size(69, 23);
            this.cathangLayoutControlItem.Text = " ";
            this.cathangLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.cathangLayoutControlItem.TextVisible = false;
            // 
            // XRptTimeHorizontalByTblLay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpMain);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "XRptTimeHorizontalByTblLay";
            this.Size = new System.Drawing.Size(539, 51);
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            this.grpMain.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loaibcLayoutControl)).EndInit();
            this.loaibcLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loaibcComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loaibcLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loaibclayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayLayoutControl)).EndInit();
            this.tungayLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayLayoutControl)).EndInit();
            this.denngayLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngaylayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangLayoutControl)).EndInit();
            this.cathangLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cathangCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.GroupControl grpMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraLayout.LayoutControl loaibcLayoutControl;
        private DevExpress.XtraEditors.ComboBoxEdit loaibcComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlGroup loaibcLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem loaibclayoutControlItem;
        private DevExpress.XtraLayout.LayoutControl tungayLayoutControl;
        private DevExpress.XtraEditors.DateEdit tungayDateEdit;
        private DevExpress.XtraLayout.LayoutControlGroup tungayLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem tungayLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControl denngayLayoutControl;
        private DevExpress.XtraEditors.DateEdit denngayDateEdit;
        private DevExpress.XtraLayout.LayoutControlGroup denngaylayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem denngayLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControl cathangLayoutControl;
        private DevExpress.XtraEditors.CheckEdit cathangCheckEdit;
        private DevExpress.XtraLayout.LayoutControlGroup cathangLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem cathangLayoutControlItem;
    }
}
