namespace PELBETOR.PAY.EvsaVio.Admin
{
    partial class XControlBussinessFlows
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XControlBussinessFlows));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.xButton = new PELBETOR.XControl.XButton();
            this.phoneNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.patientIdTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.identifyCardNoTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.issueDateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.acctNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.acctNoTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.panTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.otpButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.panLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.panLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.acctNoLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.issueDateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.patientLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.phoneNumberLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.patientIdLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.acctNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.identifyCardNoLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.thanhtoanLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.settlementAmountLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.otpLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.xButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.resultApisMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.resultApisLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.settlementAmountSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patientIdTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.identifyCardNoTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.issueDateTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acctNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acctNoTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.otpButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acctNoLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.issueDateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patientLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumberLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patientIdLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acctNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.identifyCardNoLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thanhtoanLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settlementAmountLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.otpLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultApisMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultApisLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settlementAmountSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.resultApisMemoEdit);
            this.layoutControl.Controls.Add(this.xButton);
            this.layoutControl.Controls.Add(this.phoneNumberTextEdit);
            this.layoutControl.Controls.Add(this.patientIdTextEdit);
            this.layoutControl.Controls.Add(this.identifyCardNoTextEdit);
            this.layoutControl.Controls.Add(this.issueDateTextEdit);
            this.layoutControl.Controls.Add(this.acctNameTextEdit);
            this.layoutControl.Controls.Add(this.acctNoTextEdit);
            this.layoutControl.Controls.Add(this.panTextEdit);
            this.layoutControl.Controls.Add(this.otpButtonEdit);
            this.layoutControl.Controls.Add(this.settlementAmountSpinEdit);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(633, 323);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // xButton
            // 
            this.xButton.CurrentBtnClicked = PELBETOR.XControl.v_xBtnClicked.Chon;
            this.xButton.Location = new System.Drawing.Point(2, 172);
            this.xButton.Margin = new System.Windows.Forms.Padding(0);
            this.xButton.Name = "xButton";
            this.xButton.Size = new System.Drawing.Size(629, 36);
            this.xButton.TabIndex = 13;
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
            this.xButton.xBtnSuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnSuaImage = global::PELBETOR.PAY.EvsaVio.Admin.Properties.Resources.request_money_24px;
            this.xButton.xBtnSuaText = "Nạp tiền";
            this.xButton.xBtnSuaVisible = true;
            this.xButton.xBtnThemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnThemImage = global::PELBETOR.PAY.EvsaVio.Admin.Properties.Resources.smart_card_24px;
            this.xButton.xBtnThemText = "Thông tin thẻ";
            this.xButton.xBtnThemVisible = true;
            this.xButton.xBtnThoatDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnThoatImage = global::PELBETOR.PAY.EvsaVio.Admin.Properties.Resources.refund_24px;
            this.xButton.xBtnThoatText = "Thanh toán";
            this.xButton.xBtnThoatVisible = true;
            this.xButton.xBtnWordDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnWordImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnWordImage")));
            this.xButton.xBtnWordText = "&Word";
            this.xButton.xBtnWordVisible = false;
            this.xButton.xBtnXemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnXemImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnXemImage")));
            this.xButton.xBtnXemText = "X&em";
            this.xButton.xBtnXemVisible = false;
            this.xButton.xBtnXoaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.xButton.xBtnXoaImage = global::PELBETOR.PAY.EvsaVio.Admin.Properties.Resources.initiate_money_transfer_24px;
            this.xButton.xBtnXoaText = "Rút tiền";
            this.xButton.xBtnXoaVisible = true;
            this.xButton.XButtonState = PELBETOR.XControl.BtnStateEnum.Layout;
            this.xButton.XCancelEnum = PELBETOR.XControl.BtnCancelEnum.None;
            this.xButton.XSaveEnum = PELBETOR.XControl.BtnSaveEnum.None;
            // 
            // phoneNumberTextEdit
            // 
            this.phoneNumberTextEdit.Location = new System.Drawing.Point(93, 95);
            this.phoneNumberTextEdit.Name = "phoneNumberTextEdit";
            this.phoneNumberTextEdit.Size = new System.Drawing.Size(205, 20);
            this.phoneNumberTextEdit.StyleController = this.layoutControl;
            this.phoneNumberTextEdit.TabIndex = 10;
            // 
            // patientIdTextEdit
            // 
            this.patientIdTextEdit.EditValue = "9704000000000018";
            this.patientIdTextEdit.Location = new System.Drawing.Point(93, 71);
            this.patientIdTextEdit.Name = "patientIdTextEdit";
            this.patientIdTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.patientIdTextEdit.Properties.Appearance.Options.UseFont = true;
            this.patientIdTextEdit.Size = new System.Drawing.Size(205, 20);
            this.patientIdTextEdit.StyleController = this.layoutControl;
            this.patientIdTextEdit.TabIndex = 9;
            // 
            // identifyCardNoTextEdit
            // 
            this.identifyCardNoTextEdit.Location = new System.Drawing.Point(390, 95);
            this.identifyCardNoTextEdit.Name = "identifyCardNoTextEdit";
            this.identifyCardNoTextEdit.Size = new System.Drawing.Size(238, 20);
            this.identifyCardNoTextEdit.StyleController = this.layoutControl;
            this.identifyCardNoTextEdit.TabIndex = 8;
            // 
            // issueDateTextEdit
            // 
            this.issueDateTextEdit.Location = new System.Drawing.Point(390, 23);
            this.issueDateTextEdit.Name = "issueDateTextEdit";
            this.issueDateTextEdit.Size = new System.Drawing.Size(81, 20);
            this.issueDateTextEdit.StyleController = this.layoutControl;
            this.issueDateTextEdit.TabIndex = 7;
            // 
            // acctNameTextEdit
            // 
            this.acctNameTextEdit.Location = new System.Drawing.Point(390, 71);
            this.acctNameTextEdit.Name = "acctNameTextEdit";
            this.acctNameTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.acctNameTextEdit.Properties.Appearance.Options.UseFont = true;
            this.acctNameTextEdit.Size = new System.Drawing.Size(238, 20);
            this.acctNameTextEdit.StyleController = this.layoutControl;
            this.acctNameTextEdit.TabIndex = 6;
            // 
            // acctNoTextEdit
            // 
            this.acctNoTextEdit.Location = new System.Drawing.Point(563, 23);
            this.acctNoTextEdit.Name = "acctNoTextEdit";
            this.acctNoTextEdit.Size = new System.Drawing.Size(65, 20);
            this.acctNoTextEdit.StyleController = this.layoutControl;
            this.acctNoTextEdit.TabIndex = 5;
            // 
            // panTextEdit
            // 
            this.panTextEdit.EditValue = "9704000000000018";
            this.panTextEdit.Location = new System.Drawing.Point(93, 23);
            this.panTextEdit.Name = "panTextEdit";
            this.panTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.panTextEdit.Properties.Appearance.Options.UseFont = true;
            this.panTextEdit.Size = new System.Drawing.Size(205, 20);
            this.panTextEdit.StyleController = this.layoutControl;
            this.panTextEdit.TabIndex = 4;
            // 
            // otpButtonEdit
            // 
            this.otpButtonEdit.EditValue = "12345678";
            this.otpButtonEdit.Location = new System.Drawing.Point(390, 143);
            this.otpButtonEdit.Name = "otpButtonEdit";
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            editorButtonImageOptions1.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject1.Options.UseFont = true;
            serializableAppearanceObject2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject2.Options.UseFont = true;
            serializableAppearanceObject3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject3.Options.UseFont = true;
            serializableAppearanceObject4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject4.Options.UseFont = true;
            this.otpButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Xác nhận", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null)});
            this.otpButtonEdit.Size = new System.Drawing.Size(238, 22);
            this.otpButtonEdit.StyleController = this.layoutControl;
            this.otpButtonEdit.TabIndex = 12;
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
            this.panLayoutControlGroup,
            this.patientLayoutControlGroup,
            this.thanhtoanLayoutControlGroup,
            this.xButtonLayoutControlItem,
            this.resultApisLayoutControlItem});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Size = new System.Drawing.Size(633, 323);
            this.layoutControlGroup.TextVisible = false;
            // 
            // panLayoutControlGroup
            // 
            this.panLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.panLayoutControlItem,
            this.acctNoLayoutControlItem,
            this.issueDateLayoutControlItem});
            this.panLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.panLayoutControlGroup.Name = "panLayoutControlGroup";
            this.panLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.panLayoutControlGroup.Size = new System.Drawing.Size(633, 48);
            this.panLayoutControlGroup.Text = "Số thẻ";
            // 
            // panLayoutControlItem
            // 
            this.panLayoutControlItem.Control = this.panTextEdit;
            this.panLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.panLayoutControlItem.Name = "panLayoutControlItem";
            this.panLayoutControlItem.Size = new System.Drawing.Size(297, 24);
            this.panLayoutControlItem.Text = "Số thẻ:";
            this.panLayoutControlItem.TextSize = new System.Drawing.Size(85, 13);
            // 
            // acctNoLayoutControlItem
            // 
            this.acctNoLayoutControlItem.Control = this.acctNoTextEdit;
            this.acctNoLayoutControlItem.Location = new System.Drawing.Point(470, 0);
            this.acctNoLayoutControlItem.Name = "acctNoLayoutControlItem";
            this.acctNoLayoutControlItem.Size = new System.Drawing.Size(157, 24);
            this.acctNoLayoutControlItem.Text = "Số tài khoản:";
            this.acctNoLayoutControlItem.TextSize = new System.Drawing.Size(85, 13);
            // 
            // issueDateLayoutControlItem
            // 
            this.issueDateLayoutControlItem.Control = this.issueDateTextEdit;
            this.issueDateLayoutControlItem.Location = new System.Drawing.Point(297, 0);
            this.issueDateLayoutControlItem.Name = "issueDateLayoutControlItem";
            this.issueDateLayoutControlItem.Size = new System.Drawing.Size(173, 24);
            this.issueDateLayoutControlItem.Text = "Ngày mở (MMyy):";
            this.issueDateLayoutControlItem.TextSize = new System.Drawing.Size(85, 13);
            // 
            // patientLayoutControlGroup
            // 
            this.patientLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.phoneNumberLayoutControlItem,
            this.patientIdLayoutControlItem,
            this.acctNameLayoutControlItem,
            this.identifyCardNoLayoutControlItem});
            this.patientLayoutControlGroup.Location = new System.Drawing.Point(0, 48);
            this.patientLayoutControlGroup.Name = "patientLayoutControlGroup";
            this.patientLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.patientLayoutControlGroup.Size = new System.Drawing.Size(633, 72);
            this.patientLayoutControlGroup.Text = "Chủ thẻ";
            // 
            // phoneNumberLayoutControlItem
            // 
            this.phoneNumberLayoutControlItem.Control = this.phoneNumberTextEdit;
            this.phoneNumberLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.phoneNumberLayoutControlItem.Name = "phoneNumberLayoutControlItem";
            this.phoneNumberLayoutControlItem.Size = new System.Drawing.Size(297, 24);
            this.phoneNumberLayoutControlItem.Text = "Điện thoại:";
            this.phoneNumberLayoutControlItem.TextSize = new System.Drawing.Size(85, 13);
            // 
            // patientIdLayoutControlItem
            // 
            this.patientIdLayoutControlItem.Control = this.patientIdTextEdit;
            this.patientIdLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.patientIdLayoutControlItem.Name = "patientIdLayoutControlItem";
            this.patientIdLayoutControlItem.Size = new System.Drawing.Size(297, 24);
            this.patientIdLayoutControlItem.Text = "Mã bệnh nhân:";
            this.patientIdLayoutControlItem.TextSize = new System.Drawing.Size(85, 13);
            // 
            // acctNameLayoutControlItem
            // 
            this.acctNameLayoutControlItem.Control = this.acctNameTextEdit;
            this.acctNameLayoutControlItem.Location = new System.Drawing.Point(297, 0);
            this.acctNameLayoutControlItem.Name = "acctNameLayoutControlItem";
            this.acctNameLayoutControlItem.Size = new System.Drawing.Size(330, 24);
            this.acctNameLayoutControlItem.Text = "Chủ thẻ:";
            this.acctNameLayoutControlItem.TextSize = new System.Drawing.Size(85, 13);
            // 
            // identifyCardNoLayoutControlItem
            // 
            this.identifyCardNoLayoutControlItem.Control = this.identifyCardNoTextEdit;
            this.identifyCardNoLayoutControlItem.Location = new System.Drawing.Point(297, 24);
            this.identifyCardNoLayoutControlItem.Name = "identifyCardNoLayoutControlItem";
            this.identifyCardNoLayoutControlItem.Size = new System.Drawing.Size(330, 24);
            this.identifyCardNoLayoutControlItem.Text = "Số CMND:";
            this.identifyCardNoLayoutControlItem.TextSize = new System.Drawing.Size(85, 13);
            // 
            // thanhtoanLayoutControlGroup
            // 
            this.thanhtoanLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.settlementAmountLayoutControlItem,
            this.otpLayoutControlItem});
            this.thanhtoanLayoutControlGroup.Location = new System.Drawing.Point(0, 120);
            this.thanhtoanLayoutControlGroup.Name = "thanhtoanLayoutControlGroup";
            this.thanhtoanLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.thanhtoanLayoutControlGroup.Size = new System.Drawing.Size(633, 50);
            this.thanhtoanLayoutControlGroup.Text = "Thanh toán";
            // 
            // settlementAmountLayoutControlItem
            // 
            this.settlementAmountLayoutControlItem.Control = this.settlementAmountSpinEdit;
            this.settlementAmountLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.settlementAmountLayoutControlItem.Name = "settlementAmountLayoutControlItem";
            this.settlementAmountLayoutControlItem.Size = new System.Drawing.Size(297, 26);
            this.settlementAmountLayoutControlItem.Text = "Số tiền:";
            this.settlementAmountLayoutControlItem.TextSize = new System.Drawing.Size(85, 13);
            // 
            // otpLayoutControlItem
            // 
            this.otpLayoutControlItem.Control = this.otpButtonEdit;
            this.otpLayoutControlItem.Location = new System.Drawing.Point(297, 0);
            this.otpLayoutControlItem.Name = "otpLayoutControlItem";
            this.otpLayoutControlItem.Size = new System.Drawing.Size(330, 26);
            this.otpLayoutControlItem.Text = "Mã OTP:";
            this.otpLayoutControlItem.TextSize = new System.Drawing.Size(85, 13);
            // 
            // xButtonLayoutControlItem
            // 
            this.xButtonLayoutControlItem.Control = this.xButton;
            this.xButtonLayoutControlItem.Location = new System.Drawing.Point(0, 170);
            this.xButtonLayoutControlItem.MaxSize = new System.Drawing.Size(0, 40);
            this.xButtonLayoutControlItem.MinSize = new System.Drawing.Size(5, 40);
            this.xButtonLayoutControlItem.Name = "xButtonLayoutControlItem";
            this.xButtonLayoutControlItem.Size = new System.Drawing.Size(633, 40);
            this.xButtonLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.xButtonLayoutControlItem.Text = " ";
            this.xButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.xButtonLayoutControlItem.TextVisible = false;
            // 
            // resultApisMemoEdit
            // 
            this.resultApisMemoEdit.Location = new System.Drawing.Point(71, 212);
            this.resultApisMemoEdit.Name = "resultApisMemoEdit";
            this.resultApisMemoEdit.Size = new System.Drawing.Size(560, 109);
            this.resultApisMemoEdit.StyleController = this.layoutControl;
            this.resultApisMemoEdit.TabIndex = 14;
            // 
            // resultApisLayoutControlItem
            // 
            this.resultApisLayoutControlItem.Control = this.resultApisMemoEdit;
            this.resultApisLayoutControlItem.Location = new System.Drawing.Point(0, 210);
            this.resultApisLayoutControlItem.Name = "resultApisLayoutControlItem";
            this.resultApisLayoutControlItem.Size = new System.Drawing.Size(633, 113);
            this.resultApisLayoutControlItem.Text = "Kết quả Apis:";
            this.resultApisLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.resultApisLayoutControlItem.TextSize = new System.Drawing.Size(64, 13);
            this.resultApisLayoutControlItem.TextToControlDistance = 5;
            // 
            // settlementAmountSpinEdit
            // 
            this.settlementAmountSpinEdit.EditValue = new decimal(new int[] {
            200000,
            0,
            0,
            0});
            this.settlementAmountSpinEdit.Location = new System.Drawing.Point(93, 143);
            this.settlementAmountSpinEdit.Name = "settlementAmountSpinEdit";
            this.settlementAmountSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.settlementAmountSpinEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.settlementAmountSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.settlementAmountSpinEdit.Properties.Appearance.Options.UseForeColor = true;
            this.settlementAmountSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.settlementAmountSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.settlementAmountSpinEdit.Properties.DisplayFormat.FormatString = "n0";
            this.settlementAmountSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.settlementAmountSpinEdit.Properties.EditFormat.FormatString = "n0";
            this.settlementAmountSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.settlementAmountSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.settlementAmountSpinEdit.Properties.Mask.EditMask = "n0";
            this.settlementAmountSpinEdit.Size = new System.Drawing.Size(205, 22);
            this.settlementAmountSpinEdit.StyleController = this.layoutControl;
            this.settlementAmountSpinEdit.TabIndex = 11;
            // 
            // XControlBussinessFlows
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "XControlBussinessFlows";
            this.Size = new System.Drawing.Size(633, 323);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patientIdTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.identifyCardNoTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.issueDateTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acctNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acctNoTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.otpButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acctNoLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.issueDateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patientLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumberLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patientIdLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acctNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.identifyCardNoLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thanhtoanLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settlementAmountLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.otpLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultApisMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultApisLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settlementAmountSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.TextEdit panTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem panLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit acctNameTextEdit;
        private DevExpress.XtraEditors.TextEdit acctNoTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem acctNoLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem acctNameLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit identifyCardNoTextEdit;
        private DevExpress.XtraEditors.TextEdit issueDateTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem issueDateLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem identifyCardNoLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit phoneNumberTextEdit;
        private DevExpress.XtraEditors.TextEdit patientIdTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem patientIdLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem phoneNumberLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup panLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup patientLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem settlementAmountLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem otpLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup thanhtoanLayoutControlGroup;
        private DevExpress.XtraEditors.ButtonEdit otpButtonEdit;
        private PELBETOR.XControl.XButton xButton;
        private DevExpress.XtraLayout.LayoutControlItem xButtonLayoutControlItem;
        private DevExpress.XtraEditors.MemoEdit resultApisMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem resultApisLayoutControlItem;
        private DevExpress.XtraEditors.SpinEdit settlementAmountSpinEdit;
    }
}
