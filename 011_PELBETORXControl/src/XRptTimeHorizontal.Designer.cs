using System;

namespace PELBETOR.XControl
{
    public class XRptTimeHorizontal: DevExpress.XtraEditors.XtraUserControl
    {
        private PELBETOR.XControl.XBase.BaseRptTime fBaseRptTime;
        private bool fXAutoHeight = true;
        private System.ComponentModel.IContainer components = null;

        public XRptTimeHorizontal()
        {
            this.InitializeComponent();
            this.fBaseRptTime = new PELBETOR.XControl.XBase.BaseRptTime(this.layoutControl, this.layoutControlGroup, this.layoutControlGroupTitle,  this.loaibcComboBoxEdit, this.tungayDateEdit, this.denngayDateEdit, this.cathangCheckEdit
                                                                , this.loaibclayoutControlItem, this.tungayLayoutControlItem, this.denngayLayoutControlItem, this.cathangLayoutControlItem);
        }
        public void SetXRptTime(string namlv, string thanglv, DateTime ngaylv)
        {
            this.fBaseRptTime.XNamlv = namlv;
            this.fBaseRptTime.XThanglv = thanglv;
            this.fBaseRptTime.XNgaylv = ngaylv;
            this.fBaseRptTime.SetValueBC(this.XNamlv, this.XThanglv, Convert.ToDateTime(XNgaylv));
        }
        public void SetXRptTime(DateTime tuNgay, DateTime denNgay)
        {
            this.fBaseRptTime.SetXRptTime(tuNgay, denNgay);
        }
        public void SetXRptTime(string namlv, string thanglv, DateTime ngaylv, System.Data.DataTable dtThangkt)
        {
            this.fBaseRptTime.XNamlv = namlv;
            this.fBaseRptTime.XThanglv = thanglv;
            this.fBaseRptTime.XNgaylv = ngaylv;
            this.fBaseRptTime.DtThangkt = dtThangkt;
            this.fBaseRptTime.SetValueBC(this.XNamlv, this.XThanglv, Convert.ToDateTime(XNgaylv));
        }
 
        public object CreateTimeBCOfLogin(object objLogin)
        {
            return this.fBaseRptTime.CreateTimeBCOfLogin(objLogin);
        }
        #region Declare method
        /// <summary>
        /// Thông tin tháng báo cáo;
        /// </summary>
        public string XThanglv
        {
            get
            {
                if ((this.fBaseRptTime.XThanglv ?? "") == "") fBaseRptTime.XThanglv = DateTime.Now.Month.ToString().PadLeft(2, '0');
                return this.fBaseRptTime.XThanglv;
            }
            set
            {
                this.fBaseRptTime.XThanglv = value;
            }
        }
        public string XNamlv
        {
            get
            {
                if ((this.fBaseRptTime.XNamlv ?? "") == "") fBaseRptTime.XNamlv = DateTime.Now.Year.ToString().PadLeft(4, '0');
                return this.fBaseRptTime.XNamlv;
            }
            set
            {
                this.fBaseRptTime.XNamlv = value;
            }
        }
        public DateTime? XNgaylv
        {
            get
            {
                if(fBaseRptTime.XNgaylv==null) fBaseRptTime.XNgaylv = DateTime.Now;
                return this.fBaseRptTime.XNgaylv;
            }
            set
            {
                this.fBaseRptTime.XNgaylv = value;
            }
        }

