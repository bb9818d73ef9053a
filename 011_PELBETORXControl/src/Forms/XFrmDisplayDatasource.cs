/*
 * Shows any data source passed to the constructor in a grid that fills the form, above a bottom
 * button strip used for closing. The constructor keeps the source, and the Shown handler hands it
 * with pnlFill to ClsGridView.DataSourceOnControlFixleft. The click handler acts only on btnThoat,
 * disposing and closing the form. An exception raised while a click is handled is reported through
 * XMsgBox instead of escaping the handler.
 */
using DevExpress.XtraEditors;
using PELBETOR.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;
#region Declare Namespace

#endregion
#pragma warning disable CS0168
#pragma warning disable CS1591
#pragma warning disable CS1587
#pragma warning disable CS0108
namespace PELBETOR.XControl.Forms
{
    public class XFrmDisplayDatasource : DevExpress.XtraEditors.XtraForm
    {
        #region Declare Variable
        private DevExpress.XtraEditors.PanelControl pnlDown;
        private DevExpress.XtraEditors.PanelControl pnlFill;
        private XButton xButton;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Declare Function 
        /// <summary>
        /// Held only so the Shown handler can bind it; the object is passed on without any type or
        /// null check.
        /// </summary>
        private object Datasource { get; set; }
        #endregion
        #region Contructor 
        public XFrmDisplayDatasource(object dataSource)
        {
            InitializeComponent();
            Datasource = dataSource;
            // Shown is raised once, the first time the form is displayed, so the grid is built a
            // single time, after the form is on screen.
            this.Shown += (sender, e) =>
            {
                PELBETOR.CtrlDev.ClsGridView.DataSourceOnControlFixleft(pnlFill, Datasource, 0, 0);
            };


            xButton.xAllButton_EvtClick += (sender, e) =>
            {
                try
                {
                    var MenuSelected = sender.xBtnClicked;
                    switch (MenuSelected)
                    {

                        case v_xBtnClicked.btnThoat:
                            Dispose(true);
                            this.Close();
                            break;


                        default:
                            break;
                    }
                }
                catch (Exception ec)
                {
                    // The message names the clicked button by its caption, set in bold, and passes
                    // the exception along for display.
                    XMsgBox.Error("Lỗi thao tác {0}".toVFormat(sender.Button.Text.ToHTMLBold()), ec);
                }
            };
        }
        #endregion

        #region Base Class Function
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null and only
            // base.Dispose runs.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFrmDisplayDatasource));
            this.pnlDown = new DevExpress.XtraEditors.PanelControl();
            this.pnlFill = new DevExpress.XtraEditors.PanelControl();
            this.xButton = new PELBETOR.XControl.XButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).BeginInit();
            this.SuspendLayout();
            this.pnlDown.Controls.Add(this.xButton);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 336);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(723, 45);
            this.pnlDown.TabIndex = 0;
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(723, 336);
            this.pnlFill.TabIndex = 1;
            this.xButton.CurrentBtnClicked = PELBETOR.XControl.v_xBtnClicked.btnWord;
            this.xButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xButton.Location = new System.Drawing.Point(2, 2);
            this.xButton.Margin = new System.Windows.Forms.Padding(0);
            this.xButton.Name = "xButton";
            this.xButton.Size = new System.Drawing.Size(719, 41);
            this.xButton.TabIndex = 0;
            this.xButton.xBtnBoQuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnBoQuaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnBoQuaImage")));
            this.xButton.xBtnBoQuaText = "&Bỏ qua";
            this.xButton.xBtnChonDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnChonImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnChonImage")));
            this.xButton.xBtnChonText = "&Chọn";
            this.xButton.xBtnChonVisible = false;
            this.xButton.xBtnExcelDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnExcelImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnExcelImage")));
            this.xButton.xBtnExcelText = "Ex&cel";
            this.xButton.xBtnExcelVisible = false;
            this.xButton.xBtnInBTCDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnInBTCImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInBTCImage")));
            this.xButton.xBtnInBTCText = "In BTC";
            this.xButton.xBTnInBTCVisible = false;
            this.xButton.xBtnInChiTietDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnInChiTietImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInChiTietImage")));
            this.xButton.xBtnInChiTietText = "In chi tiết";
            this.xButton.xBtnInChiTietVisible = false;
            this.xButton.xBtnInDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnInImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnInImage")));
            this.xButton.xBtnInText = "&In";
            this.xButton.xBtnInVisible = false;
            this.xButton.xBtnLapDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnLapImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnLapImage")));
            this.xButton.xBtnLapText = "Lậ&p";
            this.xButton.xBtnLapVisible = false;
            this.xButton.xBtnLuuDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnLuuImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnLuuImage")));
            this.xButton.xBtnLuuText = "&Lưu";
            this.xButton.xBtnSuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnSuaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnSuaImage")));
            this.xButton.xBtnSuaText = "C&hỉnh";
            this.xButton.xBtnSuaVisible = false;
            this.xButton.xBtnThemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnThemImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnThemImage")));
            this.xButton.xBtnThemText = "&Thêm";
            this.xButton.xBtnThemVisible = false;
            this.xButton.xBtnThoatDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnThoatImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnThoatImage")));
            this.xButton.xBtnThoatText = "&Đóng";
            this.xButton.xBtnThoatVisible = true;
            this.xButton.xBtnWordDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnWordImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnWordImage")));
            this.xButton.xBtnWordText = "&Word";
            this.xButton.xBtnWordVisible = false;
            this.xButton.xBtnXemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnXemImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnXemImage")));
            this.xButton.xBtnXemText = "X&em";
            this.xButton.xBtnXemVisible = false;
            this.xButton.xBtnXoaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnXoaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnXoaImage")));
            this.xButton.xBtnXoaText = "&Xóa";
            this.xButton.xBtnXoaVisible = false;
            this.xButton.XButtonState = PELBETOR.XControl.BtnStateEnum.Xem;
            this.xButton.XCancelEnum = PELBETOR.XControl.BtnCancelEnum.None;
            this.xButton.XSaveEnum = PELBETOR.XControl.BtnSaveEnum.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 381);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlDown);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XFrmDisplayDatasource";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dữ liệu nhập liệu từ tập tin";
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
