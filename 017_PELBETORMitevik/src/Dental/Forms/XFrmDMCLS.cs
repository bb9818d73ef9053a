/*
 * Runs a maintenance screen for dmcls records, listed in a grid above an editor panel bound to
 * dmclsBindingSource. InitializeForm builds one EntityEditV2 that ties the binding source, layout
 * editors, main button bar, grid and import button bar together, then sets the grid's captions,
 * column order, sort and an unbound "Loại" column. InitializeFormEvent turns button clicks into
 * that object's add, edit, save, cancel and delete calls and fills the unbound column. The
 * constructor's order matters: InitializeForm uses the designer's controls, and the handlers use
 * objEntity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;
using DevExpress.Data;

using PELBETOR.Common;
using PELBETOR.XControl;
using PELBETOR.XForms.CtrlForm;
using PELBETOR;
using PELBETOR.CtrlDev;
using PELBETOR.ClsPostgres;
using PELBETOR.Model.Mitevik.Dental.OnForm;

using PELBETOR.Mitevik.Dental.Class;
namespace PELBETOR.Mitevik.Dental.Forms
{
    public partial class XFrmDMCLS : XtraForm
    {
        /// <summary>
        /// Its runtime type is what tells EntityEditV2 which entity it edits.
        /// </summary>
        dmcls Edm = new dmcls();
        /// <summary>
        /// Shared by setup and every button handler, so it must exist before events are wired.
        /// </summary>
        EntityEditV2 objEntity;
        public XFrmDMCLS(Login login)
        {
            InitializeComponent();
            InitializeForm();
            InitializeFormEvent();
        }
        void InitializeForm()
        {
            var option = new EntityEditV2Option
            {
                vLoadDataWhenShow = v_LoadDataWhenShow.v_NoLoadData
            };
            objEntity = new EntityEditV2(Edm.GetType(), CmdOver.Current, dmclsBindingSource, layoutControl
                                                , xButton, gridData, this, xButtonImports, option);
            objEntity.CheckPgTable();
            objEntity.SetReadOnlyControl();

            ClsGridView.InitGridControl(gridData, objEntity.Type);
            // Keys are dmcls property names, and this one dictionary drives both the captions and
            // which columns are shown, in this order.
            var lsPairGridCaptions = new Dictionary<string, string>()
            {
                { "macls","Mã số"},
                { "tencls","Tên cận lâm sàng"},
                {"dongia","Đơn giá" },
                {"maudon","Mặc định - Mẫu đơn" },
                {"maugop","Mặc định - Mẫu gộp " }
            };
            ClsGridView.changeCaption(gridData, lsPairGridCaptions);

            ClsGridView.SetVisibleTrueAndReIndex(gridData, lsPairGridCaptions.Select(x => x.Key).ToArray());
            ClsGridView.AddSort(gridData, "macls", ColumnSortOrder.Ascending);

            // Placed at index 2 and filled per row by the CustomUnboundColumnData handler below.
            ClsGridView.addUnboundColumn(gridDataView, "u_loai", "Loại", 2);
            // The editor stores a type's maso and shows its diengiai, as set in the designer.
            loaiLookUpEdit.Properties.DataSource = loaicls.Dmloaiclss;
        }

        void InitializeFormEvent()
        {
            xButton.xAllButton_EvtClick += (XButtonClick sender, EventArgs e) =>
            {
                try
                {
                    // Stays -1 unless a save inserts or updates, and is then passed to LoadData
                    // after Lưu or Bỏ qua.
                    long lon_OID = -1;
                    switch ((v_xBtnClicked)sender.xBtnClicked)
                    {
                        case v_xBtnClicked.btnThem:
                            objEntity.SetAddNew();
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.FocusControlFirst);
                            break;

                        case v_xBtnClicked.btnSua:
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.FocusControlLast);
                            break;

                        case v_xBtnClicked.btnLuu:
                            // A return here leaves the lambda, so the reload and re-lock steps
                            // after the switch are skipped and the form stays in edit state.
                            if (objEntity.CheckIsEmptyPropertyClass().IsFasle()) { return; }
                            objEntity.CurrentAs<Entity.Smscenter.RooDb.dmtemplates>().IsNotNull();
                            // XSaveEnum picks insert or update, and an insert stops when the
                            // primary key already exists.
                            if ((BtnSaveEnum)xButton.XSaveEnum == BtnSaveEnum.SaveAsNew)
                            {
                                if (objEntity.IsDuplicateRecordByPrimaryKey()) { return; }
                                lon_OID = objEntity.InsertPg();
                            }
                            else if ((BtnSaveEnum)xButton.XSaveEnum == BtnSaveEnum.SaveAsEdit)
                            {
                                lon_OID = objEntity.UpdatePg();
                            }
                            xButton.XButtonState = BtnStateEnum.Xem;
                            break;

                        case v_xBtnClicked.btnBoqua:
                            // Declining returns at once, keeping the user's unsaved edits and the
                            // edit state.
                            if (XMsgBox.Ques("Chắc chắn bỏ qua các giá trị thay đổi.?", this))
                            {
                                objEntity.SetOidOfCurrent();
                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            else return;
                            break;

                        case v_xBtnClicked.btnXoa:
                            // The row is deleted in the database first and then removed from the
                            // grid view; declining still falls through to the re-lock steps.
                            if (XMsgBox.Ques("Chắc chắn xóa dữ liệu đang chọn.?", this))
                            {
                                objEntity.DeletePg();
                                gridDataView.DeleteSelectedRows();
                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            break;

                        case v_xBtnClicked.btnThoat:
                            // The post-switch block is skipped for this button because the form is
                            // being closed.
                            Dispose(true);
                            Close();
                            break;

                    }
                    // Only save and cancel reload data, by the OID returned from insert or update;
                    // every remaining button then re-applies read-only editors and a locked grid.
                    if (sender.xBtnClicked != v_xBtnClicked.btnThoat)
                    {
                        if ((v_xBtnClicked)sender.xBtnClicked == v_xBtnClicked.btnBoqua || (v_xBtnClicked)sender.xBtnClicked == v_xBtnClicked.btnLuu)
                        {
                            objEntity.LoadData(lon_OID);
                        }
                        objEntity.SetReadOnlyControl();
                        objEntity.LockGridEdit();

                    }
                }
                catch (Exception ex)
                {
                    // The message names the clicked button by its text in bold.
                    XMsgBox.Error("Lỗi thao tác {0}".toVFormat(((Control)sender.Button).Text.ToHTMLBold()), ex);
                }
            };

            gridDataView.CustomUnboundColumnData += (object sender, CustomColumnDataEventArgs e) =>
            {
                GridView view = sender.CastToModel<GridView>();
                // Runs only when the grid asks for the value of the u_loai column, not when it
                // writes one.
                if (e.IsGetData && e.Column.FieldName == "u_loai") {
                    // The row's loai is compared against each type's maso. When no code
                    // matches, FirstOrNew supplies the item whose diengiai is shown.
                    decimal loai = ClsGridView.GetListSourceRowCellValue(view, e, "loai").toDecimalForce0();
                    e.Value = loaicls.Dmloaiclss.Where(x => x.maso == loai).FirstOrNew().diengiai;
                    
                }
            };
        }
    }
}