        /// <summary>
        /// Xác định loại Báo cáo;
        /// </summary>
        public v_LoaiBC XVLoaiBC
        {
            get
            {
                return (v_LoaiBC)loaibcComboBoxEdit.SelectedIndex;
            }
            set
            {
                this.fBaseRptTime.XVLoaiBC = value;
                this.fBaseRptTime.loaibcComboBoxEdit.SelectedIndex = (int)this.fBaseRptTime.XVLoaiBC;
            }
        }
        /// <summary>
        /// Xác định trong tháng
        /// </summary>
        public v_OnMonth XVOnMonth
        {
            get
            {
                return fBaseRptTime.XVOnMonth;
            }
            set
            {
                fBaseRptTime.XVOnMonth = value;
            }
        }
        /// <summary>
        /// Xác định tùy chỉnh thời gian báo cáo;
        /// </summary>
        public v_SpanDate XVSpanDate
        {
            get
            {
                return fBaseRptTime.XVSpanDate;
            }
            set
            {
                fBaseRptTime.XVSpanDate = value;
            }
        }
        /// <summary>
        /// Xác định từ ngày;
        /// </summary>
        public DateTime XTuNgay
        {
            get
            {
                return this.fBaseRptTime.tungayDateEdit.DateTime;
            }
            set
            {
                this.fBaseRptTime.tungayDateEdit.DateTime = value;
            }
        }
        /// <summary>
        /// Xác định đến ngày;
        /// </summary>
        public DateTime XDenNgay
        {
            get
            {
                return this.fBaseRptTime.denngayDateEdit.DateTime;
            }
            set
            {
                this.fBaseRptTime.denngayDateEdit.DateTime = value;
            }
        }
        /// <summary>
        /// Hiển thị button đầu cuối ngày theo tháng tính toán;
        /// </summary>
        public bool XShowButtonFirstEndDateOfMonth
        {
            get
            {
                return this.fBaseRptTime.XShowButtonFirstEndDateOfMonth;
            }
            set
            {
                this.fBaseRptTime.XShowButtonFirstEndDateOfMonth = value;
                this.fBaseRptTime.tungayDateEdit.Properties.Buttons[1].Visible = this.XShowButtonFirstEndDateOfMonth;
                this.fBaseRptTime.denngayDateEdit.Properties.Buttons[1].Visible = this.XShowButtonFirstEndDateOfMonth;
            }
        }
        /// <summary>
        /// Lưu bảng tháng kết toán;
        /// </summary>
        public System.Data.DataTable DtThangkt
        {
            get
            {
                return this.fBaseRptTime.DtThangkt;
            }
            set
            {
                this.fBaseRptTime.DtThangkt = value;
            }
        }
        public string XTextTitle
        {
            get
            {
                return this.fBaseRptTime.XTextTitle;
            }
            set
            {
                this.fBaseRptTime.XTextTitle = value;
                this.fBaseRptTime.layoutControlGroupTitle.Text = value;
            }
        }
        public bool XTextTitleVisible
        {
            get
            {
                return this.fBaseRptTime.XTextTitleVisible;
            }
            set
            {
                this.fBaseRptTime.XTextTitleVisible = value;
                this.fBaseRptTime.layoutControlGroupTitle.TextVisible = value;
            }
        }
        public PELBETOR.XControl.XBase.BaseRptTime BaseRptTime { get { return this.fBaseRptTime; } }

		public bool XAutoHeight {
			get { return this.fXAutoHeight; }
			set {
				this.fXAutoHeight = value;
				this.loaibcComboBoxEdit.Properties.AutoHeight = value;
				this.tungayDateEdit.Properties.AutoHeight = value;
				this.denngayDateEdit.Properties.AutoHeight = value;
				this.cathangCheckEdit.Properties.AutoHeight = value;
                if (value)
                {
                    this.loaibclayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Default;
                    this.tungayLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Default;
                    this.denngayLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Default;
                    this.cathangLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Default;
                    this.cathangLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
                }
                else
                {
                    this.loaibclayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                    this.tungayLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                    this.denngayLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                    this.cathangLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                    this.cathangLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                }
                this.layoutControl.Refresh();
			}
		}
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PELBETOR.XControl.XBase.BaseRptTimePropertyControl XControlLoaiBC
        {
            get
            {
                return this.fBaseRptTime.XControlLoaiBC;
            }
            set
            {
                if (value != null)
                {
                    this.fBaseRptTime.XControlLoaiBC = value;
                    this.fBaseRptTime.DisplayToLayout(this.fBaseRptTime.loaibcLayoutControlItem, value);
                }
            }
        }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PELBETOR.XControl.XBase.BaseRptTimePropertyControl XControlTuNgay
        {
            get
            {
                return this.fBaseRptTime.XControlTuNgay;
            }
            set
            {
                if (value != null)
                {
                    this.fBaseRptTime.XControlTuNgay = value;
                    this.fBaseRptTime.DisplayToLayout(this.fBaseRptTime.tungayLayoutControlItem, value);
                }
            }
        }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PELBETOR.XControl.XBase.BaseRptTimePropertyControl XControlDenNgay
        {
            get
            {
                return this.fBaseRptTime.XControlDenNgay;
            }
            set
            {
                if (value != null)
                {
                    this.fBaseRptTime.XControlDenNgay = value;
                    this.fBaseRptTime.DisplayToLayout(this.fBaseRptTime.denngayLayoutControlItem, value);
                }
            }
        }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PELBETOR.XControl.XBase.BaseRptTimePropertyControl XControlCaThang
        {
            get
            {
                return this.fBaseRptTime.XControlCaThang;
            }
            set
            {
                if (value != null)
                {
                    this.fBaseRptTime.XControlCaThang = value;
                    this.fBaseRptTime.DisplayToLayout(this.fBaseRptTime.cathangLayoutControlItem, value);
                }
            }
        }

