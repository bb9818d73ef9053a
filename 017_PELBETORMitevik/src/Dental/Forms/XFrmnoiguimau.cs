/*
 * A DevExpress WinForms form lists noiguimau records in a grid, sorted by maso, and edits the
 * selected record in text and check boxes bound to noiguimauBindingSource. InitializeForm creates
 * one EntityEditV2 that links the binding source, layout, grid and both button bars, and every
 * later database step goes through it. A single click handler on the main button bar maps each
 * button to an add, edit, save, cancel, delete or close step. After any button other than close,
 * the handler reloads data after save or cancel, then makes the controls read-only and locks grid
 * editing again.
 */
namespace PELBETOR.Mitevik.Dental.Forms
{
    using PELBETOR;
    using PELBETOR.ClsPostgres;
    using PELBETOR.CtrlDev;
    using PELBETOR.Model.Mitevik.Dental.OnForm;
    using PELBETOR.Mitevik.Dental.Class;
    using PELBETOR.XControl;
    using PELBETOR.XForms.CtrlForm;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using System.Linq;
    using DevExpress.Data;
    using DevExpress.XtraGrid.Views.Base;
    using System.Collections.Generic;
    using DevExpress.XtraEditors.Controls;
    using System.Data;
    using PELBETOR.Common;
    using PELBETOR.Entity.Smscenter.RooDb;
    

    public class XFrmnoiguimau : XtraForm
    {
        #region Constructor
        
        /// <summary>
        /// The order matters: InitializeForm needs the controls created by InitializeComponent, and
        /// the click handler uses objEntity, which InitializeForm creates.
        /// </summary>
        public XFrmnoiguimau(Login login)
        {
            this.InitializeComponent();
            this.InitializeForm();
            this.InitializeFormEvent();
        }
        #endregion

        #region Private

        /// <summary>
        /// Created once in InitializeForm and shared by every branch of the click handler.
        /// </summary>
        private EntityEditV2 objEntity;

        #endregion

        #region Method

        /// <summary>
        /// EDMTinh has a field initializer, which runs before the constructor body, so
        /// EDMTinh.GetType() already has an instance here. The option object sets vLoadDataWhenShow
        /// to Show before it is passed in.
        /// </summary>
        private void InitializeForm()
        {
            EntityEditV2Option entityEditV2 = new EntityEditV2Option {vLoadDataWhenShow = v_LoadDataWhenShow.Show};
            objEntity = new EntityEditV2(EDMTinh.GetType(), CmdOver.Current, noiguimauBindingSource, layoutControl, xButton, gridData, this, xButtonImports, entityEditV2);
            objEntity.CheckPgTable();
            objEntity.SetReadOnlyControl();
            // This takes objEntity.Type, so it must run after objEntity is built.
            ClsGridView.InitGridControl(gridData, objEntity.Type);
            
            // Keys must match the property names used in the bindings ("maso", "diengiai",
            // "macdinh"). They also decide which grid columns stay visible and their order.
            Dictionary<string, string> sCaption = new Dictionary<string, string>
            {                
                {"maso", "Mã số"},
                {"diengiai", "Diễn giải"},
                {"macdinh", "Mặc định" },
            };
            ClsGridView.changeCaption(gridData, sCaption);
            ClsGridView.SetVisibleTrueAndReIndex(gridData, sCaption.Select(x => x.Key).ToArray());

            // Rows are shown in ascending order of maso.
            ClsGridView.AddSort(gridData, "maso", ColumnSortOrder.Ascending);
           
        }

