namespace PELBETOR.XControl.Ribbon
{
    partial class FlayoutMessageControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlayoutMessageControl));
            this.lblMess = new DevExpress.XtraEditors.LabelControl();
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMess
            // 
            this.lblMess.AllowHtmlString = true;
            this.lblMess.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.lblMess.Appearance.Options.UseTextOptions = true;
            this.lblMess.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblMess.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblMess.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblMess.Location = new System.Drawing.Point(0, 0);
            this.lblMess.MaximumSize = new System.Drawing.Size(500, 0);
            this.lblMess.Name = "lblMess";
            this.lblMess.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblMess.Size = new System.Drawing.Size(83, 13);
            this.lblMess.TabIndex = 5;
            this.lblMess.Text = "labelControl1";
            // 
            // groupControl
            // 
            this.groupControl.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl.AppearanceCaption.Options.UseFont = true;
            this.groupControl.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl.CaptionImageOptions.Image")));
            this.groupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl.Location = new System.Drawing.Point(0, 0);
            this.groupControl.MinimumSize = new System.Drawing.Size(349, 57);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(349, 60);
            this.groupControl.TabIndex = 7;
            this.groupControl.Text = "Thông báo";
            // 
            // FlayoutMessageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMess);
            this.Controls.Add(this.groupControl);
            this.MaximumSize = new System.Drawing.Size(500, 0);
            this.MinimumSize = new System.Drawing.Size(349, 60);
            this.Name = "FlayoutMessageControl";
            this.Size = new System.Drawing.Size(349, 60);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblMess;
        private DevExpress.XtraEditors.GroupControl groupControl;
    }
}
