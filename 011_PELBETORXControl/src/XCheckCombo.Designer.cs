namespace PELBETOR.XControl
{
    partial class XCheckCombo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XCheckCombo));
            this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
            this.searchLook = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlCheckCombo = new DevExpress.XtraEditors.PanelControl();
            this.checkedCombo = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.pnlMemo = new DevExpress.XtraEditors.PanelControl();
            this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLook.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCheckCombo)).BeginInit();
            this.pnlCheckCombo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMemo)).BeginInit();
            this.pnlMemo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSearch
            // 
            this.pnlSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSearch.Controls.Add(this.searchLook);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSearch.Location = new System.Drawing.Point(252, 0);
            this.pnlSearch.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(22, 20);
            this.pnlSearch.TabIndex = 0;
            // 
            // searchLook
            // 
            this.searchLook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchLook.Location = new System.Drawing.Point(0, 0);
            this.searchLook.Name = "searchLook";
            this.searchLook.Properties.AllowFocused = false;
            this.searchLook.Properties.AutoHeight = false;
            this.searchLook.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.searchLook.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("searchLook.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.searchLook.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.searchLook.Properties.View = this.searchLookView;
            this.searchLook.Size = new System.Drawing.Size(22, 20);
            this.searchLook.TabIndex = 0;
            // 
            // searchLookView
            // 
            this.searchLookView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.searchLookView.Appearance.HeaderPanel.Options.UseFont = true;
            this.searchLookView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.searchLookView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.searchLookView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookView.Name = "searchLookView";
            this.searchLookView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookView.OptionsView.ShowAutoFilterRow = true;
            this.searchLookView.OptionsView.ShowGroupPanel = false;
            this.searchLookView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // pnlCheckCombo
            // 
            this.pnlCheckCombo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCheckCombo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCheckCombo.Controls.Add(this.checkedCombo);
            this.pnlCheckCombo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCheckCombo.Location = new System.Drawing.Point(232, 0);
            this.pnlCheckCombo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCheckCombo.Name = "pnlCheckCombo";
            this.pnlCheckCombo.Size = new System.Drawing.Size(20, 20);
            this.pnlCheckCombo.TabIndex = 1;
            // 
            // checkedCombo
            // 
            this.checkedCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedCombo.EditValue = "";
            this.checkedCombo.Location = new System.Drawing.Point(0, 0);
            this.checkedCombo.Name = "checkedCombo";
            this.checkedCombo.Properties.AllowFocused = false;
            this.checkedCombo.Properties.AutoHeight = false;
            this.checkedCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.checkedCombo.Properties.SelectAllItemCaption = "Chọn tất cả";
            this.checkedCombo.Size = new System.Drawing.Size(20, 20);
            this.checkedCombo.TabIndex = 0;
            // 
            // pnlMemo
            // 
            this.pnlMemo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMemo.Controls.Add(this.memoEdit);
            this.pnlMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMemo.Location = new System.Drawing.Point(0, 0);
            this.pnlMemo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMemo.Name = "pnlMemo";
            this.pnlMemo.Size = new System.Drawing.Size(232, 20);
            this.pnlMemo.TabIndex = 2;
            // 
            // memoEdit
            // 
            this.memoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit.Location = new System.Drawing.Point(0, 0);
            this.memoEdit.Name = "memoEdit";
            this.memoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit.Size = new System.Drawing.Size(232, 20);
            this.memoEdit.TabIndex = 0;
            this.memoEdit.ToolTip = "F2 để chọn giá trị";
            this.memoEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.memoEdit.ToolTipTitle = "Hướng dẫn";
            // 
            // XCheckCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMemo);
            this.Controls.Add(this.pnlCheckCombo);
            this.Controls.Add(this.pnlSearch);
            this.Name = "XCheckCombo";
            this.Size = new System.Drawing.Size(274, 20);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchLook.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCheckCombo)).EndInit();
            this.pnlCheckCombo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMemo)).EndInit();
            this.pnlMemo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.PanelControl pnlCheckCombo;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedCombo;
        private DevExpress.XtraEditors.PanelControl pnlMemo;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLook;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookView;
        private DevExpress.XtraEditors.MemoEdit memoEdit;
    }
}
