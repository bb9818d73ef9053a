/*
 * Keeps a table of administrative-unit rows, with names and codes at three levels, through a grid,
 * a tabbed edit panel and a bar of action buttons. The constructor builds the controls, hands the
 * binding source, layout, grid and both button bars to one EntityEditV2 object, and then attaches
 * the toolbar handler. That order matters because each step uses what the step before it created.
 * Every toolbar action goes through the single objEntity field. After each action except closing,
 * the handler puts the editors and grid back into their locked state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.ClsPostgres;
using PELBETOR.CtrlDev;
using PELBETOR.Common;
using PELBETOR.XControl;
using CtrlForm = PELBETOR.XForms.CtrlForm;
using PELBETOR.Entity.Smscenter.RooDb;
using PELBETOR.Model.Mitevik.Dental.OnForm;

namespace PELBETOR.Mitevik.Dental.Forms {
    /// <summary>
    /// Form for administrative units (province, district, commune names and codes). Its editors
    /// bind through dmhanhchinhBindingSource to dmhanhchinh.
    /// </summary>
    public class XFrmdmhanhchinh : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Shared by the setup code and the click handler; it is assigned only in InitializeForm,
        /// so any use before that call finds null.
        /// </summary>
        CtrlForm.EntityEditV2 objEntity;
        /// <summary>
        /// Used only to give its runtime type to EntityEditV2; none of its values are read here.
        /// </summary>
        dmhanhchinh EDm = new dmhanhchinh();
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
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private PELBETOR.XControl.XButton xButtonImports;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit maxaTextEdit;
        /// <summary>
        /// Created with the components container, so the Dispose override releases it.
        /// </summary>
        private System.Windows.Forms.BindingSource dmhanhchinhBindingSource;
        private DevExpress.XtraEditors.TextEdit tenxaTextEdit;
        private DevExpress.XtraEditors.TextEdit mahuyenTextEdit;
        private DevExpress.XtraEditors.TextEdit tenhuyenTextEdit;
        private DevExpress.XtraEditors.TextEdit matinhTextEdit;
        private DevExpress.XtraEditors.TextEdit tentinhTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        public XFrmdmhanhchinh(Login login)
        {
            // Must run first, because InitializeForm passes the controls created here to
            // EntityEditV2.
            InitializeComponent();
            InitializeForm();
            // Attached last because the handler calls objEntity, which exists only after
            // InitializeForm.
            InitializeFormEvent();
        }
        /// <summary> Cấu hình hiển thị, kiểu dữ liệu,...trên giao diện </summary> 
        private void InitializeForm() {
            var option = new CtrlForm.EntityEditV2Option() {
                vLoadDataWhenShow = CtrlForm.v_LoadDataWhenShow.None
            };
            // The row type comes from the EDm instance, and the binding source, layout, toolbar,
            // grid, form and import bar are handed over together, so one object drives both the
            // manual editors and the import tab.
            objEntity = new CtrlForm.EntityEditV2( EDm.GetType(), CmdOver.Current, dmhanhchinhBindingSource, layoutControl, xButton, gridData, this , xButtonImports, option);
            // tự khởi tạo bảng trên postgresql
            objEntity.CheckPgTable();
            // The form starts with this applied, matching the Xem state the designer gives the
            // toolbar.
            objEntity.SetReadOnlyControl();
            //config gridData
            CtrlDev.ClsGridView.InitGridControl(gridData, objEntity.Type);
            // Keys must match dmhanhchinh property names exactly, including the mixed-case
            // maxa. They serve both as caption keys and as the list of visible columns, so
            // a key added here is also shown.
            var dic = new System.Collections.Generic.Dictionary<string, string>() { 
                { "tentinh", "Tên Tỉnh/Thành phố" } ,
                { "matinh", "Mã Tỉnh/Thành phố" } ,
                { "tenhuyen", "Tên Quận/Huyện" } ,
                { "mahuyen", "Mã Quận/Huyện" } ,
                { "tenxa", "Tên Xã/Phường" } ,
                { "maxa", "Mã Xã/Phường" } 
            };
            // Captions come from the same dictionary that picks the visible columns in the next
            // call.
            CtrlDev.ClsGridView.changeCaption(gridData, dic);
            #region fields Show
            // show those fields which you want to show
            CtrlDev.ClsGridView.SetVisibleTrueAndReIndex(gridData, dic.Select(x => x.Key).ToArray());
            #endregion
            #region Set_sort
            // Three sorts are added in order: province code, then district code, then commune
            // code.
            CtrlDev.ClsGridView.AddSort(gridData, "matinh", DevExpress.Data.ColumnSortOrder.Ascending);
            CtrlDev.ClsGridView.AddSort(gridData, "mahuyen", DevExpress.Data.ColumnSortOrder.Ascending);
            CtrlDev.ClsGridView.AddSort(gridData, "maxa", DevExpress.Data.ColumnSortOrder.Ascending);
            #endregion
        }
        /// <summary> Dùng khai báo và gọi tất cả các event trên Form </summary> 
        private void InitializeFormEvent() {
            xButton.xAllButton_EvtClick +=
                  new delegateControlButtonEventClick((sender, e) => {
                      // An exception from any action lands in the catch below, which also skips
                      // the relocking at the end of this try.
                      try {
                          switch(sender.xBtnClicked) {
                          case v_xBtnClicked.btnThem:
                              // The toolbar moves to edit state and focus goes to the first
                              // visible, enabled editor; nothing is written until Save.
                              objEntity.SetAddNew();
                              xButton.XButtonState = BtnStateEnum.Sua;
                              objEntity.FocusControl(CtrlForm.v_FocusControl.FstVisibleEnbledEditText);                      
                            break;
                          case v_xBtnClicked.btnSua:
                              xButton.XButtonState = BtnStateEnum.Sua;
                              objEntity.FocusControl(CtrlForm.v_FocusControl.LstVisibleEnbledEditText);
                            break;
                          case v_xBtnClicked.btnLuu:
                              // A return here leaves the handler early, so the relocking and
                              // reload below are skipped and the user's values stay in the
                              // editors.
                              if (objEntity.CheckIsEmptyPropertyClass().IsFasle()) { return; }
                              objEntity.CurrentAs<dmtemplates>().IsNotNull();
                              // XSaveEnum picks insert or update; with any other value neither
                              // runs, yet the toolbar still returns to Xem and the data reloads.
                              if (xButton.XSaveEnum == BtnSaveEnum.SaveAsNew) {
                                  // A new row whose primary key already exists stops the save
                                  // here, again without relocking.
                                  if (objEntity.IsDuplicateRecordByPrimaryKey()) { return; }
                                  objEntity.InsertPg();
                              } else if(xButton.XSaveEnum == BtnSaveEnum.SaveAsEdit) {
                                  objEntity.UpdatePg();
                              }
                              xButton.XButtonState = BtnStateEnum.Xem;
                            break;
                          case v_xBtnClicked.btnBoqua:
                              // Declining the prompt returns and keeps the edits; confirming calls
                              // SetOidOfCurrent and returns to Xem before the reload below.
                              if(XMsgBox.Ques("Chắc chắn bỏ qua các giá trị thay đổi.?", this)) {
                                  objEntity.SetOidOfCurrent();
                                  xButton.XButtonState = BtnStateEnum.Xem;
                              } 
                              else return;
                            break;
                          case v_xBtnClicked.btnXoa:
                              if (XMsgBox.Ques("Chắc chắn xóa dữ liệu đang chọn.?", this)
                                  ) {
                                  // DeletePg runs first, then the selected grid rows are removed
                                  // directly, because this case never reaches LoadData.
                                  objEntity.DeletePg();
                                  gridDataView.DeleteSelectedRows();
                                  xButton.XButtonState = BtnStateEnum.Xem;
                              }
                              break;
                          case v_xBtnClicked.btnThoat:
                              Dispose(true);
                              Close();
                            break;
                          case v_xBtnClicked.btnLap:
                              break;
                          }
                          // Skipped after closing, since the form has already been disposed.
                          if (sender.xBtnClicked != v_xBtnClicked.btnThoat) {
                              if (sender.xBtnClicked == v_xBtnClicked.btnBoqua || sender.xBtnClicked == v_xBtnClicked.btnLuu) {
                                  // Only Save and Cancel reach LoadData; Add, Edit and Delete keep
                                  // the data already in memory.
                                  objEntity.LoadData(-1);
                              }
                              // Runs after every action that gets this far, Add and Edit included.
                              objEntity.SetReadOnlyControl();
                              objEntity.LockGridEdit();
                          }
                      } catch (Exception ex) {
                          // The message names the clicked button by its caption in bold and
                          // carries the exception.
                          XMsgBox.Error("Lỗi thao tác {0}".toVFormat(new object[] { sender.Button.Text.ToHTMLBold() }), ex);
                      }
                  });
        }
        protected override void Dispose(bool disposing) {
            // components holds the binding source, so disposing it and then calling base releases
            // it along with the form's controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The commune code editor binds to maxa, while the other editors bind to lowercase
        /// property names.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XFrmdmhanhchinh));
            this.pnlDown = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.xButton = new PELBETOR.XControl.XButton();
            this.pnlFill = new DevExpress.XtraEditors.PanelControl();
            this.pnl_F_Fill = new DevExpress.XtraEditors.PanelControl();
            this.gridData = new DevExpress.XtraGrid.GridControl();
            this.gridDataView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnl_F_Down = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.hyperLinkEdit1 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.maxaTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.dmhanhchinhBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tenxaTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mahuyenTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.tenhuyenTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.matinhTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.tentinhTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.xButtonImports = new PELBETOR.XControl.XButton();
            this.xChooseFile = new PELBETOR.XControl.XChooseFile();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.xTabInfo = new DevExpress.XtraLayout.TabbedControlGroup();
            this.pageImport = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pageManual = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxaTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmhanhchinhBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tenxaTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mahuyenTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tenhuyenTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.matinhTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tentinhTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTabInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.groupControl1);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 799);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(979, 46);
            this.pnlDown.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.xButton);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(2, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(975, 42);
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
            this.xButton.Size = new System.Drawing.Size(971, 38);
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
            this.pnlFill.Size = new System.Drawing.Size(979, 799);
            this.pnlFill.TabIndex = 1;
            // 
            // pnl_F_Fill
            // 
            this.pnl_F_Fill.Controls.Add(this.gridData);
            this.pnl_F_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_F_Fill.Location = new System.Drawing.Point(2, 2);
            this.pnl_F_Fill.Name = "pnl_F_Fill";
            this.pnl_F_Fill.Size = new System.Drawing.Size(975, 685);
            this.pnl_F_Fill.TabIndex = 1;
            // 
            // gridData
            // 
            this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridData.Location = new System.Drawing.Point(2, 2);
            this.gridData.MainView = this.gridDataView;
            this.gridData.Name = "gridData";
            this.gridData.Size = new System.Drawing.Size(971, 681);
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
            this.pnl_F_Down.Size = new System.Drawing.Size(975, 110);
            this.pnl_F_Down.TabIndex = 0;
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.hyperLinkEdit1);
            this.layoutControl.Controls.Add(this.maxaTextEdit);
            this.layoutControl.Controls.Add(this.tenxaTextEdit);
            this.layoutControl.Controls.Add(this.mahuyenTextEdit);
            this.layoutControl.Controls.Add(this.tenhuyenTextEdit);
            this.layoutControl.Controls.Add(this.matinhTextEdit);
            this.layoutControl.Controls.Add(this.tentinhTextEdit);
            this.layoutControl.Controls.Add(this.xButtonImports);
            this.layoutControl.Controls.Add(this.xChooseFile);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(2, 2);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(971, 106);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // hyperLinkEdit1
            // 
            this.hyperLinkEdit1.EditValue = "https://files.example/templates/dmhanhchinh.xlsx";
            this.hyperLinkEdit1.Location = new System.Drawing.Point(112, 13);
            this.hyperLinkEdit1.Name = "hyperLinkEdit1";
            this.hyperLinkEdit1.Properties.ReadOnly = true;
            this.hyperLinkEdit1.Size = new System.Drawing.Size(833, 20);
            this.hyperLinkEdit1.StyleController = this.layoutControl;
            this.hyperLinkEdit1.TabIndex = 19;
            // 
            // maxaTextEdit
            // 
            this.maxaTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmhanhchinhBindingSource, "maxa", true));
            this.maxaTextEdit.Location = new System.Drawing.Point(652, 61);
            this.maxaTextEdit.Name = "maxaTextEdit";
            this.maxaTextEdit.Size = new System.Drawing.Size(293, 20);
            this.maxaTextEdit.StyleController = this.layoutControl;
            this.maxaTextEdit.TabIndex = 18;
            // 
            // dmhanhchinhBindingSource
            // 
            this.dmhanhchinhBindingSource.DataSource = typeof(dmhanhchinh);
            // 
            // tenxaTextEdit
            // 
            this.tenxaTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmhanhchinhBindingSource, "tenxa", true));
            this.tenxaTextEdit.Location = new System.Drawing.Point(112, 61);
            this.tenxaTextEdit.Name = "tenxaTextEdit";
            this.tenxaTextEdit.Size = new System.Drawing.Size(433, 20);
            this.tenxaTextEdit.StyleController = this.layoutControl;
            this.tenxaTextEdit.TabIndex = 17;
            // 
            // mahuyenTextEdit
            // 
            this.mahuyenTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmhanhchinhBindingSource, "mahuyen", true));
            this.mahuyenTextEdit.Location = new System.Drawing.Point(652, 37);
            this.mahuyenTextEdit.Name = "mahuyenTextEdit";
            this.mahuyenTextEdit.Size = new System.Drawing.Size(293, 20);
            this.mahuyenTextEdit.StyleController = this.layoutControl;
            this.mahuyenTextEdit.TabIndex = 16;
            // 
            // tenhuyenTextEdit
            // 
            this.tenhuyenTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmhanhchinhBindingSource, "tenhuyen", true));
            this.tenhuyenTextEdit.Location = new System.Drawing.Point(112, 37);
            this.tenhuyenTextEdit.Name = "tenhuyenTextEdit";
            this.tenhuyenTextEdit.Size = new System.Drawing.Size(433, 20);
            this.tenhuyenTextEdit.StyleController = this.layoutControl;
            this.tenhuyenTextEdit.TabIndex = 15;
            // 
            // matinhTextEdit
            // 
            this.matinhTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmhanhchinhBindingSource, "matinh", true));
            this.matinhTextEdit.Location = new System.Drawing.Point(652, 13);
            this.matinhTextEdit.Name = "matinhTextEdit";
            this.matinhTextEdit.Size = new System.Drawing.Size(293, 20);
            this.matinhTextEdit.StyleController = this.layoutControl;
            this.matinhTextEdit.TabIndex = 14;
            // 
            // tentinhTextEdit
            // 
            this.tentinhTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dmhanhchinhBindingSource, "tentinh", true));
            this.tentinhTextEdit.Location = new System.Drawing.Point(112, 13);
            this.tentinhTextEdit.Name = "tentinhTextEdit";
            this.tentinhTextEdit.Size = new System.Drawing.Size(433, 20);
            this.tentinhTextEdit.StyleController = this.layoutControl;
            this.tentinhTextEdit.TabIndex = 13;
            // 
            // xButtonImports
            // 
            this.xButtonImports.CurrentBtnClicked = PELBETOR.XControl.v_xBtnClicked.btnWord;
            this.xButtonImports.Location = new System.Drawing.Point(112, 61);
            this.xButtonImports.Margin = new System.Windows.Forms.Padding(0);
            this.xButtonImports.Name = "xButtonImports";
            this.xButtonImports.Size = new System.Drawing.Size(833, 26);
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
            this.xChooseFile.Location = new System.Drawing.Point(112, 37);
            this.xChooseFile.Name = "xChooseFile";
            this.xChooseFile.Size = new System.Drawing.Size(833, 20);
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
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, -21);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(954, 127);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // xTabInfo
            // 
            this.xTabInfo.Location = new System.Drawing.Point(0, 0);
            this.xTabInfo.Name = "xTabInfo";
            this.xTabInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.xTabInfo.SelectedTabPage = this.pageImport;
            this.xTabInfo.SelectedTabPageIndex = 1;
            this.xTabInfo.Size = new System.Drawing.Size(948, 121);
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
            this.emptySpaceItem1,
            this.layoutControlItem8,
            this.layoutControlItem2});
            this.pageImport.Location = new System.Drawing.Point(0, 0);
            this.pageImport.Name = "pageImport";
            this.pageImport.Size = new System.Drawing.Size(940, 88);
            this.pageImport.Text = "Nhập từ tập tin";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xChooseFile;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(940, 24);
            this.layoutControlItem1.Text = "Chọn tập tin:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(100, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 78);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(940, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.xButtonImports;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(71, 30);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(940, 30);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = " ";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.hyperLinkEdit1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(940, 24);
            this.layoutControlItem2.Text = "Link tập tin:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(100, 13);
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
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem9});
            this.pageManual.Location = new System.Drawing.Point(0, 0);
            this.pageManual.Name = "pageManual";
            this.pageManual.Size = new System.Drawing.Size(940, 88);
            this.pageManual.Text = "Thông tin danh mục";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.tentinhTextEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem3.Text = "Tên Tỉnh/Thành phố:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.matinhTextEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(540, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem4.Text = "Mã Tỉnh/Thành phố:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.mahuyenTextEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(540, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem6.Text = "Mã Quận/Huyện:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.tenhuyenTextEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem5.Text = "Tên Quận/Huyện:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.tenxaTextEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(540, 40);
            this.layoutControlItem7.Text = "Tên Xã/Phường:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.maxaTextEdit;
            this.layoutControlItem9.Location = new System.Drawing.Point(540, 48);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(400, 40);
            this.layoutControlItem9.Text = "Mã Xã/Phường:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(100, 13);
            // 
            // XFrmdmhanhchinh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(979, 845);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlDown);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XFrmdmhanhchinh";
            this.Text = "Danh mục hành chánh mẫu";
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
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxaTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmhanhchinhBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tenxaTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mahuyenTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tenhuyenTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.matinhTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tentinhTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTabInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
