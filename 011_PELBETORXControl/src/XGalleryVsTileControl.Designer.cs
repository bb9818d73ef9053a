namespace PELBETOR.XControl
{
    partial class XGalleryVsTileControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.grp_level1 = new DevExpress.XtraEditors.GroupControl();
            this.tileControlLv1 = new DevExpress.XtraEditors.TileControl();
            this.grp_level2 = new DevExpress.XtraEditors.GroupControl();
            this.tileControlLv2 = new DevExpress.XtraEditors.TileControl();
            this.galleryControl = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            ((System.ComponentModel.ISupportInitialize)(this.grp_level1)).BeginInit();
            this.grp_level1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grp_level2)).BeginInit();
            this.grp_level2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.galleryControl)).BeginInit();
            this.galleryControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_level1
            // 
            this.grp_level1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grp_level1.AppearanceCaption.Options.UseFont = true;
            this.grp_level1.Controls.Add(this.tileControlLv1);
            this.grp_level1.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_level1.Location = new System.Drawing.Point(0, 0);
            this.grp_level1.Name = "grp_level1";
            this.grp_level1.Size = new System.Drawing.Size(445, 83);
            this.grp_level1.TabIndex = 0;
            this.grp_level1.Text = "groupControl1";
            // 
            // tileControlLv1
            // 
            this.tileControlLv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControlLv1.Location = new System.Drawing.Point(2, 20);
            this.tileControlLv1.Name = "tileControlLv1";
            this.tileControlLv1.Padding = new System.Windows.Forms.Padding(2);
            this.tileControlLv1.Size = new System.Drawing.Size(441, 61);
            this.tileControlLv1.TabIndex = 0;
            this.tileControlLv1.Text = "tileControl1";
            // 
            // grp_level2
            // 
            this.grp_level2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grp_level2.AppearanceCaption.Options.UseFont = true;
            this.grp_level2.Controls.Add(this.tileControlLv2);
            this.grp_level2.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_level2.Location = new System.Drawing.Point(0, 83);
            this.grp_level2.Name = "grp_level2";
            this.grp_level2.Size = new System.Drawing.Size(445, 83);
            this.grp_level2.TabIndex = 1;
            this.grp_level2.Text = "groupControl1";
            // 
            // tileControlLv2
            // 
            this.tileControlLv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControlLv2.Location = new System.Drawing.Point(2, 20);
            this.tileControlLv2.Name = "tileControlLv2";
            this.tileControlLv2.Padding = new System.Windows.Forms.Padding(2);
            this.tileControlLv2.Size = new System.Drawing.Size(441, 61);
            this.tileControlLv2.TabIndex = 1;
            this.tileControlLv2.Text = "tileControl2";
            // 
            // galleryControl
            // 
            this.galleryControl.Controls.Add(this.galleryControlClient);
            this.galleryControl.DesignGalleryGroupIndex = 0;
            this.galleryControl.DesignGalleryItemIndex = 0;
            this.galleryControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.galleryControl.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.galleryControl_Gallery_ItemClick);
            this.galleryControl.Location = new System.Drawing.Point(0, 166);
            this.galleryControl.Name = "galleryControl";
            this.galleryControl.Size = new System.Drawing.Size(445, 305);
            this.galleryControl.TabIndex = 2;
            this.galleryControl.Text = "galleryControl1";
            // 
            // galleryControlClient
            // 
            this.galleryControlClient.GalleryControl = this.galleryControl;
            this.galleryControlClient.Location = new System.Drawing.Point(2, 2);
            this.galleryControlClient.Size = new System.Drawing.Size(424, 301);
            // 
            // XGalleryVsTileControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.galleryControl);
            this.Controls.Add(this.grp_level2);
            this.Controls.Add(this.grp_level1);
            this.Name = "XGalleryVsTileControl";
            this.Size = new System.Drawing.Size(445, 471);
            ((System.ComponentModel.ISupportInitialize)(this.grp_level1)).EndInit();
            this.grp_level1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grp_level2)).EndInit();
            this.grp_level2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.galleryControl)).EndInit();
            this.galleryControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grp_level1;
        private DevExpress.XtraEditors.GroupControl grp_level2;
        private DevExpress.XtraBars.Ribbon.GalleryControl galleryControl;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient;
        private DevExpress.XtraEditors.TileControl tileControlLv1;
        private DevExpress.XtraEditors.TileControl tileControlLv2;
    }
}