        public DevExpress.XtraLayout.LayoutControl XXLayoutControl {
            get { return this.fBaseRptTime.layoutControl; }
            set { this.fBaseRptTime.layoutControl = value; }
        }
        public DevExpress.XtraLayout.LayoutControlGroup XXLayoutControlGroup {
            get { return this.fBaseRptTime.layoutControlGroup; }
            set { this.fBaseRptTime.layoutControlGroup = value; }
        }
        public DevExpress.XtraLayout.LayoutControlGroup XXLayoutControlGroupTitle {
            get { return this.fBaseRptTime.layoutControlGroupTitle; }
            set { this.fBaseRptTime.layoutControlGroupTitle = value; }
        }
        public DevExpress.XtraEditors.ComboBoxEdit XXLoaibcComboBoxEdit {
            get { return this.fBaseRptTime.loaibcComboBoxEdit; }
            set { this.fBaseRptTime.loaibcComboBoxEdit = value; }
        }
        public DevExpress.XtraEditors.DateEdit XXTungayDateEdit {
            get { return this.fBaseRptTime.tungayDateEdit; }
            set { this.fBaseRptTime.tungayDateEdit = value; }
        }
        public DevExpress.XtraEditors.DateEdit XXDenngayDateEdit {
            get { return this.fBaseRptTime.denngayDateEdit; }
            set { this.fBaseRptTime.denngayDateEdit = value; }
        }
        public DevExpress.XtraEditors.CheckEdit XXCathangCheckEdit {
            get { return this.fBaseRptTime.cathangCheckEdit; }
            set { this.fBaseRptTime.cathangCheckEdit = value; }
        }
        public DevExpress.XtraLayout.LayoutControlItem XXLoaibcLayoutControlItem {
            get { return this.fBaseRptTime.loaibcLayoutControlItem; }
            set { this.fBaseRptTime.loaibcLayoutControlItem = value; } }
        public DevExpress.XtraLayout.LayoutControlItem XXTungayLayoutControlItem {
            get { return this.fBaseRptTime.tungayLayoutControlItem; }
            set { this.fBaseRptTime.tungayLayoutControlItem = value; }
        }
        public DevExpress.XtraLayout.LayoutControlItem XXDenngayLayoutControlItem {
            get { return this.fBaseRptTime.denngayLayoutControlItem; }
            set { this.fBaseRptTime.denngayLayoutControlItem = value; }
        }
        public DevExpress.XtraLayout.LayoutControlItem XXCathangLayoutControlItem {
            get { return this.fBaseRptTime.cathangLayoutControlItem; }
            set { this.fBaseRptTime.cathangLayoutControlItem = value; }
        }
        #endregion

