using System;
using System.Linq;
using PELBETOR.Common;

namespace PELBETOR.Mitevik.Dental.Forms
{
    partial class XFrmdmbacsi
    {        
        private Class.dmbacsi EDMTinh = new Class.dmbacsi();

        public XFrmdmbacsi(Model.Mitevik.Dental.OnForm.Login login)
        {
            InitializeComponent();
            InitializeForm();
            InitializeFormEvent();
        }

        private void InitializeForm()
        {
            objEntity = new XForms.CtrlForm.EntityEditV2(EDMTinh.GetType(),
                ClsPostgres.CmdOver.Current, dmbacsiBindingSource,
                layoutControl, xButton,
                gridData, this, xButtonImports, new XForms.CtrlForm.EntityEditV2Option()
                {
                    vLoadDataWhenShow = XForms.CtrlForm.v_LoadDataWhenShow.Normal
                });
            objEntity.CheckPgTable();
            objEntity.SetReadOnlyControl();
            PELBETOR.CtrlDev.ClsGridView.InitGridControl(this.gridData, objEntity.Type);
            var dic = new System.Collections.Generic.Dictionary<string, string>()
            {
                {"mabacsi", "Mã số"},
                {"hoten", "Họ tên"},
                {"macdinh_chidinh", "Chỉ định mặc định" },
                {"macdinh_thuchien", "Thực hiện mặc định" },
                {"macdinh_kiemtra", "Kiểm tra mặc định" }
            };
            PELBETOR.CtrlDev.ClsGridView.changeCaption(this.gridData, dic);
            PELBETOR.CtrlDev.ClsGridView.SetVisibleTrueAndReIndex(gridData, dic.Select(x => x.Key).ToArray());
            PELBETOR.CtrlDev.ClsGridView.AddSort(gridData, "mabacsi", DevExpress.Data.ColumnSortOrder.Ascending);
        }

