using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
namespace PELBETOR.XControl
{
    public partial class XMemoLog
    {

        private PanelControl pnlDown;
        private PanelControl pnlFill;
        private LayoutControl layoutControl;
        private DevExpress.XtraEditors.MemoEdit logMemoEdit;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControl layButton;
        private LayoutControlGroup layGroupButton;
        private DropDownButton clearDropDownButton;
        private LayoutControlItem layoutControlItem2;
        private DropDownButton copyDropDownButton;
        private LayoutControlItem layoutControlItem3;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XMemoLog));
            this.pnlDown = new DevExpress.XtraEditors.PanelControl();
            this.layButton = new DevExpress.XtraLayout.LayoutControl();
            this.copyDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.clearDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.layGroupButton = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pnlFill = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.logMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layButton)).BeginInit();
            this.layButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).BeginInit();
            this.pnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDown.Controls.Add(this.layButton);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 124);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(563, 22);
            this.pnlDown.TabIndex = 0;
            // 
            // layButton
            // 
            this.layButton.Controls.Add(this.copyDropDownButton);
            this.layButton.Controls.Add(this.clearDropDownButton);
            this.layButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layButton.Location = new System.Drawing.Point(0, 0);
            this.layButton.Margin = new System.Windows.Forms.Padding(0);
            this.layButton.Name = "layButton";
            this.layButton.Root = this.layGroupButton;
            this.layButton.Size = new System.Drawing.Size(563, 22);
            this.layButton.TabIndex = 0;
            this.layButton.Text = "layoutControl1";
            // 
            // copyDropDownButton
            // 
            this.copyDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.copyDropDownButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("copyDropDownButton.ImageOptions.Image")));
            this.copyDropDownButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.copyDropDownButton.Location = new System.Drawing.Point(281, 0);
            this.copyDropDownButton.Name = "copyDropDownButton";
            this.copyDropDownButton.Size = new System.Drawing.Size(282, 22);
            this.copyDropDownButton.StyleController = this.layButton;
            this.copyDropDownButton.TabIndex = 5;
            this.copyDropDownButton.ToolTip = "Sao chép nội dung log";
            // 
            // clearDropDownButton
            // 
            this.clearDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.clearDropDownButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("clearDropDownButton.ImageOptions.Image")));
            this.clearDropDownButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.clearDropDownButton.Location = new System.Drawing.Point(0, 0);
            this.clearDropDownButton.Name = "clearDropDownButton";
            this.clearDropDownButton.Size = new System.Drawing.Size(281, 22);
            this.clearDropDownButton.StyleController = this.layButton;
            this.clearDropDownButton.TabIndex = 4;
            this.clearDropDownButton.ToolTip = "Xóa nội dung log";
            // layGroupButton
            // 
            this.layGroupButton.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layGroupButton.GroupBordersVisible = false;
            this.layGroupButton.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layGroupButton.Location = new System.Drawing.Point(0, 0);
            this.layGroupButton.Name = "layGroupButton";
            this.layGroupButton.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGroupButton.Size = new System.Drawing.Size(563, 22);
            this.layGroupButton.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.clearDropDownButton;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(281, 22);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.copyDropDownButton;
            this.layoutControlItem3.Location = new System.Drawing.Point(281, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(282, 22);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // pnlFill
            // 
            this.pnlFill.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlFill.Controls.Add(this.layoutControl);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 0);
            this.pnlFill.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(563, 124);
            this.pnlFill.TabIndex = 1;
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.logMemoEdit);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(563, 124);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // logMemoEdit
            // 
            this.logMemoEdit.Location = new System.Drawing.Point(24, 0);
            this.logMemoEdit.Name = "logMemoEdit";
            this.logMemoEdit.Size = new System.Drawing.Size(539, 124);
            this.logMemoEdit.StyleController = this.layoutControl;
            this.logMemoEdit.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlGroup1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(563, 124);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.logMemoEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(563, 124);
            this.layoutControlItem1.Text = "Log:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(21, 13);
            // 
            // XMemoLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlDown);
            this.Name = "XMemoLog";
            this.Size = new System.Drawing.Size(563, 146);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layButton)).EndInit();
            this.layButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layGroupButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).EndInit();
            this.pnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
