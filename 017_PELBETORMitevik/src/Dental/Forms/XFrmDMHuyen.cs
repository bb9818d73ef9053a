/*
 * A WinForms DevExpress form for browsing and editing DMHuyen records: a grid on top, a tabbed
 * edit panel below it, and a button bar at the bottom. The constructor builds the designer
 * controls first, then hands them to an EntityEditV2 helper, then wires the button bar. All
 * loading, binding, validation and persistence go through that shared helper. A single click
 * handler drives the add, edit, save, cancel and delete cycle.
 */
using DevExpress.XtraEditors;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.CtrlDev;
using PELBETOR.Common;
using PELBETOR.XForms.CtrlForm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.XControl;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.Smscenter.RooDb;

namespace PELBETOR.Mitevik.Dental.Forms
{
    public class XFrmDMHuyen : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in InitializeForm and used by every button case, so the click handler must not
        /// run before InitializeForm.
        /// </summary>
        private EntityEditV2 objEntity;
        private System.ComponentModel.IContainer components;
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
        private PELBETOR.XControl.XButton xButtonImports;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit tenCLSTextEdit;
        private DevExpress.XtraEditors.TextEdit maCLSTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit matinhTextEdit;
        private System.Windows.Forms.BindingSource dMHuyenBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Only its runtime type is used, to tell EntityEditV2 which entity class the form edits.
        /// </summary>
        DMHuyen EDM = new DMHuyen(); 
        /// <summary>
        /// The order matters: InitializeComponent creates the controls that InitializeForm passes
        /// to EntityEditV2, and the handler wired last dereferences objEntity.
        /// </summary>
        public XFrmDMHuyen(Login login)
        {
            InitializeComponent();
            InitializeForm();
            InitializeFormEvent();
        }
        private void InitializeForm()
        {
            var objOption = new EntityEditV2Option()
            {
                vLoadDataWhenShow = v_LoadDataWhenShow.DoCheckPgTabel
            };
            // The helper receives the binding source, layout, both button bars and the grid, so
            // later calls act on these controls without further arguments.
            objEntity = new EntityEditV2(EDM.GetType(), CmdOver.Current, dMHuyenBindingSource, layoutControl, xButton, gridData, this, xButtonImports, objOption);
            objEntity.CheckPgTable();
            objEntity.SetReadOnlyControl();
            ClsGridView.InitGridControl(gridData, objEntity.Type);
            var captions = new Dictionary<string, string>
            {
                {"mahuyen", "Mã số" },
                {"tenhuyen", "Tên huyện" },
                {"matinh", "Mã tỉnh" }
            };
            // The dictionary keys are entity property names; only the columns named by these keys
            // are made visible, with these captions.
            ClsGridView.changeCaption(gridData, captions);
            ClsGridView.SetVisibleTrueAndReIndex(gridData, captions.Select(x => x.Key).ToArray());
            ClsGridView.AddSort(gridData, "matinh", DevExpress.Data.ColumnSortOrder.Ascending);
            // The two sorts give province-code order first and district code within each province.
            ClsGridView.AddSort(gridData, "mahuyen", DevExpress.Data.ColumnSortOrder.Ascending);
        }
        private void InitializeFormEvent()
        {
            // Each button on the bar reports which one was clicked through sender.xBtnClicked, and
            // this one handler dispatches on it.
            xButton.xAllButton_EvtClick += (sender, e) =>
            {
                try
                {
                    switch (sender.xBtnClicked)
                    {
                        case v_xBtnClicked.btnThem:
                            objEntity.SetAddNew();
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.FocusFirst);
                            break;
                        case v_xBtnClicked.btnSua:
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.FocusSecond);
                            break;
                        case v_xBtnClicked.btnLuu:
                            // Returning here also skips the read-only and lock step at the end, so
                            // the form stays editable for the user to fill the missing fields.
                            if (objEntity.CheckIsEmptyPropertyClass().IsFasle()) return;

                            objEntity.CurrentAs<dmtemplates>().IsNotNull();
                            // A new record is inserted only if no row with the same primary key
                            // exists; otherwise the early return keeps the entered values in edit
                            // mode.
                            if (xButton.XSaveEnum == BtnSaveEnum.SaveAsNew)
                            {
                                if (objEntity.IsDuplicateRecordByPrimaryKey()) return;
                                objEntity.InsertPg();
                            }
                            else if (xButton.XSaveEnum == BtnSaveEnum.SaveAsEdit)
                                objEntity.UpdatePg();
                            xButton.XButtonState = BtnStateEnum.Xem;
                            break;
                        // Declining the prompt returns early, so editing continues untouched;
                        // accepting restores the current record and returns to view state.
                        case v_xBtnClicked.btnBoqua:
                            if (XMsgBox.Ques("Chắc chắn bỏ qua các giá trị thay đổi.?", this))
                            {
                                objEntity.SetOidOfCurrent();
                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            else return;
                            break;
                        // The record is deleted from the store before its grid row is removed. If
                        // the prompt is declined, the code still falls through to the lock step
                        // below.
                        case v_xBtnClicked.btnXoa:
                            if (XMsgBox.Ques("Chắc chắn xóa dữ liệu đang chọn.?", this))
                            {
                                objEntity.DeletePg();
                                gridDataView.DeleteSelectedRows();
                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            break;
                        // Exit is excluded from the block below, because the controls are already
                        // disposed by then.
                        case v_xBtnClicked.btnThoat:
                            Dispose(true);
                            Close();
                            break;
                        case v_xBtnClicked.btnChon:
                            break;
                    }
                    // After any case that did not return early, the fields are locked and grid
                    // editing is disabled again. Only save and cancel reload the data, with
                    // LoadData(-1).
                    if (sender.xBtnClicked != v_xBtnClicked.btnThoat)
                    {
                        if (sender.xBtnClicked == v_xBtnClicked.btnLuu || sender.xBtnClicked == v_xBtnClicked.btnBoqua)
                            objEntity.LoadData(-1);
                        objEntity.SetReadOnlyControl();
                        objEntity.LockGridEdit();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in a case is shown with the clicked button's text in bold, and
                    // the form keeps its current state.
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

        /// <summary>
        /// Docks the grid above a 110-pixel edit panel with two tabs: manual entry fields bound to
        /// mahuyen, tenhuyen and matinh, and a file chooser with an import button bar. The main
        /// button bar sits at the bottom and starts in view state.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFrmDMHuyen));
            this.pnlDown = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.xButton = new PELBETOR.XControl.XButton();
            this.pnlFill = new DevExpress.XtraEditors.PanelControl();
            this.pnl_F_Fill = new DevExpress.XtraEditors.PanelControl();
            this.gridData = new DevExpress.XtraGrid.GridControl();
            this.gridDataView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnl_F_Down = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.matinhTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.dMHuyenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tenCLSTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.maCLSTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.xButtonImports = new PELBETOR.XControl.XButton();
            this.xChooseFile = new PELBETOR.XControl.XChooseFile();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.xTabInfo = new DevExpress.XtraLayout.TabbedControlGroup();
            this.pageImport = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pageManual = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.matinhTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dMHuyenBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tenCLSTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maCLSTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTabInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.groupControl1);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 799);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(843, 46);
            this.pnlDown.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.xButton);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(2, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(839, 42);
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
            this.xButton.Size = new System.Drawing.Size(835, 38);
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
            this.pnlFill.Size = new System.Drawing.Size(843, 799);
            this.pnlFill.TabIndex = 1;
            // 
            // pnl_F_Fill
            // 
            this.pnl_F_Fill.Controls.Add(this.gridData);
            this.pnl_F_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_F_Fill.Location = new System.Drawing.Point(2, 2);
            this.pnl_F_Fill.Name = "pnl_F_Fill";
            this.pnl_F_Fill.Size = new System.Drawing.Size(839, 685);
            this.pnl_F_Fill.TabIndex = 1;
            // 
            // gridData
            // 
            this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridData.Location = new System.Drawing.Point(2, 2);
            this.gridData.MainView = this.gridDataView;
            this.gridData.Name = "gridData";
            this.gridData.Size = new System.Drawing.Size(835, 681);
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
            this.pnl_F_Down.Location = new System.Drawing.Point(2, 687);
            this.pnl_F_Down.Name = "pnl_F_Down";
            this.pnl_F_Down.Size = new System.Drawing.Size(839, 110);
            this.pnl_F_Down.TabIndex = 0;
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.matinhTextEdit);
            this.layoutControl.Controls.Add(this.tenCLSTextEdit);
            this.layoutControl.Controls.Add(this.maCLSTextEdit);
            this.layoutControl.Controls.Add(this.xButtonImports);
            this.layoutControl.Controls.Add(this.xChooseFile);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(2, 2);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(835, 106);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // matinhTextEdit
            // 
            this.matinhTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dMHuyenBindingSource, "matinh", true));
            this.matinhTextEdit.Location = new System.Drawing.Point(95, 58);
            this.matinhTextEdit.Name = "matinhTextEdit";
            this.matinhTextEdit.Size = new System.Drawing.Size(731, 20);
            this.matinhTextEdit.StyleController = this.layoutControl;
            this.matinhTextEdit.TabIndex = 15;
            // 
            // dMHuyenBindingSource
            // 
            this.dMHuyenBindingSource.DataSource = typeof(DMHuyen);
            // 
            // tenCLSTextEdit
            // 
            this.tenCLSTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dMHuyenBindingSource, "tenhuyen", true));
            this.tenCLSTextEdit.Location = new System.Drawing.Point(340, 34);
            this.tenCLSTextEdit.Name = "tenCLSTextEdit";
            this.tenCLSTextEdit.Size = new System.Drawing.Size(486, 20);
            this.tenCLSTextEdit.StyleController = this.layoutControl;
            this.tenCLSTextEdit.TabIndex = 14;
            // 
            // maCLSTextEdit
            // 
            this.maCLSTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dMHuyenBindingSource, "mahuyen", true));
            this.maCLSTextEdit.Location = new System.Drawing.Point(95, 34);
            this.maCLSTextEdit.Name = "maCLSTextEdit";
            this.maCLSTextEdit.Size = new System.Drawing.Size(155, 20);
            this.maCLSTextEdit.StyleController = this.layoutControl;
            this.maCLSTextEdit.TabIndex = 13;
            // 
            // xButtonImports
            // 
            this.xButtonImports.CurrentBtnClicked = PELBETOR.XControl.v_xBtnClicked.btnWord;
            this.xButtonImports.Location = new System.Drawing.Point(95, 58);
            this.xButtonImports.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonImports.Name = "xButtonImports";
            this.xButtonImports.Size = new System.Drawing.Size(731, 26);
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
            this.xChooseFile.Location = new System.Drawing.Point(95, 34);
            this.xChooseFile.Name = "xChooseFile";
            this.xChooseFile.Size = new System.Drawing.Size(731, 20);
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
            this.layoutControlGroup1.Size = new System.Drawing.Size(835, 106);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // xTabInfo
            // 
            this.xTabInfo.Location = new System.Drawing.Point(0, 0);
            this.xTabInfo.Name = "xTabInfo";
            this.xTabInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.xTabInfo.SelectedTabPage = this.pageManual;
            this.xTabInfo.SelectedTabPageIndex = 0;
            this.xTabInfo.Size = new System.Drawing.Size(829, 100);
            this.xTabInfo.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.pageManual,
            this.pageImport});
            // 
            // pageImport
            // 
            this.pageImport.AppearanceItemCaption.Options.UseTextOptions = true;
            this.pageImport.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pageImport.CaptionImage = ((System.Drawing.Image)(resources.GetObject("pageImport.CaptionImage")));
            this.pageImport.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem8});
            this.pageImport.Location = new System.Drawing.Point(0, 0);
            this.pageImport.Name = "pageImport";
            this.pageImport.Size = new System.Drawing.Size(821, 67);
            this.pageImport.Text = "Nhập từ tập tin";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xChooseFile;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(821, 24);
            this.layoutControlItem1.Text = "Chọn tập tin:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.xButtonImports;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(71, 30);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(821, 43);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = " ";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(83, 13);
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
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.pageManual.Location = new System.Drawing.Point(0, 0);
            this.pageManual.Name = "pageManual";
            this.pageManual.Size = new System.Drawing.Size(821, 67);
            this.pageManual.Text = "Thông tin danh mục";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.maCLSTextEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(245, 24);
            this.layoutControlItem3.Text = "Mã huyện:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.tenCLSTextEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(245, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(576, 24);
            this.layoutControlItem4.Text = "Tên huyện:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.matinhTextEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(821, 43);
            this.layoutControlItem5.Text = "Tỉnh, thành phố: ";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(83, 13);
            // 
            // XFrmDMHuyen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(843, 845);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlDown);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XFrmDMHuyen";
            this.Text = "Danh sách Quận, huyện";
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
            ((System.ComponentModel.ISupportInitialize)(this.matinhTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dMHuyenBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tenCLSTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maCLSTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTabInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
