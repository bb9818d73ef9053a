namespace PELBETOR.Mitevik.Dental.Forms
{
    partial class XFrmBaocao
    {
        /// <summary>
        ///Biến quá trình thiết kế.
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Thực hiện dọn dẹp tài nguyên đã được sử dụng.
        /// </summary>
        /// <param name="disposing">True nếu là tài nguyên quản lý,false nếu không là tài nguyên quản lý .</param>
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
        /// Phương pháp hỗ trợ cho Thiết kế - không sửa đổi 
        ///nội dung của phương thức này với trình soạn thảo mã.
        ///</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFrmBaocao));
            this.pnlDown = new DevExpress.XtraEditors.PanelControl();
            this.xButton = new PELBETOR.XControl.XButton();
            this.pnlFill = new DevExpress.XtraEditors.PanelControl();
            this.pnl_F_Fill = new DevExpress.XtraEditors.PanelControl();
            this.gridBaocao = new DevExpress.XtraGrid.GridControl();
            this.gridBaocaoView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grpThoigian = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.denngayDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.tungayDateEdit = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).BeginInit();
            this.pnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_F_Fill)).BeginInit();
            this.pnl_F_Fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBaocao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBaocaoView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpThoigian)).BeginInit();
            this.grpThoigian.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.xButton);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 410);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(800, 40);
            this.pnlDown.TabIndex = 0;
            // 
            // xButton
            // 
            this.xButton.CurrentBtnClicked = PELBETOR.XControl.v_xBtnClicked.btnWord;
            this.xButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xButton.Location = new System.Drawing.Point(2, 2);
            this.xButton.Margin = new System.Windows.Forms.Padding(0);
            this.xButton.Name = "xButton";
            this.xButton.Size = new System.Drawing.Size(796, 36);
            this.xButton.TabIndex = 2;
            this.xButton.xBtnBoQuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnBoQuaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnBoQuaImage")));
            this.xButton.xBtnBoQuaText = "&Bỏ qua";
            this.xButton.xBtnChonDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnChonImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnChonImage")));
            this.xButton.xBtnChonText = "&Chọn";
            this.xButton.xBtnChonVisible = false;
            this.xButton.xBtnExcelDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnExcelImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnExcelImage")));
            this.xButton.xBtnExcelText = "Ex&cel";
            this.xButton.xBtnExcelVisible = false;
            this.xButton.xBtnInBTCDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnInBTCImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInBTCImage")));
            this.xButton.xBtnInBTCText = "In BTC";
            this.xButton.xBTnInBTCVisible = false;
            this.xButton.xBtnInChiTietDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnInChiTietImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInChiTietImage")));
            this.xButton.xBtnInChiTietText = "In chi tiết";
            this.xButton.xBtnInChiTietVisible = false;
            this.xButton.xBtnInDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnInImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInImage")));
            this.xButton.xBtnInText = "&In";
            this.xButton.xBtnInVisible = true;
            this.xButton.xBtnLapDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnLapImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnLapImage")));
            this.xButton.xBtnLapText = "Lậ&p";
            this.xButton.xBtnLapVisible = false;
            this.xButton.xBtnLuuDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnLuuImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnLuuImage")));
            this.xButton.xBtnLuuText = "&Lưu";
            this.xButton.xBtnSuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnSuaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnSuaImage")));
            this.xButton.xBtnSuaText = "C&hỉnh";
            this.xButton.xBtnSuaVisible = false;
            this.xButton.xBtnThemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnThemImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnThemImage")));
            this.xButton.xBtnThemText = "Xem";
            this.xButton.xBtnThemVisible = true;
            this.xButton.xBtnThoatDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnThoatImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnThoatImage")));
            this.xButton.xBtnThoatText = "&Đóng";
            this.xButton.xBtnThoatVisible = true;
            this.xButton.xBtnWordDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnWordImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnWordImage")));
            this.xButton.xBtnWordText = "&Word";
            this.xButton.xBtnWordVisible = false;
            this.xButton.xBtnXemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnXemImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnXemImage")));
            this.xButton.xBtnXemText = "X&em";
            this.xButton.xBtnXemVisible = false;
            this.xButton.xBtnXoaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnXoaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnXoaImage")));
            this.xButton.xBtnXoaText = "Xóa";
            this.xButton.xBtnXoaVisible = false;
            this.xButton.XButtonState = PELBETOR.XControl.BtnStateEnum.Xem;
            this.xButton.XCancelEnum = PELBETOR.XControl.BtnCancelEnum.None;
            this.xButton.XSaveEnum = PELBETOR.XControl.BtnSaveEnum.None;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.pnl_F_Fill);
            this.pnlFill.Controls.Add(this.grpThoigian);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(800, 410);
            this.pnlFill.TabIndex = 1;
            // 
            // pnl_F_Fill
            // 
            this.pnl_F_Fill.Controls.Add(this.gridBaocao);
            this.pnl_F_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_F_Fill.Location = new System.Drawing.Point(2, 58);
            this.pnl_F_Fill.Name = "pnl_F_Fill";
            this.pnl_F_Fill.Size = new System.Drawing.Size(796, 350);
            this.pnl_F_Fill.TabIndex = 1;
            // 
            // gridBaocao
            // 
            this.gridBaocao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBaocao.Location = new System.Drawing.Point(2, 2);
            this.gridBaocao.MainView = this.gridBaocaoView;
            this.gridBaocao.Name = "gridBaocao";
            this.gridBaocao.Size = new System.Drawing.Size(792, 346);
            this.gridBaocao.TabIndex = 0;
            this.gridBaocao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridBaocaoView});
            // 
            // gridBaocaoView
            // 
            this.gridBaocaoView.GridControl = this.gridBaocao;
            this.gridBaocaoView.Name = "gridBaocaoView";
            this.gridBaocaoView.OptionsView.ShowFooter = true;
            // 
            // grpThoigian
            // 
            this.grpThoigian.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpThoigian.AppearanceCaption.Options.UseFont = true;
            this.grpThoigian.Controls.Add(this.labelControl2);
            this.grpThoigian.Controls.Add(this.labelControl1);
            this.grpThoigian.Controls.Add(this.denngayDateEdit);
            this.grpThoigian.Controls.Add(this.tungayDateEdit);
            this.grpThoigian.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpThoigian.Location = new System.Drawing.Point(2, 2);
            this.grpThoigian.Name = "grpThoigian";
            this.grpThoigian.Size = new System.Drawing.Size(796, 56);
            this.grpThoigian.TabIndex = 0;
            this.grpThoigian.Text = "Tiêu chí báo cáo";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl2.Location = new System.Drawing.Point(388, 29);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(51, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Đến ngày:";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl1.Location = new System.Drawing.Point(202, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(44, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Từ ngày:";
            // 
            // denngayDateEdit
            // 
            this.denngayDateEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.denngayDateEdit.EditValue = null;
            this.denngayDateEdit.Location = new System.Drawing.Point(445, 26);
            this.denngayDateEdit.Name = "denngayDateEdit";
            this.denngayDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.denngayDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.denngayDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.denngayDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.denngayDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.denngayDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.denngayDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.denngayDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.denngayDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.denngayDateEdit.Size = new System.Drawing.Size(130, 20);
            this.denngayDateEdit.TabIndex = 0;
            // 
            // tungayDateEdit
            // 
            this.tungayDateEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tungayDateEdit.EditValue = null;
            this.tungayDateEdit.Location = new System.Drawing.Point(252, 26);
            this.tungayDateEdit.Name = "tungayDateEdit";
            this.tungayDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.tungayDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tungayDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tungayDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tungayDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.tungayDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.tungayDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.tungayDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.tungayDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.tungayDateEdit.Size = new System.Drawing.Size(130, 20);
            this.tungayDateEdit.TabIndex = 0;
            // 
            // XFrmBaocao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlDown);
            this.Name = "XFrmBaocao";
            this.Text = "Báo cáo kết quả xét nghiệm";
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).EndInit();
            this.pnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_F_Fill)).EndInit();
            this.pnl_F_Fill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBaocao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBaocaoView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpThoigian)).EndInit();
            this.grpThoigian.ResumeLayout(false);
            this.grpThoigian.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
