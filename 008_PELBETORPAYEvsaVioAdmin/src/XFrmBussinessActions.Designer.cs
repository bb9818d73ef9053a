namespace PELBETOR.PAY.EvsaVio.Admin
{
    partial class XFrmBussinessActions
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFrmBussinessActions));
            this.xPnlDown = new DevExpress.XtraEditors.PanelControl();
            this.xPnlFill = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.YeuCauThanhToanDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.YeuCauThucHienGiaoDichRutTienDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.YeuCauXacThucGiaoDichRutTienDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.YeuCauXacThucGiaoDichNapTienDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.otpTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.taikhoanlvTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.KiemTraThongTinDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.YeuCauThucHienGiaoDichNapTienDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.settlementAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.resultMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.MapTheVaKhongThanhToanDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.HuyMapTheDropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.issuedateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.sotaikhoanTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.sodienthoaiTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.socmndTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.hotenbenhnhanTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.panComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mabnButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.panGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.pansLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.benhnhanGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xButton = new PELBETOR.XControl.XButton();
            this.xEvsavioControl = new XControlBussinessFlows();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.xPnlDown)).BeginInit();
            this.xPnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPnlFill)).BeginInit();
            this.xPnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.otpTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taikhoanlvTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settlementAmountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.issuedateTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sotaikhoanTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sodienthoaiTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.socmndTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotenbenhnhanTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mabnButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pansLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.benhnhanGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            this.SuspendLayout();
            // 
            // xPnlDown
            // 
            this.xPnlDown.Controls.Add(this.xButton);
            this.xPnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xPnlDown.Location = new System.Drawing.Point(0, 534);
            this.xPnlDown.Name = "xPnlDown";
            this.xPnlDown.Size = new System.Drawing.Size(888, 40);
            this.xPnlDown.TabIndex = 0;
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.layoutControl);
            this.xPnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xPnlFill.Location = new System.Drawing.Point(0, 0);
            this.xPnlFill.Name = "xPnlFill";
            this.xPnlFill.Size = new System.Drawing.Size(888, 534);
            this.xPnlFill.TabIndex = 1;
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.xEvsavioControl);
            this.layoutControl.Controls.Add(this.YeuCauThanhToanDropDownButton);
            this.layoutControl.Controls.Add(this.YeuCauThucHienGiaoDichRutTienDropDownButton);
            this.layoutControl.Controls.Add(this.YeuCauXacThucGiaoDichRutTienDropDownButton);
            this.layoutControl.Controls.Add(this.YeuCauXacThucGiaoDichNapTienDropDownButton);
            this.layoutControl.Controls.Add(this.otpTextEdit);
            this.layoutControl.Controls.Add(this.taikhoanlvTextEdit);
            this.layoutControl.Controls.Add(this.KiemTraThongTinDropDownButton);
            this.layoutControl.Controls.Add(this.YeuCauThucHienGiaoDichNapTienDropDownButton);
            this.layoutControl.Controls.Add(this.settlementAmountTextEdit);
            this.layoutControl.Controls.Add(this.resultMemoEdit);
            this.layoutControl.Controls.Add(this.MapTheVaKhongThanhToanDropDownButton);
            this.layoutControl.Controls.Add(this.HuyMapTheDropDownButton);
            this.layoutControl.Controls.Add(this.issuedateTextEdit);
            this.layoutControl.Controls.Add(this.sotaikhoanTextEdit);
            this.layoutControl.Controls.Add(this.sodienthoaiTextEdit);
            this.layoutControl.Controls.Add(this.socmndTextEdit);
            this.layoutControl.Controls.Add(this.hotenbenhnhanTextEdit);
            this.layoutControl.Controls.Add(this.panComboBoxEdit);
            this.layoutControl.Controls.Add(this.mabnButtonEdit);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(2, 2);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(884, 530);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // YeuCauThanhToanDropDownButton
            // 
            this.YeuCauThanhToanDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.YeuCauThanhToanDropDownButton.Location = new System.Drawing.Point(9, 681);
            this.YeuCauThanhToanDropDownButton.Name = "YeuCauThanhToanDropDownButton";
            this.YeuCauThanhToanDropDownButton.Size = new System.Drawing.Size(849, 22);
            this.YeuCauThanhToanDropDownButton.StyleController = this.layoutControl;
            this.YeuCauThanhToanDropDownButton.TabIndex = 23;
            this.YeuCauThanhToanDropDownButton.Text = "YeuCauThanhToan";
            // 
            // YeuCauThucHienGiaoDichRutTienDropDownButton
            // 
            this.YeuCauThucHienGiaoDichRutTienDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.YeuCauThucHienGiaoDichRutTienDropDownButton.Location = new System.Drawing.Point(440, 601);
            this.YeuCauThucHienGiaoDichRutTienDropDownButton.Name = "YeuCauThucHienGiaoDichRutTienDropDownButton";
            this.YeuCauThucHienGiaoDichRutTienDropDownButton.Size = new System.Drawing.Size(418, 22);
            this.YeuCauThucHienGiaoDichRutTienDropDownButton.StyleController = this.layoutControl;
            this.YeuCauThucHienGiaoDichRutTienDropDownButton.TabIndex = 22;
            this.YeuCauThucHienGiaoDichRutTienDropDownButton.Text = "YeuCauThucHienGiaoDichRutTien";
            // 
            // YeuCauXacThucGiaoDichRutTienDropDownButton
            // 
            this.YeuCauXacThucGiaoDichRutTienDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.YeuCauXacThucGiaoDichRutTienDropDownButton.Location = new System.Drawing.Point(440, 627);
            this.YeuCauXacThucGiaoDichRutTienDropDownButton.Name = "YeuCauXacThucGiaoDichRutTienDropDownButton";
            this.YeuCauXacThucGiaoDichRutTienDropDownButton.Size = new System.Drawing.Size(418, 22);
            this.YeuCauXacThucGiaoDichRutTienDropDownButton.StyleController = this.layoutControl;
            this.YeuCauXacThucGiaoDichRutTienDropDownButton.TabIndex = 21;
            this.YeuCauXacThucGiaoDichRutTienDropDownButton.Text = "YeuCauXacThucGiaoDichRutTien";
            // 
            // YeuCauXacThucGiaoDichNapTienDropDownButton
            // 
            this.YeuCauXacThucGiaoDichNapTienDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.YeuCauXacThucGiaoDichNapTienDropDownButton.Location = new System.Drawing.Point(9, 601);
            this.YeuCauXacThucGiaoDichNapTienDropDownButton.Name = "YeuCauXacThucGiaoDichNapTienDropDownButton";
            this.YeuCauXacThucGiaoDichNapTienDropDownButton.Size = new System.Drawing.Size(417, 22);
            this.YeuCauXacThucGiaoDichNapTienDropDownButton.StyleController = this.layoutControl;
            this.YeuCauXacThucGiaoDichNapTienDropDownButton.TabIndex = 20;
            this.YeuCauXacThucGiaoDichNapTienDropDownButton.Text = "YeuCauXacThucGiaoDichNapTien";
            // 
            // otpTextEdit
            // 
            this.otpTextEdit.EditValue = "12345678";
            this.otpTextEdit.Location = new System.Drawing.Point(150, 498);
            this.otpTextEdit.Name = "otpTextEdit";
            this.otpTextEdit.Size = new System.Drawing.Size(277, 20);
            this.otpTextEdit.StyleController = this.layoutControl;
            this.otpTextEdit.TabIndex = 18;
            // 
            // taikhoanlvTextEdit
            // 
            this.taikhoanlvTextEdit.EditValue = "admin";
            this.taikhoanlvTextEdit.Location = new System.Drawing.Point(582, 475);
            this.taikhoanlvTextEdit.Name = "taikhoanlvTextEdit";
            this.taikhoanlvTextEdit.Size = new System.Drawing.Size(276, 20);
            this.taikhoanlvTextEdit.StyleController = this.layoutControl;
            this.taikhoanlvTextEdit.TabIndex = 17;
            // 
            // KiemTraThongTinDropDownButton
            // 
            this.KiemTraThongTinDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.KiemTraThongTinDropDownButton.Location = new System.Drawing.Point(598, 548);
            this.KiemTraThongTinDropDownButton.Name = "KiemTraThongTinDropDownButton";
            this.KiemTraThongTinDropDownButton.Size = new System.Drawing.Size(261, 22);
            this.KiemTraThongTinDropDownButton.StyleController = this.layoutControl;
            this.KiemTraThongTinDropDownButton.TabIndex = 16;
            this.KiemTraThongTinDropDownButton.Text = "KiemTraThongTin";
            // 
            // YeuCauThucHienGiaoDichNapTienDropDownButton
            // 
            this.YeuCauThucHienGiaoDichNapTienDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.YeuCauThucHienGiaoDichNapTienDropDownButton.Location = new System.Drawing.Point(9, 627);
            this.YeuCauThucHienGiaoDichNapTienDropDownButton.Name = "YeuCauThucHienGiaoDichNapTienDropDownButton";
            this.YeuCauThucHienGiaoDichNapTienDropDownButton.Size = new System.Drawing.Size(417, 22);
            this.YeuCauThucHienGiaoDichNapTienDropDownButton.StyleController = this.layoutControl;
            this.YeuCauThucHienGiaoDichNapTienDropDownButton.TabIndex = 15;
            this.YeuCauThucHienGiaoDichNapTienDropDownButton.Text = "YeuCauThucHienGiaoDichNapTien";
            // 
            // settlementAmountTextEdit
            // 
            this.settlementAmountTextEdit.EditValue = "10000000";
            this.settlementAmountTextEdit.Location = new System.Drawing.Point(150, 474);
            this.settlementAmountTextEdit.Name = "settlementAmountTextEdit";
            this.settlementAmountTextEdit.Properties.DisplayFormat.FormatString = "n0";
            this.settlementAmountTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.settlementAmountTextEdit.Properties.EditFormat.FormatString = "n0";
            this.settlementAmountTextEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.settlementAmountTextEdit.Properties.Mask.EditMask = "n0";
            this.settlementAmountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.settlementAmountTextEdit.Size = new System.Drawing.Size(277, 20);
            this.settlementAmountTextEdit.StyleController = this.layoutControl;
            this.settlementAmountTextEdit.TabIndex = 14;
            // 
            // resultMemoEdit
            // 
            this.resultMemoEdit.Location = new System.Drawing.Point(146, 712);
            this.resultMemoEdit.Name = "resultMemoEdit";
            this.resultMemoEdit.Size = new System.Drawing.Size(717, 76);
            this.resultMemoEdit.StyleController = this.layoutControl;
            this.resultMemoEdit.TabIndex = 13;
            // 
            // MapTheVaKhongThanhToanDropDownButton
            // 
            this.MapTheVaKhongThanhToanDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.MapTheVaKhongThanhToanDropDownButton.Location = new System.Drawing.Point(8, 548);
            this.MapTheVaKhongThanhToanDropDownButton.Name = "MapTheVaKhongThanhToanDropDownButton";
            this.MapTheVaKhongThanhToanDropDownButton.Size = new System.Drawing.Size(292, 22);
            this.MapTheVaKhongThanhToanDropDownButton.StyleController = this.layoutControl;
            this.MapTheVaKhongThanhToanDropDownButton.TabIndex = 12;
            this.MapTheVaKhongThanhToanDropDownButton.Text = "MapTheVaKhongThanhToan";
            // 
            // HuyMapTheDropDownButton
            // 
            this.HuyMapTheDropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.HuyMapTheDropDownButton.Location = new System.Drawing.Point(304, 548);
            this.HuyMapTheDropDownButton.Name = "HuyMapTheDropDownButton";
            this.HuyMapTheDropDownButton.Size = new System.Drawing.Size(290, 22);
            this.HuyMapTheDropDownButton.StyleController = this.layoutControl;
            this.HuyMapTheDropDownButton.TabIndex = 11;
            this.HuyMapTheDropDownButton.Text = "HuyMapThe";
            // 
            // issuedateTextEdit
            // 
            this.issuedateTextEdit.Location = new System.Drawing.Point(577, 350);
            this.issuedateTextEdit.Name = "issuedateTextEdit";
            this.issuedateTextEdit.Size = new System.Drawing.Size(282, 20);
            this.issuedateTextEdit.StyleController = this.layoutControl;
            this.issuedateTextEdit.TabIndex = 10;
            // 
            // sotaikhoanTextEdit
            // 
            this.sotaikhoanTextEdit.Location = new System.Drawing.Point(150, 350);
            this.sotaikhoanTextEdit.Name = "sotaikhoanTextEdit";
            this.sotaikhoanTextEdit.Size = new System.Drawing.Size(281, 20);
            this.sotaikhoanTextEdit.StyleController = this.layoutControl;
            this.sotaikhoanTextEdit.TabIndex = 9;
            // 
            // sodienthoaiTextEdit
            // 
            this.sodienthoaiTextEdit.Location = new System.Drawing.Point(577, 424);
            this.sodienthoaiTextEdit.Name = "sodienthoaiTextEdit";
            this.sodienthoaiTextEdit.Size = new System.Drawing.Size(282, 20);
            this.sodienthoaiTextEdit.StyleController = this.layoutControl;
            this.sodienthoaiTextEdit.TabIndex = 8;
            // 
            // socmndTextEdit
            // 
            this.socmndTextEdit.Location = new System.Drawing.Point(150, 424);
            this.socmndTextEdit.Name = "socmndTextEdit";
            this.socmndTextEdit.Size = new System.Drawing.Size(281, 20);
            this.socmndTextEdit.StyleController = this.layoutControl;
            this.socmndTextEdit.TabIndex = 7;
            // 
            // hotenbenhnhanTextEdit
            // 
            this.hotenbenhnhanTextEdit.Location = new System.Drawing.Point(577, 400);
            this.hotenbenhnhanTextEdit.Name = "hotenbenhnhanTextEdit";
            this.hotenbenhnhanTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.hotenbenhnhanTextEdit.Size = new System.Drawing.Size(282, 20);
            this.hotenbenhnhanTextEdit.StyleController = this.layoutControl;
            this.hotenbenhnhanTextEdit.TabIndex = 6;
            // 
            // panComboBoxEdit
            // 
            this.panComboBoxEdit.EditValue = "9704000000000018";
            this.panComboBoxEdit.Location = new System.Drawing.Point(150, 326);
            this.panComboBoxEdit.Name = "panComboBoxEdit";
            this.panComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.panComboBoxEdit.Size = new System.Drawing.Size(709, 20);
            this.panComboBoxEdit.StyleController = this.layoutControl;
            this.panComboBoxEdit.TabIndex = 4;
            // 
            // mabnButtonEdit
            // 
            this.mabnButtonEdit.EditValue = "9704000000000018";
            this.mabnButtonEdit.Location = new System.Drawing.Point(150, 400);
            this.mabnButtonEdit.Name = "mabnButtonEdit";
            this.mabnButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mabnButtonEdit.Size = new System.Drawing.Size(281, 20);
            this.mabnButtonEdit.StyleController = this.layoutControl;
            this.mabnButtonEdit.TabIndex = 5;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlGroup.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.panGroup,
            this.benhnhanGroup,
            this.layoutControlItem9,
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.layoutControlGroup5,
            this.layoutControlGroup6,
            this.layoutControlItem19});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup.Size = new System.Drawing.Size(867, 802);
            this.layoutControlGroup.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 788);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(863, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // panGroup
            // 
            this.panGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.pansLayoutControlItem,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.panGroup.Location = new System.Drawing.Point(0, 300);
            this.panGroup.Name = "panGroup";
            this.panGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.panGroup.Size = new System.Drawing.Size(863, 74);
            this.panGroup.Text = "Thông tin thẻ";
            // 
            // pansLayoutControlItem
            // 
            this.pansLayoutControlItem.Control = this.panComboBoxEdit;
            this.pansLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.pansLayoutControlItem.Name = "pansLayoutControlItem";
            this.pansLayoutControlItem.Size = new System.Drawing.Size(855, 24);
            this.pansLayoutControlItem.Text = "Số thẻ ATM (pan):";
            this.pansLayoutControlItem.TextSize = new System.Drawing.Size(139, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.sotaikhoanTextEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(427, 24);
            this.layoutControlItem5.Text = "Số tài khoản: ";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(139, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.issuedateTextEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(427, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem6.Text = "Ngày phát hành thẻ (MMyy):";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(139, 13);
            // 
            // benhnhanGroup
            // 
            this.benhnhanGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.benhnhanGroup.Location = new System.Drawing.Point(0, 374);
            this.benhnhanGroup.Name = "benhnhanGroup";
            this.benhnhanGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.benhnhanGroup.Size = new System.Drawing.Size(863, 74);
            this.benhnhanGroup.Text = "Thông tin bệnh nhân";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.mabnButtonEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(427, 24);
            this.layoutControlItem1.Text = "Mã bệnh nhân:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(139, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.hotenbenhnhanTextEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(427, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem2.Text = "Họ tên: ";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(139, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.socmndTextEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(427, 24);
            this.layoutControlItem3.Text = "Số CMND: ";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(139, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.sodienthoaiTextEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(427, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem4.Text = "Số điện thoại: ";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(139, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.resultMemoEdit;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 708);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 80);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(157, 80);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(863, 80);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Kết quả thực hiện: ";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(139, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem14});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 448);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(431, 74);
            this.layoutControlGroup1.Text = "Thông tin thanh toán";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.settlementAmountTextEdit;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(423, 24);
            this.layoutControlItem10.Text = "Số tiền:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(139, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.otpTextEdit;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(423, 24);
            this.layoutControlItem14.Text = "Mã OTP:";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(139, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13});
            this.layoutControlGroup2.Location = new System.Drawing.Point(431, 448);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(432, 74);
            this.layoutControlGroup2.Text = "Tài khoản làm việc";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.taikhoanlvTextEdit;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(422, 46);
            this.layoutControlItem13.Text = "Tài khoản MIRORIA.Hospital:";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(139, 13);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem7,
            this.layoutControlItem12});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 522);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup3.Size = new System.Drawing.Size(863, 52);
            this.layoutControlGroup3.Text = "Thao tác Thông tin thẻ";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.MapTheVaKhongThanhToanDropDownButton;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(296, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.HuyMapTheDropDownButton;
            this.layoutControlItem7.Location = new System.Drawing.Point(296, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(294, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.KiemTraThongTinDropDownButton;
            this.layoutControlItem12.Location = new System.Drawing.Point(590, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(265, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup4.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem11});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 574);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup4.Size = new System.Drawing.Size(431, 80);
            this.layoutControlGroup4.Text = "Thao tác Nạp tiền";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.YeuCauXacThucGiaoDichNapTienDropDownButton;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(421, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.YeuCauThucHienGiaoDichNapTienDropDownButton;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(421, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup5.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem17});
            this.layoutControlGroup5.Location = new System.Drawing.Point(431, 574);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup5.Size = new System.Drawing.Size(432, 80);
            this.layoutControlGroup5.Text = "Thao tác rút tiền";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.YeuCauXacThucGiaoDichRutTienDropDownButton;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(422, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.YeuCauThucHienGiaoDichRutTienDropDownButton;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(422, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 654);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup6.Size = new System.Drawing.Size(863, 54);
            this.layoutControlGroup6.Text = "Thao tác thực hiện thanh toán";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.YeuCauThanhToanDropDownButton;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(853, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // xButton
            // 
            this.xButton.CurrentBtnClicked = PELBETOR.XControl.v_xBtnClicked.xBtnNone;
            this.xButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xButton.Location = new System.Drawing.Point(2, 2);
            this.xButton.Margin = new System.Windows.Forms.Padding(0);
            this.xButton.Name = "xButton";
            this.xButton.Size = new System.Drawing.Size(884, 36);
            this.xButton.TabIndex = 0;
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
            this.xButton.xBtnInVisible = false;
            this.xButton.xBtnLapDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnLapImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnLapImage")));
            this.xButton.xBtnLapText = "Lậ&p";
            this.xButton.xBtnLapVisible = false;
            this.xButton.xBtnLuuDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnLuuImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnLuuImage")));
            this.xButton.xBtnLuuText = "&Lưu";
            this.xButton.xBtnSuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnSuaImage = global::PELBETOR.PAY.EvsaVio.Admin.Properties.Resources.database_administrator_32px;
            this.xButton.xBtnSuaText = "Cập nhật cấu trúc HIS";
            this.xButton.xBtnSuaVisible = true;
            this.xButton.xBtnThemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnThemImage = global::PELBETOR.PAY.EvsaVio.Admin.Properties.Resources.security_configuration_32px;
            this.xButton.xBtnThemText = "Cấu hình kết nối";
            this.xButton.xBtnThemVisible = true;
            this.xButton.xBtnThoatDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnThoatImage = global::PELBETOR.PAY.EvsaVio.Admin.Properties.Resources.close_window_32px;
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
            this.xButton.xBtnXoaText = "&Xóa";
            this.xButton.xBtnXoaVisible = false;
            this.xButton.XButtonState = PELBETOR.XControl.BtnStateEnum.Default;
            this.xButton.XCancelEnum = PELBETOR.XControl.BtnCancelEnum.Default;
            this.xButton.XSaveEnum = PELBETOR.XControl.BtnSaveEnum.Default;
            // 
            // xEvsavioControl
            // 
            this.xEvsavioControl.Location = new System.Drawing.Point(4, 4);
            this.xEvsavioControl.Name = "xEvsavioControl";
            this.xEvsavioControl.Size = new System.Drawing.Size(859, 296);
            this.xEvsavioControl.TabIndex = 24;
            this.xEvsavioControl.TaiKhoanLv = "";
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.xEvsavioControl;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(581, 300);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(863, 300);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // XFrmBussinessActions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 574);
            this.Controls.Add(this.xPnlFill);
            this.Controls.Add(this.xPnlDown);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XFrmBussinessActions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nghiệp vụ thanh toán EvsaVio";
            ((System.ComponentModel.ISupportInitialize)(this.xPnlDown)).EndInit();
            this.xPnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPnlFill)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.otpTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taikhoanlvTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settlementAmountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.issuedateTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sotaikhoanTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sodienthoaiTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.socmndTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotenbenhnhanTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mabnButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pansLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.benhnhanGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl xPnlDown;
        private DevExpress.XtraEditors.PanelControl xPnlFill;
        private PELBETOR.XControl.XButton xButton;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.ComboBoxEdit panComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem pansLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup panGroup;
        private DevExpress.XtraEditors.ButtonEdit mabnButtonEdit;
        private DevExpress.XtraLayout.LayoutControlGroup benhnhanGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit hotenbenhnhanTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit issuedateTextEdit;
        private DevExpress.XtraEditors.TextEdit sotaikhoanTextEdit;
        private DevExpress.XtraEditors.TextEdit sodienthoaiTextEdit;
        private DevExpress.XtraEditors.TextEdit socmndTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.DropDownButton MapTheVaKhongThanhToanDropDownButton;
        private DevExpress.XtraEditors.DropDownButton HuyMapTheDropDownButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.MemoEdit resultMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit settlementAmountTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.DropDownButton YeuCauThucHienGiaoDichNapTienDropDownButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.DropDownButton KiemTraThongTinDropDownButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.TextEdit taikhoanlvTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.TextEdit otpTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.DropDownButton YeuCauXacThucGiaoDichNapTienDropDownButton;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.DropDownButton YeuCauThucHienGiaoDichRutTienDropDownButton;
        private DevExpress.XtraEditors.DropDownButton YeuCauXacThucGiaoDichRutTienDropDownButton;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.DropDownButton YeuCauThanhToanDropDownButton;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private XControlBussinessFlows xEvsavioControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
    }
}