        private void InitializeFormEvent()
        {

            // One handler serves every button on the bar, and sender.xBtnClicked tells which
            // button was pressed.
            xButton.xAllButton_EvtClick += (sender, e) =>
            {
                try
                {
                    switch (sender.xBtnClicked)
                    {
                        case v_xBtnClicked.btnThem:

                            // The bar switches to the Sua state so the new record can be typed at
                            // once.
                            objEntity.SetAddNew();
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.focus_MaKH);

                            break;
                        case v_xBtnClicked.btnSua:
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.focus_Editing);

                            break;
                        case v_xBtnClicked.btnLuu:
                            // Returning here skips the reload and read-only steps after the
                            // switch, so the form stays editable and the user can fill the empty
                            // fields.
                            if (objEntity.CheckIsEmptyPropertyClass().IsFasle())
                            {
                                return;
                            }
                            
                            var model = objEntity.CurrentAs<dmtemplates>().IsNotNull();
                            // XSaveEnum chooses insert or update. If it is neither SaveAsNew nor
                            // SaveAsEdit, nothing is written, but the bar still switches to Xem.
                            if (xButton.XSaveEnum == BtnSaveEnum.SaveAsNew)
                            {
                                //Check duplicate
                                if (objEntity.IsDuplicateRecordByPrimaryKey())//Việc này phải gọi hàm yê cầu người dùng nhập hoặc chọn lại các thuộc tinh Primary Key 
                                    return;
                                //gọi hàm nhập vào db
                                objEntity.InsertPg();
                            }
                            else if (xButton.XSaveEnum == BtnSaveEnum.SaveAsEdit)
                            {
                                objEntity.UpdatePg();
                            }
                            // sau khi lưu xong chuyển trạng thái saveEnum, kích hoạt tới bước tiếp theo
                            xButton.XButtonState = BtnStateEnum.Xem;
                            break;
                        case v_xBtnClicked.btnBoqua:
                            // If the user declines, the return keeps the form in its editing state
                            // with no reload.
                            if (XMsgBox.Ques("Chắc chắn bỏ qua các giá trị thay đổi.?", this))
                            {
                                objEntity.SetOidOfCurrent();
                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            else return;
                            break;
                        // No LoadData follows a delete, so the grid drops the row through
                        // DeleteSelectedRows rather than through a reload.
                        case v_xBtnClicked.btnXoa:
                            if (XMsgBox.Ques("Chắc chắn xóa dữ liệu đang chọn.?", this))
                            {
                                objEntity.DeletePg();
                                gridDataView.DeleteSelectedRows();
                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            break;
                        case v_xBtnClicked.btnExcel:
                            break;
                        case v_xBtnClicked.btnThoat:
                            this.Dispose(true);
                            this.Close();
                            break;
                        default:
                            break;
                    }
                    // Skipped for btnThoat, so objEntity is not used after the form is disposed
                    // and closed. Save and cancel reload from the database so the grid shows the
                    // stored rows.
                    if (sender.xBtnClicked != v_xBtnClicked.btnThoat)
                    {
                        if (sender.xBtnClicked == v_xBtnClicked.btnBoqua || sender.xBtnClicked == v_xBtnClicked.btnLuu)
                        {
                            objEntity.LoadData();

                        }

                        objEntity.SetReadOnlyControl();
                        objEntity.LockGridEdit();
                    }
                }
                catch (Exception ex)
                {
                    // The message names the clicked button's text in bold. The button state is not
                    // reset here, so the form keeps whatever state it reached before the
                    // exception.
                    XMsgBox.Error($"Lỗi thao tác {sender.Button.Text.ToHTMLBold()}", ex);
                }
            };

        }
        #endregion

        /// <summary>
        /// Only its runtime type is used, to tell EntityEditV2 which entity type to edit.
        /// </summary>
        private noiguimau EDMTinh = new noiguimau();

        #region Designer

        private IContainer components;
        private PanelControl pnlDown;
        private PanelControl pnlFill;
        private GroupControl groupControl1;
        private XButton xButton;
        private PanelControl pnl_F_Fill;
        private PanelControl pnl_F_Down;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private GridControl gridData;
        private GridView gridDataView;
        private TabbedControlGroup xTabInfo;
        private LayoutControlGroup pageManual;
        private LayoutControlGroup pageImport;
        private XChooseFile xChooseFile;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private XButton xButtonImports;
        private LayoutControlItem layoutControlItem8;
        private TextEdit tenCLSTextEdit;
        private TextEdit maCLSTextEdit;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private BindingSource noiguimauBindingSource;
        private CheckEdit macdinhCheckEdit;
        private LayoutControlItem layoutControlItem5;

