namespace PELBETOR.XControl
{
    partial class XCheckCombobox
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
            this.xCbo = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.xSearch = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.xsearchView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colValueMember = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisplayMember = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.xCbo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xsearchView)).BeginInit();
            this.SuspendLayout();
            // 
            // xCbo
            // 
            this.xCbo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xCbo.EditValue = "";
            this.xCbo.Location = new System.Drawing.Point(0, 0);
            this.xCbo.Name = "xCbo";
            this.xCbo.Properties.AllowMultiSelect = true;
            this.xCbo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.xCbo.Properties.DisplayMember = "tenbv";
            this.xCbo.Properties.IncrementalSearch = true;
            this.xCbo.Properties.SelectAllItemCaption = "Chọn tất cả";
            this.xCbo.Properties.ValueMember = "mabvbh";
            this.xCbo.Properties.Popup += new System.EventHandler(this.xCbo_Properties_Popup);
            this.xCbo.Size = new System.Drawing.Size(277, 20);
            this.xCbo.TabIndex = 4;
            this.xCbo.EditValueChanged += new System.EventHandler(this.xCbo_EditValueChanged);
            // 
            // xSearch
            // 
            this.xSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.xSearch.EditValue = "";
            this.xSearch.Location = new System.Drawing.Point(277, 0);
            this.xSearch.Name = "xSearch";
            this.xSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.xSearch.Properties.DisplayMember = "tenbv";
            this.xSearch.Properties.EditValueChangedDelay = 1;
            this.xSearch.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.xSearch.Properties.ShowClearButton = false;
            this.xSearch.Properties.ShowFooter = false;
            this.xSearch.Properties.ValueMember = "mabvbh";
            this.xSearch.Properties.View = this.xsearchView;
            this.xSearch.Size = new System.Drawing.Size(20, 20);
            this.xSearch.TabIndex = 5;
            this.xSearch.EditValueChanged += new System.EventHandler(this.xSearch_EditValueChanged);
            // 
            // xsearchView
            // 
            this.xsearchView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colValueMember,
            this.colDisplayMember});
            this.xsearchView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.xsearchView.Name = "xsearchView";
            this.xsearchView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xsearchView.OptionsView.ShowAutoFilterRow = true;
            this.xsearchView.OptionsView.ShowGroupPanel = false;
            this.xsearchView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colValueMember
            // 
            this.colValueMember.AppearanceHeader.Options.UseTextOptions = true;
            this.colValueMember.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colValueMember.Caption = "Mã số";
            this.colValueMember.FieldName = this.xCbo.Properties.ValueMember;
            this.colValueMember.Name = "colValueMember";
            this.colValueMember.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colValueMember.Visible = true;
            this.colValueMember.VisibleIndex = 0;
            // 
            // colDisplayMember
            // 
            this.colDisplayMember.AppearanceHeader.Options.UseTextOptions = true;
            this.colDisplayMember.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDisplayMember.Caption = "Diễn giải";
            this.colDisplayMember.FieldName = this.xCbo.Properties.DisplayMember;
            this.colDisplayMember.Name = "colDisplayMember";
            this.colDisplayMember.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colDisplayMember.Visible = true;
            this.colDisplayMember.VisibleIndex = 1;
            // 
            // XCheckCombobox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xCbo);
            this.Controls.Add(this.xSearch);
            this.Name = "XCheckCombobox";
            this.Size = new System.Drawing.Size(297, 20);
            ((System.ComponentModel.ISupportInitialize)(this.xCbo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xsearchView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckedComboBoxEdit xCbo;
        private DevExpress.XtraEditors.SearchLookUpEdit xSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView xsearchView;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayMember;
        private DevExpress.XtraGrid.Columns.GridColumn colValueMember;
    }
}
