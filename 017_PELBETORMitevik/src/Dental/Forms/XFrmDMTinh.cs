/*
 * Edits records of type DMTinh through an EntityEditV2 helper that ties together the binding
 * source, layout editors, button bar, grid and import buttons. The constructor builds the designer
 * controls first, then the helper and the grid columns, and only then attaches the button handler.
 * All button-bar clicks go through one handler: it routes add, edit, save, cancel, delete and
 * close to the helper. Afterwards it returns the form to read-only, reloading data after a save or
 * cancel.
 */
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.Entity.Smscenter.RooDb;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.XControl;
using PELBETOR.XForms.CtrlForm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.Mitevik.Dental.Forms
{
    public partial class XFrmDMTinh : DevExpress.XtraEditors.XtraForm
    {
        EntityEditV2 objEntity;

        /// <summary>
        /// Used only for its runtime type, which tells the helper and the grid which entity to work
        /// with.
        /// </summary>
        DMTinh EDMTinh = new DMTinh();

        public XFrmDMTinh(Login login)
        {
            // Must run first, since InitializeForm hands the designer-created controls and binding
            // source to the helper.
            InitializeComponent();
            InitializeForm();
            InitializeFormEvent();
        }

        private void InitializeForm()
        {
            objEntity = new EntityEditV2(EDMTinh.GetType(), ClsPostgres.CmdOver.Current, dMTinhBindingSource, layoutControl, xButton,
                gridData, this, xButtonImports, new EntityEditV2Option() { vLoadDataWhenShow = v_LoadDataWhenShow.llNone });
            objEntity.CheckPgTable();
            objEntity.SetReadOnlyControl();

            //  Render Grid
            ClsGridView.InitGridControl(gridData, objEntity.Type);

            // The keys drive both the column captions and the set of columns left visible, so a
            // new column needs an entry here.
            Dictionary<string, string> dicFieldName = new Dictionary<string, string>()
            {
                { "matinh","Mã số"},
                { "tentinh","Tên loại cận lâm sàng"},
            };

            ClsGridView.changeCaption(gridData, dicFieldName);
            ClsGridView.SetVisibleTrueAndReIndex(gridData, dicFieldName.Select(x => x.Key).ToArray());
            ClsGridView.AddSort(gridData, "matinh", DevExpress.Data.ColumnSortOrder.Ascending);
        }
        private void InitializeFormEvent()
        {
            // A failure in any branch is caught below and reported with the clicked button's
            // caption, leaving the form in whatever state it reached.
            xButton.xAllButton_EvtClick += new delegateControlButtonEventClick(delegate (XButtonClick sender, EventArgs e)
            {
                try
                {
                    switch (sender.xBtnClicked)
                    {
                        case v_xBtnClicked.btnThem:
                            objEntity.SetAddNew();
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.FocusFormActive);
                            break;
                        case v_xBtnClicked.btnSua:
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.FocusXTraGridControl);
                            break;
                        case v_xBtnClicked.btnLuu:
                            if (objEntity.CheckIsEmptyPropertyClass().IsFasle()) return;
                            var obj = objEntity.CurrentAs<dmtemplates>().IsNotNull();

                            // The button bar's save mode picks insert or update; with neither mode
                            // set nothing is written, yet the state still returns to view.
                            if (xButton.XSaveEnum == BtnSaveEnum.SaveAsNew)
                            {
                                // A record whose primary key already exists stops the save before
                                // the insert and skips the read-only reset below.
                                if (objEntity.IsDuplicateRecordByPrimaryKey())
                                    return;
                                objEntity.InsertPg();
                            }
                            else if (xButton.XSaveEnum == BtnSaveEnum.SaveAsEdit)
                            {
                                objEntity.UpdatePg();
                            }
                            xButton.XButtonState = BtnStateEnum.Xem;
                            break;
                        case v_xBtnClicked.btnBoqua:
                            if (XMsgBox.Ques("Chắc chắn bỏ qua các giá trị thay đổi.?", this))
                            {
                                objEntity.SetOidOfCurrent();
                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            else return;
                            break;
                        case v_xBtnClicked.btnXoa:
                            if (XMsgBox.Ques("Chắc chắn xóa dữ liệu đang chọn.?", this))
                            {
                                objEntity.DeletePg();
                                // The row is also removed from the view because, unlike save and
                                // cancel, delete does not reload data below.
                                gridDataView.DeleteSelectedRows();
                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            break;
                        case v_xBtnClicked.btnThoat:
                            Dispose(true);
                            Close();
                            break;
                    }

                    // Every button except close reaches this block, unless save returned early on
                    // an empty field or a duplicate key or cancel was answered no, so the controls
                    // are set back to read-only and the grid is locked again.
                    if (sender.xBtnClicked != v_xBtnClicked.btnThoat)
                    {
                        // Only save and cancel reload the data, so the grid reflects the stored
                        // rows after an insert, update or discarded edit.
                        if (sender.xBtnClicked == v_xBtnClicked.btnBoqua || sender.xBtnClicked == v_xBtnClicked.btnLuu)
                            objEntity.LoadData(-1);
                        objEntity.SetReadOnlyControl();
                        objEntity.LockGridEdit();
                    }
                }
                catch (Exception ex)
                {
                    XMsgBox.Error("Lỗi thao tác {0}".toVFormat(sender.Button.Text.ToHTMLBold()), ex);
                }
            });
        }
    }
}