        /// <summary>
        /// The components container holds noiguimauBindingSource, so disposing it here releases the
        /// binding source before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds maCLSTextEdit, tenCLSTextEdit and macdinhCheckEdit to maso, diengiai and macdinh
        /// on noiguimauBindingSource. It also places them on the pageManual tab, and the file
        /// chooser and xButtonImports on the pageImport tab.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(XFrmnoiguimau));
            this.pnlDown = new PanelControl();
            this.groupControl1 = new GroupControl();
            this.xButton = new XButton();
            this.pnlFill = new PanelControl();
            this.pnl_F_Fill = new PanelControl();
            this.gridData = new GridControl();
            this.gridDataView = new GridView();
            this.pnl_F_Down = new PanelControl();
            this.layoutControl = new LayoutControl();
            this.tenCLSTextEdit = new TextEdit();
            this.noiguimauBindingSource = new BindingSource(this.components);
            this.maCLSTextEdit = new TextEdit();
            this.xButtonImports = new XButton();
            this.xChooseFile = new XChooseFile();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.xTabInfo = new TabbedControlGroup();
            this.pageImport = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.pageManual = new LayoutControlGroup();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.macdinhCheckEdit = new CheckEdit();
            this.layoutControlItem5 = new LayoutControlItem();
            ((ISupportInitialize)(this.pnlDown)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.pnlFill)).BeginInit();
            this.pnlFill.SuspendLayout();
            ((ISupportInitialize)(this.pnl_F_Fill)).BeginInit();
            this.pnl_F_Fill.SuspendLayout();
            ((ISupportInitialize)(this.gridData)).BeginInit();
            ((ISupportInitialize)(this.gridDataView)).BeginInit();
            ((ISupportInitialize)(this.pnl_F_Down)).BeginInit();
            this.pnl_F_Down.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.tenCLSTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.noiguimauBindingSource)).BeginInit();
            ((ISupportInitialize)(this.maCLSTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.xTabInfo)).BeginInit();
            ((ISupportInitialize)(this.pageImport)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((ISupportInitialize)(this.pageManual)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.macdinhCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.groupControl1);
            this.pnlDown.Dock = DockStyle.Bottom;
            this.pnlDown.Location = new Point(0, 799);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new Size(843, 46);
            this.pnlDown.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.xButton);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Location = new Point(2, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new Size(839, 42);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "groupControl1";
            // 
            // xButton
            // 
            this.xButton.CurrentBtnClicked = v_xBtnClicked.btnWord;
            this.xButton.Dock = DockStyle.Fill;
            this.xButton.Location = new Point(2, 2);
            this.xButton.Margin = new Padding(0);
            this.xButton.Name = "xButton";
            this.xButton.Size = new Size(835, 38);
            this.xButton.TabIndex = 1;
            this.xButton.xBtnBoQuaDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnBoQuaImage = ((Image)(resources.GetObject("xButton.xBtnBoQuaImage")));
            this.xButton.xBtnBoQuaText = "&Bỏ qua";
            this.xButton.xBtnChonDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnChonImage = ((Image)(resources.GetObject("xButton.xBtnChonImage")));
            this.xButton.xBtnChonText = "&Chọn";
            this.xButton.xBtnChonVisible = false;
            this.xButton.xBtnExcelDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnExcelImage = ((Image)(resources.GetObject("xButton.xBtnExcelImage")));
            this.xButton.xBtnExcelText = "Ex&cel";
            this.xButton.xBtnExcelVisible = false;
            this.xButton.xBtnInBTCDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnInBTCImage = ((Image)(resources.GetObject("xButton.xBtnInBTCImage")));
            this.xButton.xBtnInBTCText = "In BTC";
            this.xButton.xBTnInBTCVisible = false;
            this.xButton.xBtnInChiTietDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnInChiTietImage = ((Image)(resources.GetObject("xButton.xBtnInChiTietImage")));
            this.xButton.xBtnInChiTietText = "In chi tiết";
            this.xButton.xBtnInChiTietVisible = false;
            this.xButton.xBtnInDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnInImage = ((Image)(resources.GetObject("xButton.xBtnInImage")));
            this.xButton.xBtnInText = "&In";
            this.xButton.xBtnInVisible = false;
            this.xButton.xBtnLapDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnLapImage = ((Image)(resources.GetObject("xButton.xBtnLapImage")));
            this.xButton.xBtnLapText = "Lậ&p";
            this.xButton.xBtnLapVisible = false;
            this.xButton.xBtnLuuDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnLuuImage = ((Image)(resources.GetObject("xButton.xBtnLuuImage")));
            this.xButton.xBtnLuuText = "&Lưu";
            this.xButton.xBtnSuaDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnSuaImage = ((Image)(resources.GetObject("xButton.xBtnSuaImage")));
            this.xButton.xBtnSuaText = "C&hỉnh";
            this.xButton.xBtnSuaVisible = true;
            this.xButton.xBtnThemDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnThemImage = ((Image)(resources.GetObject("xButton.xBtnThemImage")));
            this.xButton.xBtnThemText = "Thêm";
            this.xButton.xBtnThemVisible = true;
            this.xButton.xBtnThoatDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnThoatImage = ((Image)(resources.GetObject("xButton.xBtnThoatImage")));
            this.xButton.xBtnThoatText = "&Đóng";
            this.xButton.xBtnThoatVisible = true;
            this.xButton.xBtnWordDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnWordImage = ((Image)(resources.GetObject("xButton.xBtnWordImage")));
            this.xButton.xBtnWordText = "&Word";
            this.xButton.xBtnWordVisible = false;
            this.xButton.xBtnXemDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnXemImage = ((Image)(resources.GetObject("xButton.xBtnXemImage")));
            this.xButton.xBtnXemText = "X&em";
            this.xButton.xBtnXemVisible = false;
            this.xButton.xBtnXoaDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButton.xBtnXoaImage = ((Image)(resources.GetObject("xButton.xBtnXoaImage")));
            this.xButton.xBtnXoaText = "Xóa";
            this.xButton.xBtnXoaVisible = true;
            this.xButton.XButtonState = BtnStateEnum.Xem;
            this.xButton.XCancelEnum = BtnCancelEnum.None;
            this.xButton.XSaveEnum = BtnSaveEnum.None;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.pnl_F_Fill);
            this.pnlFill.Controls.Add(this.pnl_F_Down);
            this.pnlFill.Dock = DockStyle.Fill;
            this.pnlFill.Location = new Point(0, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new Size(843, 799);
            this.pnlFill.TabIndex = 1;
            // 
            // pnl_F_Fill
            // 
            this.pnl_F_Fill.Controls.Add(this.gridData);
            this.pnl_F_Fill.Dock = DockStyle.Fill;
            this.pnl_F_Fill.Location = new Point(2, 2);
            this.pnl_F_Fill.Name = "pnl_F_Fill";
            this.pnl_F_Fill.Size = new Size(839, 685);
            this.pnl_F_Fill.TabIndex = 1;
            // 
            // gridData
            // 
            this.gridData.Dock = DockStyle.Fill;
            this.gridData.Location = new Point(2, 2);
            this.gridData.MainView = this.gridDataView;
            this.gridData.Name = "gridData";
            this.gridData.Size = new Size(835, 681);
            this.gridData.TabIndex = 0;
            this.gridData.ViewCollection.AddRange(new BaseView[] {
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
            this.pnl_F_Down.Dock = DockStyle.Bottom;
            this.pnl_F_Down.Location = new Point(2, 687);
            this.pnl_F_Down.Name = "pnl_F_Down";
            this.pnl_F_Down.Size = new Size(839, 110);
            this.pnl_F_Down.TabIndex = 0;
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.macdinhCheckEdit);
            this.layoutControl.Controls.Add(this.tenCLSTextEdit);
            this.layoutControl.Controls.Add(this.maCLSTextEdit);
            this.layoutControl.Controls.Add(this.xButtonImports);
            this.layoutControl.Controls.Add(this.xChooseFile);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(2, 2);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new Size(835, 106);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // tenCLSTextEdit
            // 
            this.tenCLSTextEdit.DataBindings.Add(new Binding("EditValue", this.noiguimauBindingSource, "diengiai", true));
            this.tenCLSTextEdit.Location = new Point(329, 34);
            this.tenCLSTextEdit.Name = "tenCLSTextEdit";
            this.tenCLSTextEdit.Size = new Size(362, 20);
            this.tenCLSTextEdit.StyleController = this.layoutControl;
            this.tenCLSTextEdit.TabIndex = 14;
            // 
            // noiguimauBindingSource
            // 
            this.noiguimauBindingSource.DataSource = typeof(noiguimau);
            // 
            // maCLSTextEdit
            // 
            this.maCLSTextEdit.DataBindings.Add(new Binding("EditValue", this.noiguimauBindingSource, "maso", true));
            this.maCLSTextEdit.Location = new Point(84, 34);
            this.maCLSTextEdit.Name = "maCLSTextEdit";
            this.maCLSTextEdit.Size = new Size(166, 20);
            this.maCLSTextEdit.StyleController = this.layoutControl;
            this.maCLSTextEdit.TabIndex = 13;
            // 
            // xButtonImports
            // 
            this.xButtonImports.CurrentBtnClicked = v_xBtnClicked.btnWord;
            this.xButtonImports.Location = new Point(84, 58);
            this.xButtonImports.Margin = new Padding(0);
            this.xButtonImports.Name = "xButtonImports";
            this.xButtonImports.Size = new Size(742, 26);
            this.xButtonImports.TabIndex = 12;
            this.xButtonImports.xBtnBoQuaDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnBoQuaImage = ((Image)(resources.GetObject("xButtonImports.xBtnBoQuaImage")));
            this.xButtonImports.xBtnBoQuaText = "&Bỏ qua";
            this.xButtonImports.xBtnChonDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnChonImage = ((Image)(resources.GetObject("xButtonImports.xBtnChonImage")));
            this.xButtonImports.xBtnChonText = "&Chọn";
            this.xButtonImports.xBtnChonVisible = false;
            this.xButtonImports.xBtnExcelDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnExcelImage = ((Image)(resources.GetObject("xButtonImports.xBtnExcelImage")));
            this.xButtonImports.xBtnExcelText = "Ex&cel";
            this.xButtonImports.xBtnExcelVisible = false;
            this.xButtonImports.xBtnInBTCDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnInBTCImage = ((Image)(resources.GetObject("xButtonImports.xBtnInBTCImage")));
            this.xButtonImports.xBtnInBTCText = "In BTC";
            this.xButtonImports.xBTnInBTCVisible = false;
            this.xButtonImports.xBtnInChiTietDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnInChiTietImage = ((Image)(resources.GetObject("xButtonImports.xBtnInChiTietImage")));
            this.xButtonImports.xBtnInChiTietText = "In chi tiết";
            this.xButtonImports.xBtnInChiTietVisible = false;
            this.xButtonImports.xBtnInDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnInImage = ((Image)(resources.GetObject("xButtonImports.xBtnInImage")));
            this.xButtonImports.xBtnInText = "&In";
            this.xButtonImports.xBtnInVisible = false;
            this.xButtonImports.xBtnLapDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnLapImage = ((Image)(resources.GetObject("xButtonImports.xBtnLapImage")));
            this.xButtonImports.xBtnLapText = "Lậ&p";
            this.xButtonImports.xBtnLapVisible = false;
            this.xButtonImports.xBtnLuuDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnLuuImage = ((Image)(resources.GetObject("xButtonImports.xBtnLuuImage")));
            this.xButtonImports.xBtnLuuText = "&Lưu";
            this.xButtonImports.xBtnSuaDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnSuaImage = ((Image)(resources.GetObject("xButtonImports.xBtnSuaImage")));
            this.xButtonImports.xBtnSuaText = "Kiểm tra cấu trúc";
            this.xButtonImports.xBtnSuaVisible = true;
            this.xButtonImports.xBtnThemDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnThemImage = ((Image)(resources.GetObject("xButtonImports.xBtnThemImage")));
            this.xButtonImports.xBtnThemText = "Xuất tập tin mẫu";
            this.xButtonImports.xBtnThemVisible = true;
            this.xButtonImports.xBtnThoatDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnThoatImage = ((Image)(resources.GetObject("xButtonImports.xBtnThoatImage")));
            this.xButtonImports.xBtnThoatText = "&Đóng";
            this.xButtonImports.xBtnThoatVisible = false;
            this.xButtonImports.xBtnWordDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnWordImage = ((Image)(resources.GetObject("xButtonImports.xBtnWordImage")));
            this.xButtonImports.xBtnWordText = "&Word";
            this.xButtonImports.xBtnWordVisible = false;
            this.xButtonImports.xBtnXemDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnXemImage = ((Image)(resources.GetObject("xButtonImports.xBtnXemImage")));
            this.xButtonImports.xBtnXemText = "X&em";
            this.xButtonImports.xBtnXemVisible = false;
            this.xButtonImports.xBtnXoaDropDownArrowStyle = DropDownArrowStyle.Show;
            this.xButtonImports.xBtnXoaImage = ((Image)(resources.GetObject("xButtonImports.xBtnXoaImage")));
            this.xButtonImports.xBtnXoaText = "Cập nhật nhật vào hệ thống";
            this.xButtonImports.xBtnXoaVisible = true;
            this.xButtonImports.XButtonState = BtnStateEnum.Xem;
            this.xButtonImports.XCancelEnum = BtnCancelEnum.None;
            this.xButtonImports.XSaveEnum = BtnSaveEnum.None;
            // 
            // xChooseFile
            // 
            this.xChooseFile.EditValue = "";
            this.xChooseFile.Location = new Point(84, 34);
            this.xChooseFile.Name = "xChooseFile";
            this.xChooseFile.Size = new Size(742, 20);
            this.xChooseFile.TabIndex = 11;
            this.xChooseFile.xChoosen = v_Choosen.FILE;
            this.xChooseFile.xDeleteDirVisible = false;
            this.xChooseFile.XLines = null;
            this.xChooseFile.xOpenDirVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.xTabInfo});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new Size(835, 106);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // xTabInfo
            // 
            this.xTabInfo.Location = new Point(0, 0);
            this.xTabInfo.Name = "xTabInfo";
            this.xTabInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.xTabInfo.SelectedTabPage = this.pageManual;
            this.xTabInfo.SelectedTabPageIndex = 0;
            this.xTabInfo.Size = new Size(829, 100);
            this.xTabInfo.TabPages.AddRange(new BaseLayoutItem[] {
            this.pageManual,
            this.pageImport});
            // 
            // pageImport
            // 
            this.pageImport.AppearanceItemCaption.Options.UseTextOptions = true;
            this.pageImport.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pageImport.CaptionImage = ((Image)(resources.GetObject("pageImport.CaptionImage")));
            this.pageImport.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem8});
            this.pageImport.Location = new Point(0, 0);
            this.pageImport.Name = "pageImport";
            this.pageImport.Size = new Size(821, 67);
            this.pageImport.Text = "Nhập từ tập tin";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xChooseFile;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(821, 24);
            this.layoutControlItem1.Text = "Chọn tập tin:";
            this.layoutControlItem1.TextSize = new Size(72, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 54);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(821, 13);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.xButtonImports;
            this.layoutControlItem8.Location = new Point(0, 24);
            this.layoutControlItem8.MaxSize = new Size(0, 30);
            this.layoutControlItem8.MinSize = new Size(71, 30);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(821, 30);
            this.layoutControlItem8.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = " ";
            this.layoutControlItem8.TextSize = new Size(72, 13);
            // 
            // pageManual
            // 
            this.pageManual.AppearanceGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.pageManual.AppearanceGroup.Options.UseFont = true;
            this.pageManual.AppearanceItemCaption.Options.UseTextOptions = true;
            this.pageManual.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pageManual.CaptionImage = ((Image)(resources.GetObject("pageManual.CaptionImage")));
            this.pageManual.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.pageManual.Location = new Point(0, 0);
            this.pageManual.Name = "pageManual";
            this.pageManual.Size = new Size(821, 67);
            this.pageManual.Text = "Thông tin danh mục";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.maCLSTextEdit;
            this.layoutControlItem3.Location = new Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(245, 67);
            this.layoutControlItem3.Text = "Mã loại:";
            this.layoutControlItem3.TextSize = new Size(72, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.tenCLSTextEdit;
            this.layoutControlItem4.Location = new Point(245, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(441, 67);
            this.layoutControlItem4.Text = "Diễn giải:";
            this.layoutControlItem4.TextSize = new Size(72, 13);
            // 
            // macdinhCheckEdit
            // 
            this.macdinhCheckEdit.DataBindings.Add(new Binding("EditValue", this.noiguimauBindingSource, "macdinh", true));
            this.macdinhCheckEdit.Location = new Point(770, 34);
            this.macdinhCheckEdit.Name = "macdinhCheckEdit";
            this.macdinhCheckEdit.Properties.Caption = " ";
            this.macdinhCheckEdit.Size = new Size(56, 19);
            this.macdinhCheckEdit.StyleController = this.layoutControl;
            this.macdinhCheckEdit.TabIndex = 15;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.macdinhCheckEdit;
            this.layoutControlItem5.Location = new Point(686, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(135, 67);
            this.layoutControlItem5.Text = "Mặc định chọn:";
            this.layoutControlItem5.TextSize = new Size(72, 13);
            // 
            // XFrmnoiguimau
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(843, 845);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlDown);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XFrmnoiguimau";
            this.Text = "Danh sách Nơi gửi mẫu";
            ((ISupportInitialize)(this.pnlDown)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.pnlFill)).EndInit();
            this.pnlFill.ResumeLayout(false);
            ((ISupportInitialize)(this.pnl_F_Fill)).EndInit();
            this.pnl_F_Fill.ResumeLayout(false);
            ((ISupportInitialize)(this.gridData)).EndInit();
            ((ISupportInitialize)(this.gridDataView)).EndInit();
            ((ISupportInitialize)(this.pnl_F_Down)).EndInit();
            this.pnl_F_Down.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.tenCLSTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.noiguimauBindingSource)).EndInit();
            ((ISupportInitialize)(this.maCLSTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.xTabInfo)).EndInit();
            ((ISupportInitialize)(this.pageImport)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((ISupportInitialize)(this.pageManual)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.macdinhCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