        #region Component Designer generated code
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.loaibcComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tungayDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.denngayDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.cathangCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupTitle = new DevExpress.XtraLayout.LayoutControlGroup();
            this.loaibclayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tungayLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.denngayLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cathangLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loaibcComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loaibclayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.loaibcComboBoxEdit);
            this.layoutControl.Controls.Add(this.tungayDateEdit);
            this.layoutControl.Controls.Add(this.denngayDateEdit);
            this.layoutControl.Controls.Add(this.cathangCheckEdit);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(539, 118);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // loaibcComboBoxEdit
            // 
            this.loaibcComboBoxEdit.Location = new System.Drawing.Point(77, 23);
            this.loaibcComboBoxEdit.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.loaibcComboBoxEdit.Name = "loaibcComboBoxEdit";
            this.loaibcComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.loaibcComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.loaibcComboBoxEdit.Size = new System.Drawing.Size(66, 20);
            this.loaibcComboBoxEdit.StyleController = this.layoutControl;
            this.loaibcComboBoxEdit.TabIndex = 4;
            // 
            // tungayDateEdit
            // 
            this.tungayDateEdit.EditValue = null;
            this.tungayDateEdit.Location = new System.Drawing.Point(199, 23);
            this.tungayDateEdit.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tungayDateEdit.Name = "tungayDateEdit";
            this.tungayDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.tungayDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tungayDateEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.tungayDateEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tungayDateEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.tungayDateEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tungayDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Chọn ngày đầu tháng", "setFirstEndOfMonth")});
            this.tungayDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tungayDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.tungayDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tungayDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.tungayDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tungayDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.tungayDateEdit.Size = new System.Drawing.Size(91, 20);
            this.tungayDateEdit.StyleController = this.layoutControl;
            this.tungayDateEdit.TabIndex = 5;
            // 
            // denngayDateEdit
            // 
            this.denngayDateEdit.EditValue = null;
            this.denngayDateEdit.Location = new System.Drawing.Point(353, 23);
            this.denngayDateEdit.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.denngayDateEdit.Name = "denngayDateEdit";
            this.denngayDateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.denngayDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.denngayDateEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.denngayDateEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.denngayDateEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.denngayDateEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.denngayDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left, "", -1, true, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Chọn ngày cuối tháng", "setFirstEndOfMonth")});
            this.denngayDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.denngayDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.denngayDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.denngayDateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.denngayDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.denngayDateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.denngayDateEdit.Size = new System.Drawing.Size(94, 20);
            this.denngayDateEdit.StyleController = this.layoutControl;
            this.denngayDateEdit.TabIndex = 6;
            // 
            // cathangCheckEdit
            // 
            this.cathangCheckEdit.Location = new System.Drawing.Point(451, 23);
            this.cathangCheckEdit.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.cathangCheckEdit.Name = "cathangCheckEdit";
            this.cathangCheckEdit.Properties.AutoWidth = true;
            this.cathangCheckEdit.Properties.Caption = "Cả tháng";
            this.cathangCheckEdit.Size = new System.Drawing.Size(66, 19);
            this.cathangCheckEdit.StyleController = this.layoutControl;
            this.cathangCheckEdit.TabIndex = 7;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlGroup.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupTitle});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.OptionsItemText.TextToControlDistance = 8;
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Size = new System.Drawing.Size(539, 118);
            this.layoutControlGroup.TextVisible = false;
            // 
            // layoutControlGroupTitle
            // 
            this.layoutControlGroupTitle.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.1F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupTitle.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupTitle.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.loaibclayoutControlItem,
            this.tungayLayoutControlItem,
            this.denngayLayoutControlItem,
            this.cathangLayoutControlItem});
            this.layoutControlGroupTitle.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupTitle.Name = "layoutControlGroupTitle";
            this.layoutControlGroupTitle.OptionsItemText.TextToControlDistance = 8;
            this.layoutControlGroupTitle.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupTitle.Size = new System.Drawing.Size(539, 118);
            this.layoutControlGroupTitle.Text = "Thời gian báo cáo";
            // 
            // loaibclayoutControlItem
            // 
            this.loaibclayoutControlItem.Control = this.loaibcComboBoxEdit;
            this.loaibclayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.loaibclayoutControlItem.Name = "loaibclayoutControlItem";
            this.loaibclayoutControlItem.Size = new System.Drawing.Size(142, 94);
            this.loaibclayoutControlItem.Text = "Loại báo cáo :";
            this.loaibclayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.loaibclayoutControlItem.TextSize = new System.Drawing.Size(67, 13);
            this.loaibclayoutControlItem.TextToControlDistance = 5;
            // 
            // tungayLayoutControlItem
            // 
            this.tungayLayoutControlItem.Control = this.tungayDateEdit;
            this.tungayLayoutControlItem.Location = new System.Drawing.Point(142, 0);
            this.tungayLayoutControlItem.Name = "tungayLayoutControlItem";
            this.tungayLayoutControlItem.Size = new System.Drawing.Size(147, 94);
            this.tungayLayoutControlItem.Text = "Từ ngày :";
            this.tungayLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.tungayLayoutControlItem.TextSize = new System.Drawing.Size(47, 13);
            this.tungayLayoutControlItem.TextToControlDistance = 5;
            // 
            // denngayLayoutControlItem
            // 
            this.denngayLayoutControlItem.Control = this.denngayDateEdit;
            this.denngayLayoutControlItem.Location = new System.Drawing.Point(289, 0);
            this.denngayLayoutControlItem.Name = "denngayLayoutControlItem";
            this.denngayLayoutControlItem.Size = new System.Drawing.Size(157, 94);
            this.denngayLayoutControlItem.Text = "Đến ngày :";
            this.denngayLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.denngayLayoutControlItem.TextSize = new System.Drawing.Size(54, 13);
            this.denngayLayoutControlItem.TextToControlDistance = 5;
            // 
            // cathangLayoutControlItem
            // 
            this.cathangLayoutControlItem.Control = this.cathangCheckEdit;
            this.cathangLayoutControlItem.Location = new System.Drawing.Point(446, 0);
            this.cathangLayoutControlItem.Name = "cathangLayoutControlItem";
            this.cathangLayoutControlItem.Size = new System.Drawing.Size(87, 94);
            this.cathangLayoutControlItem.Text = " ";
            this.cathangLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.cathangLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.cathangLayoutControlItem.TextToControlDistance = 0;
            this.cathangLayoutControlItem.TextVisible = false;
            this.cathangLayoutControlItem.TrimClientAreaToControl = false;
            // 
            // XRptTimeHorizontal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.Name = "XRptTimeHorizontal";
            this.Size = new System.Drawing.Size(539, 118);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loaibcComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loaibclayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tungayLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.denngayLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cathangLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }


        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.ComboBoxEdit loaibcComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem loaibclayoutControlItem;
        private DevExpress.XtraEditors.DateEdit tungayDateEdit;
        private DevExpress.XtraEditors.DateEdit denngayDateEdit;
        private DevExpress.XtraEditors.CheckEdit cathangCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem tungayLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem denngayLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem cathangLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTitle;
        #endregion
    }
}
