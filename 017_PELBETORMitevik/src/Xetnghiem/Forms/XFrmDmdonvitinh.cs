/*
 * Edits a catalogue of dmdonvitinh records by handing the binding source, layout, button bar, grid
 * and import buttons to a single EntityEditV2, then showing only the maso and diengiai columns
 * with captions read from the entity's attributes. One click handler on xButton moves the form
 * between viewing (Xem) and editing (Sua) and sends inserts, updates and deletes through
 * objEntity. InitializeForm must run before InitializeFormEvent, because the handler relies on
 * objEntity.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.XForms.CtrlForm;
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.XControl;
using PELBETOR.Mitevik.Xetnghiem.Entities;

namespace PELBETOR.Mitevik.Xetnghiem.Forms
{
    public partial class XFrmDmdonvitinh : XtraForm
    {
        /// <summary>
        /// Shared by every branch of the click handler. It is null until InitializeForm assigns it.
        /// </summary>
        private EntityEditV2 objEntity;
        /// <summary>
        /// Used only for its runtime type and for looking up attribute captions.
        /// </summary>
        private dmdonvitinh eEntity = new dmdonvitinh();

        public XFrmDmdonvitinh(Login login)
        {
            InitializeComponent();
            InitializeForm();
            InitializeFormEvent();
        }

        #region KHOI TAO FORM
        private void InitializeForm()
        {
            Text = "Danh mục đơn vị tính";
            // The option sets vLoadDataWhenShow to No. In this file, LoadData is called only after
            // a save or a cancel.
            objEntity = new EntityEditV2(eEntity.GetType(), ClsPostgres.CmdOver.Current, dmdonvitinhBindingSource, layoutControl, xButton, gridData, this, xButtonImports, new EntityEditV2Option() { vLoadDataWhenShow = v_LoadDataWhenShow.No });
            objEntity.CheckPgTable();
            objEntity.SetReadOnlyControl();

            ClsGridView.InitGridControl(gridData, objEntity.Type);

            // The order of this array sets both the grid column order and the caption order, so
            // maso comes first.
            var fieldObrd = new string[] { nameof(dmdonvitinh.maso), nameof(dmdonvitinh.diengiai) };
            var attrCaptions = FindPELBETORAttribute.GetDicFieldDescriptionOfType(eEntity.GetType());
            // The indexer throws KeyNotFoundException if either field has no description in
            // attrCaptions. The exception propagates out of the constructor.
            var dicCaptions = fieldObrd.ToDictionary(x => x, y => attrCaptions[y]);
            ClsGridView.changeCaption(gridData, dicCaptions);
            ClsGridView.SetVisibleTrueAndReIndex(gridData, dicCaptions.Select(x => x.Key).ToArray());
            ClsGridView.AddSort(gridData, nameof(dmdonvitinh.maso), ColumnSortOrder.Ascending);

            objEntity.SetCaptionLayoutControlItem(dicCaptions);
        }
        #endregion

        #region SU KIEN FORM
        private void InitializeFormEvent()
        {
            // A single handler serves every button. It switches on which button was clicked, then
            // runs a common refresh step.
            xButton.xAllButton_EvtClick += (XButtonClick sender, EventArgs e) =>
            {
                try
                {
                    switch (sender.xBtnClicked)
                    {
                        case v_xBtnClicked.btnThem:
                            objEntity.SetAddNew();
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.Layout1);
                            break;
                        case v_xBtnClicked.btnSua:
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.TxtMa);
                            break;
                        case v_xBtnClicked.btnLuu:
                            // Returning here leaves the lambda before the refresh step. The
                            // controls therefore stay editable and the user can correct the empty
                            // fields.
                            if (objEntity.CheckIsEmptyPropertyClass().IsFasle())
                                return;
                            objEntity.CurrentAs<PELBETOR.Entity.Smscenter.RooDb.dmtemplates>().IsNotNull();
                            // XSaveEnum chooses between insert and update. If it is None, neither
                            // runs, but the state still returns to Xem.
                            if (xButton.XSaveEnum == BtnSaveEnum.SaveAsNew)
                            {
                                // A duplicate key aborts the save and keeps the form in edit mode.
                                if (objEntity.IsDuplicateRecordByPrimaryKey())
                                    return;
                                objEntity.InsertPg();
                            }
                            else if (xButton.XSaveEnum == BtnSaveEnum.SaveAsEdit)
                                objEntity.UpdatePg();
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
                                // Removes the row from the grid directly, without a reload.
                                gridDataView.DeleteSelectedRows();
                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            break;
                        case v_xBtnClicked.btnThoat:
                            Dispose(true);
                            Close();
                            break;
                        case v_xBtnClicked.btnXem:
                            break;
                    }
                    // The exit case has already disposed the form, so it skips touching objEntity.
                    // Only save and cancel reload the data, passing -1L. Every other button just
                    // relocks the controls and the grid.
                    if (sender.xBtnClicked != v_xBtnClicked.btnThoat)
                    {
                        if (sender.xBtnClicked == v_xBtnClicked.btnBoqua || sender.xBtnClicked == v_xBtnClicked.btnLuu)
                            objEntity.LoadData(-1L);
                        objEntity.SetReadOnlyControl();
                        objEntity.LockGridEdit();
                    }
                }
                catch (Exception exp)
                {
                    // Any failure is shown with the clicked button's text in bold, and the form
                    // stays open.
                    XMsgBox.Error("Lỗi thao tác {0}".toVFormat(new object[] { sender.Button.Text.ToHTMLBold() }), exp);
                }
            };
        }
        #endregion
    }
}