        private void InitializeFormEvent()
        {
            xButton.xAllButton_EvtClick += delegate (PELBETOR.XControl.XButtonClick sender, EventArgs e)
            {
                try
                {
                    long oid = -1;
                    switch (sender.xBtnClicked)
                    {
                        case PELBETOR.XControl.v_xBtnClicked.btnThem:
                            objEntity.SetAddNew();
                            this.xButton.XButtonState = PELBETOR.XControl.BtnStateEnum.Sua;
                            objEntity.FocusControl(XForms.CtrlForm.v_FocusControl.FirstControl);
                            break;
                        case PELBETOR.XControl.v_xBtnClicked.btnSua:
                            this.xButton.XButtonState = PELBETOR.XControl.BtnStateEnum.Sua;
                            objEntity.FocusControl(XForms.CtrlForm.v_FocusControl.LastControl);
                            break;
                        case PELBETOR.XControl.v_xBtnClicked.btnLuu:                            
                            if (objEntity.CheckIsEmptyPropertyClass().IsFasle()) { return; }
                            if (this.xButton.XSaveEnum == PELBETOR.XControl.BtnSaveEnum.SaveAsNew)
                            {
                                if (objEntity.IsDuplicateRecordByPrimaryKey()) { return; }
                                oid = objEntity.InsertPg();
                            }
                            else if (this.xButton.XSaveEnum == PELBETOR.XControl.BtnSaveEnum.SaveAsEdit)
                            {
                                oid = objEntity.UpdatePg();
                            }                            
                            this.xButton.XButtonState = PELBETOR.XControl.BtnStateEnum.Xem;
                            break;
                        case PELBETOR.XControl.v_xBtnClicked.btnBoqua:
                            if (XMsgBox.Ques("Chắc chắn bỏ qua các giá trị thay đổi.?", this))
                            {
                                oid = objEntity.OidOfCurrent;
                                this.xButton.XButtonState = PELBETOR.XControl.BtnStateEnum.Xem;
                            }                            
                            else return;
                            break;
                        case PELBETOR.XControl.v_xBtnClicked.btnXoa:
                            if (XMsgBox.Ques("Chắc chắn xóa dữ liệu đang chọn.?", this))
                            {
                                objEntity.DeletePg();        
                                this.gridDataView.DeleteSelectedRows();
                                this.xButton.XButtonState = PELBETOR.XControl.BtnStateEnum.Xem;
                            }                            
                            break;
                        case PELBETOR.XControl.v_xBtnClicked.btnThoat:
                            this.Dispose(true);
                            this.Close();
                            break;
                        default:
                            break;
                    }
                    if (sender.xBtnClicked != PELBETOR.XControl.v_xBtnClicked.btnThoat) 
                    {
                        if (sender.xBtnClicked == PELBETOR.XControl.v_xBtnClicked.btnBoqua || sender.xBtnClicked == PELBETOR.XControl.v_xBtnClicked.btnLuu) 
                        {
                            objEntity.LoadData(oid);
                        }
                        
                        objEntity.SetReadOnlyControl();
                        objEntity.LockGridEdit();
                    }
                }
                catch (Exception ex)
                {
                    XMsgBox.Error("Lỗi thao tác {0}".toVFormat(sender.Button.Text.ToHTMLBold()), ex);
                }
            };
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFrmdmbacsi));
            this.pnlDown = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.xButton = new PELBETOR.XControl.XButton();
            this.pnlFill = new DevExpress.XtraEditors.PanelControl();
            this.pnl_F_Fill = new DevExpress.XtraEditors.PanelControl();
            this.gridData = new DevExpress.XtraGrid.GridControl();
            this.gridDataView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnl_F_Down = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.chukyPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.dmbacsiBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.macdinh_kiemtraCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.macdinh_thuchienCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.macdinh_chidinhCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.tenCLSTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.maCLSTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.xButtonImports = new PELBETOR.XControl.XButton();
            this.xChooseFile = new PELBETOR.XControl.XChooseFile();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.xTabInfo = new DevExpress.XtraLayout.TabbedControlGroup();
            this.pageManual = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pageImport = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).BeginInit();
            this.pnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_F_Fill)).BeginInit();
            this.pnl_F_Fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_F_Down)).BeginInit();
            this.pnl_F_Down.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chukyPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmbacsiBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.macdinh_kiemtraCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.macdinh_thuchienCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.macdinh_chidinhCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tenCLSTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maCLSTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTabInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.groupControl1);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 799);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(894, 46);
            this.pnlDown.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.xButton);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(2, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(890, 42);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "groupControl1";
            // 
            // xButton
            // 
            this.xButton.CurrentBtnClicked = PELBETOR.XControl.v_xBtnClicked.btnWord;
            this.xButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xButton.Location = new System.Drawing.Point(2, 2);
            this.xButton.Margin = new System.Windows.Forms.Padding(0);
            this.xButton.Name = "xButton";
            this.xButton.Size = new System.Drawing.Size(886, 38);
            this.xButton.TabIndex = 1;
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
            this.xButton.xBtnSuaImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnSuaImage")));
            this.xButton.xBtnSuaText = "C&hỉnh";
            this.xButton.xBtnSuaVisible = true;
            this.xButton.xBtnThemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButton.xBtnThemImage = ((System.Drawing.Image)(resources.GetObject("xButton.xBtnThemImage")));
            this.xButton.xBtnThemText = "Thêm";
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
            this.xButton.xBtnXoaVisible = true;
            this.xButton.XButtonState = PELBETOR.XControl.BtnStateEnum.Xem;
            this.xButton.XCancelEnum = PELBETOR.XControl.BtnCancelEnum.None;
            this.xButton.XSaveEnum = PELBETOR.XControl.BtnSaveEnum.None;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.pnl_F_Fill);
            this.pnlFill.Controls.Add(this.pnl_F_Down);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(894, 799);
            this.pnlFill.TabIndex = 1;
            // 
            // pnl_F_Fill
            // 
            this.pnl_F_Fill.Controls.Add(this.gridData);
            this.pnl_F_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_F_Fill.Location = new System.Drawing.Point(2, 2);
            this.pnl_F_Fill.Name = "pnl_F_Fill";
            this.pnl_F_Fill.Size = new System.Drawing.Size(890, 622);
            this.pnl_F_Fill.TabIndex = 1;
            // 
            // gridData
            // 
            this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridData.Location = new System.Drawing.Point(2, 2);
            this.gridData.MainView = this.gridDataView;
            this.gridData.Name = "gridData";
            this.gridData.Size = new System.Drawing.Size(886, 618);
            this.gridData.TabIndex = 0;
            this.gridData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridDataView});
            // 
            // gridDataView
            // 
            this.gridDataView.GridControl = this.gridData;
            this.gridDataView.Name = "gridDataView";
            // 
            // pnl_F_Down
            // 
            this.pnl_F_Down.Controls.Add(this.layoutControl);
            this.pnl_F_Down.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_F_Down.Location = new System.Drawing.Point(2, 624);
            this.pnl_F_Down.Name = "pnl_F_Down";
            this.pnl_F_Down.Size = new System.Drawing.Size(890, 173);
            this.pnl_F_Down.TabIndex = 0;
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.chukyPictureEdit);
            this.layoutControl.Controls.Add(this.macdinh_kiemtraCheckEdit);
            this.layoutControl.Controls.Add(this.macdinh_thuchienCheckEdit);
            this.layoutControl.Controls.Add(this.macdinh_chidinhCheckEdit);
            this.layoutControl.Controls.Add(this.tenCLSTextEdit);
            this.layoutControl.Controls.Add(this.maCLSTextEdit);
            this.layoutControl.Controls.Add(this.xButtonImports);
            this.layoutControl.Controls.Add(this.xChooseFile);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(2, 2);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(886, 169);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // chukyPictureEdit
            // 
            this.chukyPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.chukyPictureEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmbacsiBindingSource, "chuky", true));
            this.chukyPictureEdit.Location = new System.Drawing.Point(663, 34);
            this.chukyPictureEdit.Name = "chukyPictureEdit";
            this.chukyPictureEdit.Properties.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
            this.chukyPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.chukyPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.chukyPictureEdit.Properties.ZoomAccelerationFactor = 1D;
            this.chukyPictureEdit.Size = new System.Drawing.Size(214, 44);
            this.chukyPictureEdit.StyleController = this.layoutControl;
            this.chukyPictureEdit.TabIndex = 18;
            // 
            // dmbacsiBindingSource
            // 
            this.dmbacsiBindingSource.DataSource = typeof(Class.dmbacsi);
            // 
            // macdinh_kiemtraCheckEdit
            // 
            this.macdinh_kiemtraCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmbacsiBindingSource, "macdinh_kiemtra", true));
            this.macdinh_kiemtraCheckEdit.Location = new System.Drawing.Point(663, 103);
            this.macdinh_kiemtraCheckEdit.Name = "macdinh_kiemtraCheckEdit";
            this.macdinh_kiemtraCheckEdit.Properties.Caption = "";
            this.macdinh_kiemtraCheckEdit.Size = new System.Drawing.Size(211, 19);
            this.macdinh_kiemtraCheckEdit.StyleController = this.layoutControl;
            this.macdinh_kiemtraCheckEdit.TabIndex = 17;
            // 
            // macdinh_thuchienCheckEdit
            // 
            this.macdinh_thuchienCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmbacsiBindingSource, "macdinh_thuchien", true));
            this.macdinh_thuchienCheckEdit.Location = new System.Drawing.Point(367, 103);
            this.macdinh_thuchienCheckEdit.Name = "macdinh_thuchienCheckEdit";
            this.macdinh_thuchienCheckEdit.Properties.Caption = "";
            this.macdinh_thuchienCheckEdit.Size = new System.Drawing.Size(209, 19);
            this.macdinh_thuchienCheckEdit.StyleController = this.layoutControl;
            this.macdinh_thuchienCheckEdit.TabIndex = 16;
            // 
            // macdinh_chidinhCheckEdit
            // 
            this.macdinh_chidinhCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmbacsiBindingSource, "macdinh_chidinh", true));
            this.macdinh_chidinhCheckEdit.Location = new System.Drawing.Point(95, 103);
            this.macdinh_chidinhCheckEdit.Name = "macdinh_chidinhCheckEdit";
            this.macdinh_chidinhCheckEdit.Properties.Caption = "";
            this.macdinh_chidinhCheckEdit.Size = new System.Drawing.Size(185, 19);
            this.macdinh_chidinhCheckEdit.StyleController = this.layoutControl;
            this.macdinh_chidinhCheckEdit.TabIndex = 15;
            // 
            // tenCLSTextEdit
            // 
            this.tenCLSTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmbacsiBindingSource, "hoten", true));
            this.tenCLSTextEdit.Location = new System.Drawing.Point(92, 58);
            this.tenCLSTextEdit.Name = "tenCLSTextEdit";
            this.tenCLSTextEdit.Size = new System.Drawing.Size(484, 20);
            this.tenCLSTextEdit.StyleController = this.layoutControl;
            this.tenCLSTextEdit.TabIndex = 14;
            // 
            // maCLSTextEdit
            // 
            this.maCLSTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmbacsiBindingSource, "mabacsi", true));
            this.maCLSTextEdit.Location = new System.Drawing.Point(92, 34);
            this.maCLSTextEdit.Name = "maCLSTextEdit";
            this.maCLSTextEdit.Size = new System.Drawing.Size(484, 20);
            this.maCLSTextEdit.StyleController = this.layoutControl;
            this.maCLSTextEdit.TabIndex = 13;
            // 
            // xButtonImports
            // 
            this.xButtonImports.CurrentBtnClicked = PELBETOR.XControl.v_xBtnClicked.btnWord;
            this.xButtonImports.Location = new System.Drawing.Point(92, 58);
            this.xButtonImports.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonImports.Name = "xButtonImports";
            this.xButtonImports.Size = new System.Drawing.Size(785, 26);
            this.xButtonImports.TabIndex = 12;
            this.xButtonImports.xBtnBoQuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnBoQuaImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnBoQuaImage")));
            this.xButtonImports.xBtnBoQuaText = "&Bỏ qua";
            this.xButtonImports.xBtnChonDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnChonImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnChonImage")));
            this.xButtonImports.xBtnChonText = "&Chọn";
            this.xButtonImports.xBtnChonVisible = false;
            this.xButtonImports.xBtnExcelDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnExcelImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnExcelImage")));
            this.xButtonImports.xBtnExcelText = "Ex&cel";
            this.xButtonImports.xBtnExcelVisible = false;
            this.xButtonImports.xBtnInBTCDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnInBTCImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnInBTCImage")));
            this.xButtonImports.xBtnInBTCText = "In BTC";
            this.xButtonImports.xBTnInBTCVisible = false;
            this.xButtonImports.xBtnInChiTietDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnInChiTietImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnInChiTietImage")));
            this.xButtonImports.xBtnInChiTietText = "In chi tiết";
            this.xButtonImports.xBtnInChiTietVisible = false;
            this.xButtonImports.xBtnInDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnInImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnInImage")));
            this.xButtonImports.xBtnInText = "&In";
            this.xButtonImports.xBtnInVisible = false;
            this.xButtonImports.xBtnLapDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnLapImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnLapImage")));
            this.xButtonImports.xBtnLapText = "Lậ&p";
            this.xButtonImports.xBtnLapVisible = false;
            this.xButtonImports.xBtnLuuDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnLuuImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnLuuImage")));
            this.xButtonImports.xBtnLuuText = "&Lưu";
            this.xButtonImports.xBtnSuaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnSuaImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnSuaImage")));
            this.xButtonImports.xBtnSuaText = "Kiểm tra cấu trúc";
            this.xButtonImports.xBtnSuaVisible = true;
            this.xButtonImports.xBtnThemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnThemImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnThemImage")));
            this.xButtonImports.xBtnThemText = "Xuất tập tin mẫu";
            this.xButtonImports.xBtnThemVisible = true;
            this.xButtonImports.xBtnThoatDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnThoatImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnThoatImage")));
            this.xButtonImports.xBtnThoatText = "&Đóng";
            this.xButtonImports.xBtnThoatVisible = false;
            this.xButtonImports.xBtnWordDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnWordImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnWordImage")));
            this.xButtonImports.xBtnWordText = "&Word";
            this.xButtonImports.xBtnWordVisible = false;
            this.xButtonImports.xBtnXemDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnXemImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnXemImage")));
            this.xButtonImports.xBtnXemText = "X&em";
            this.xButtonImports.xBtnXemVisible = false;
            this.xButtonImports.xBtnXoaDropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.xButtonImports.xBtnXoaImage = ((System.Drawing.Image)(resources.GetObject("xButtonImports.xBtnXoaImage")));
            this.xButtonImports.xBtnXoaText = "Cập nhật nhật vào hệ thống";
            this.xButtonImports.xBtnXoaVisible = true;
            this.xButtonImports.XButtonState = PELBETOR.XControl.BtnStateEnum.Xem;
            this.xButtonImports.XCancelEnum = PELBETOR.XControl.BtnCancelEnum.None;
            this.xButtonImports.XSaveEnum = PELBETOR.XControl.BtnSaveEnum.None;
            // 
            // xChooseFile
            // 
            this.xChooseFile.EditValue = "";
            this.xChooseFile.Location = new System.Drawing.Point(92, 34);
            this.xChooseFile.Name = "xChooseFile";
            this.xChooseFile.Size = new System.Drawing.Size(785, 20);
            this.xChooseFile.TabIndex = 11;
            this.xChooseFile.xChoosen = PELBETOR.XControl.v_Choosen.FILE;
            this.xChooseFile.xDeleteDirVisible = false;
            this.xChooseFile.XLines = null;
            this.xChooseFile.xOpenDirVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.xTabInfo});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(886, 169);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // xTabInfo
            // 
            this.xTabInfo.Location = new System.Drawing.Point(0, 0);
            this.xTabInfo.Name = "xTabInfo";
            this.xTabInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.xTabInfo.SelectedTabPage = this.pageManual;
            this.xTabInfo.SelectedTabPageIndex = 0;
            this.xTabInfo.Size = new System.Drawing.Size(880, 163);
            this.xTabInfo.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.pageManual,
            this.pageImport});
            // 
            // pageManual
            // 
            this.pageManual.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pageManual.AppearanceGroup.Options.UseFont = true;
            this.pageManual.AppearanceItemCaption.Options.UseTextOptions = true;
            this.pageManual.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pageManual.CaptionImage = ((System.Drawing.Image)(resources.GetObject("pageManual.CaptionImage")));
            this.pageManual.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlGroup2,
            this.layoutControlItem4,
            this.layoutControlItem9});
            this.pageManual.Location = new System.Drawing.Point(0, 0);
            this.pageManual.Name = "pageManual";
            this.pageManual.Size = new System.Drawing.Size(872, 130);
            this.pageManual.Text = "Thông tin danh mục";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.maCLSTextEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(571, 24);
            this.layoutControlItem3.Text = "Mã loại:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(872, 82);
            this.layoutControlGroup2.Text = "Giá trị mặc định khi đăng ký mới";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.macdinh_chidinhCheckEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(272, 58);
            this.layoutControlItem5.Text = "Bác sĩ chỉ định:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.macdinh_thuchienCheckEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(272, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(296, 58);
            this.layoutControlItem6.Text = "Người thực hiện:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.macdinh_kiemtraCheckEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(568, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(298, 58);
            this.layoutControlItem7.Text = "Người kiểm tra:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.tenCLSTextEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(571, 24);
            this.layoutControlItem4.Text = "Diễn giải:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chukyPictureEdit;
            this.layoutControlItem9.Location = new System.Drawing.Point(571, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(301, 48);
            this.layoutControlItem9.Text = "Chữ ký:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(80, 13);
            // 
            // pageImport
            // 
            this.pageImport.AppearanceItemCaption.Options.UseTextOptions = true;
            this.pageImport.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pageImport.CaptionImage = ((System.Drawing.Image)(resources.GetObject("pageImport.CaptionImage")));
            this.pageImport.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem8});
            this.pageImport.Location = new System.Drawing.Point(0, 0);
            this.pageImport.Name = "pageImport";
            this.pageImport.Size = new System.Drawing.Size(872, 130);
            this.pageImport.Text = "Nhập từ tập tin";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xChooseFile;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(872, 24);
            this.layoutControlItem1.Text = "Chọn tập tin:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(80, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 54);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(872, 76);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.xButtonImports;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(101, 30);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(872, 30);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = " ";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(80, 13);
            // 
            // XFrmdmbacsi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(894, 845);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlDown);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XFrmdmbacsi";
            this.Text = "Danh sách bác sĩ chỉ định";
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).EndInit();
            this.pnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_F_Fill)).EndInit();
            this.pnl_F_Fill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_F_Down)).EndInit();
            this.pnl_F_Down.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chukyPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmbacsiBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.macdinh_kiemtraCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.macdinh_thuchienCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.macdinh_chidinhCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tenCLSTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maCLSTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTabInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlDown;
        private DevExpress.XtraEditors.PanelControl pnlFill;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private PELBETOR.XControl.XButton xButton;
        private DevExpress.XtraEditors.PanelControl pnl_F_Fill;
        private DevExpress.XtraEditors.PanelControl pnl_F_Down;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gridData;
        private DevExpress.XtraGrid.Views.Grid.GridView gridDataView;
        private DevExpress.XtraLayout.TabbedControlGroup xTabInfo;
        private DevExpress.XtraLayout.LayoutControlGroup pageManual;
        private DevExpress.XtraLayout.LayoutControlGroup pageImport;
        private PELBETOR.XControl.XChooseFile xChooseFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private PELBETOR.XControl.XButton xButtonImports;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit tenCLSTextEdit;
        private DevExpress.XtraEditors.TextEdit maCLSTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.BindingSource dmbacsiBindingSource;
        private DevExpress.XtraEditors.CheckEdit macdinh_thuchienCheckEdit;
        private DevExpress.XtraEditors.CheckEdit macdinh_chidinhCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.CheckEdit macdinh_kiemtraCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PictureEdit chukyPictureEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    }
}
