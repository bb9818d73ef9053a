namespace PELBETOR.XForms.HosAdmin.Reports
{
    partial class XFrmThoiGianKB_TV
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTextform = new DevExpress.XtraEditors.LabelControl();
            this.lblTenphongkham = new DevExpress.XtraEditors.LabelControl();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.timerRefesh = new System.Windows.Forms.Timer(this.components);
            this.timerMaximun = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerRefesh, timerMaximun: 3 and 2 minutes until the template gives its own
            // 
            this.timerRefesh.Interval = 180000;
            this.timerMaximun.Interval = 120000;
            // 
            // lblTextform
            // 
            this.lblTextform.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTextform.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTextform.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Bold);
            this.lblTextform.ForeColor = System.Drawing.Color.Yellow;
            this.lblTextform.Height = 70;
            this.lblTextform.Name = "lblTextform";
            this.lblTextform.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTenphongkham
            // 
            this.lblTenphongkham.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTenphongkham.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTenphongkham.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold);
            this.lblTenphongkham.ForeColor = System.Drawing.Color.White;
            this.lblTenphongkham.Height = 60;
            this.lblTenphongkham.Name = "lblTenphongkham";
            this.lblTenphongkham.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 2;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 9;
            for (int i = 0; i < 9; i++)
            {
                this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11F));
                this.tblMain.Controls.Add(new System.Windows.Forms.Label { Dock = System.Windows.Forms.DockStyle.Fill, Font = new System.Drawing.Font("Tahoma", 22F), ForeColor = System.Drawing.Color.White, TextAlign = System.Drawing.ContentAlignment.MiddleRight }, 0, i);
                this.tblMain.Controls.Add(new System.Windows.Forms.Label { Dock = System.Windows.Forms.DockStyle.Fill, Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold), ForeColor = System.Drawing.Color.Lime, TextAlign = System.Drawing.ContentAlignment.MiddleLeft }, 1, i);
            }
            // 
            // XFrmThoiGianKB_TV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Navy;
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.Controls.Add(this.tblMain);
            this.Controls.Add(this.lblTenphongkham);
            this.Controls.Add(this.lblTextform);
            this.Name = "XFrmThoiGianKB_TV";
            this.Text = "Thời gian khám bệnh";
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTextform;
        private DevExpress.XtraEditors.LabelControl lblTenphongkham;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Timer timerRefesh;
        private System.Windows.Forms.Timer timerMaximun;
    }
}
