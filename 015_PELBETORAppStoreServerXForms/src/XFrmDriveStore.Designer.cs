namespace PELBETOR.AppStore.Server.XForms
{
    partial class XFrmDriveStore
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xTab = new DevExpress.XtraTab.XtraTabControl();
            this.pageThongTin = new DevExpress.XtraTab.XtraTabPage();
            this.gridConnection = new DevExpress.XtraGrid.GridControl();
            this.gridConnectionView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xPnlFill = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xTab)).BeginInit();
            this.xTab.SuspendLayout();
            this.pageThongTin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridConnectionView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xPnlFill)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // xTab
            // 
            this.xTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xTab.Location = new System.Drawing.Point(2, 2);
            this.xTab.Name = "xTab";
            this.xTab.SelectedTabPage = this.pageThongTin;
            this.xTab.Size = new System.Drawing.Size(730, 312);
            this.xTab.TabIndex = 0;
            this.xTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageThongTin});
            // 
            // pageThongTin
            // 
            this.pageThongTin.Controls.Add(this.gridConnection);
            this.pageThongTin.Name = "pageThongTin";
            this.pageThongTin.Size = new System.Drawing.Size(724, 284);
            this.pageThongTin.Text = "Danh sách máy chủ";
            // 
            // gridConnection
            // 
            this.gridConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridConnection.Location = new System.Drawing.Point(0, 0);
            this.gridConnection.MainView = this.gridConnectionView;
            this.gridConnection.Name = "gridConnection";
            this.gridConnection.Size = new System.Drawing.Size(724, 284);
            this.gridConnection.TabIndex = 0;
            this.gridConnection.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridConnectionView});
            // 
            // gridConnectionView
            // 
            this.gridConnectionView.GridControl = this.gridConnection;
            this.gridConnectionView.Name = "gridConnectionView";
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.xTab);
            this.xPnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xPnlFill.Location = new System.Drawing.Point(0, 0);
            this.xPnlFill.Name = "xPnlFill";
            this.xPnlFill.Size = new System.Drawing.Size(734, 316);
            this.xPnlFill.TabIndex = 1;
            // 
            // XFrmDriveStore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 316);
            this.Controls.Add(this.xPnlFill);
            this.Name = "XFrmDriveStore";
            this.Text = "Thông tin máy chủ Đơn vị Mẫu";
            ((System.ComponentModel.ISupportInitialize)(this.xTab)).EndInit();
            this.xTab.ResumeLayout(false);
            this.pageThongTin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridConnectionView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xPnlFill)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraTab.XtraTabControl xTab;
        private DevExpress.XtraTab.XtraTabPage pageThongTin;
        private DevExpress.XtraEditors.PanelControl xPnlFill;
        private DevExpress.XtraGrid.GridControl gridConnection;
        private DevExpress.XtraGrid.Views.Grid.GridView gridConnectionView;
    }
}
