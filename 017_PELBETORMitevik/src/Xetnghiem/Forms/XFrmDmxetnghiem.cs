/*
 * A list-and-edit screen for dmxetnghiem records kept in Postgres. The constructor builds the
 * designer controls, then hands them to one EntityEditV2 object, which the rest of the code uses
 * for loading, saving, deleting and locking. A single click handler on the bottom button bar
 * switches on the pressed button, moves the bar between the Sua and Xem states, and after any
 * action other than closing reloads data where needed and locks the editors and grid again.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELBETOR.XControl;
using PELBETOR.ClsPostgres;
using PELBETOR.CtrlDev;
using PELBETOR.XForms.CtrlForm;
using System.Linq;
using Npgsql;
using PELBETOR.Mitevik.Xetnghiem.Entities;
using PELBETOR.Common;
using System.Data;
using PELBETOR.Entity.Smscenter.RooDb;
using PELBETOR.Model.Mitevik.Dental.OnForm;

namespace PELBETOR.Mitevik.Xetnghiem.Forms
{
    public partial class XFrmDmxetnghiem : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Serves only as a source of the entity's runtime type for the editor and the field
        /// descriptions.
        /// </summary>
        dmxetnghiem eEntity = new dmxetnghiem();
        /// <summary>
        /// State shared with the click handler; it is null until InitializeForm runs, so that call
        /// must come before any click.
        /// </summary>
        EntityEditV2 objEntity;        
        public XFrmDmxetnghiem(Login login)
        {
            // The designer controls must exist before InitializeForm passes them to EntityEditV2,
            // and the handler wired afterwards relies on objEntity.
            InitializeComponent();
            this.InitializeForm();
            this.InitializeFormEvent();
        }

        void InitializeForm()
        {
            this.Text = "Danh sách trạm y tế quản lý F0";
            var option = new EntityEditV2Option() { vLoadDataWhenShow = v_LoadDataWhenShow.Yes };
            objEntity = new EntityEditV2(eEntity.GetType(), CmdOver.Current, dmxetnghiemBindingSource,
                                                             layoutControl, xButton, gridData,
                                                             this,
                                                             xButtonImports,
                                                             option
                                                            );
            objEntity.CheckPgTable();
            objEntity.SetReadOnlyControl();
            ClsGridView.InitGridControl(gridData, objEntity.Type);

            // Only maxn and tenxn are edited and shown; the lookup into attrCaptions assumes both
            // fields carry a description.
            var fieldEdits = new[] { "maxn", "tenxn" };
            var attrCaptions = FindPELBETORAttribute.GetDicFieldDescriptionOfType(eEntity.GetType());
            var dicCaptions = fieldEdits.ToDictionary(x => x, y => attrCaptions[y]);
            ClsGridView.changeCaption(gridData, dicCaptions);
            // Hides the other grid columns and orders the visible ones as listed, so maxn comes
            // first and tenxn second.
            ClsGridView.SetVisibleTrueAndReIndex(gridData, dicCaptions.Select(x => x.Key).ToArray());
            ClsGridView.AddSort(gridData, "maxn", DevExpress.Data.ColumnSortOrder.Ascending);
            objEntity.SetCaptionLayoutControlItem(dicCaptions);
        }

        void InitializeFormEvent()
        {
            xButton.xAllButton_EvtClick += (sender, e) =>
            {
                try
                {
                    switch (sender.xBtnClicked)
                    {
                        case v_xBtnClicked.btnThem:
                            objEntity.SetAddNew();
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.Top);
                            break;
                        case v_xBtnClicked.btnSua:
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.Last);
                            break;
                        case v_xBtnClicked.btnLuu:
                            // Returning here leaves the lambda early, which also skips the reload
                            // and lock step below, so the form stays in edit mode for correction.
                            if (objEntity.CheckIsEmptyPropertyClass().IsFasle())
                            {
                                return;
                            }
                            objEntity.CurrentAs<dmtemplates>().IsNotNull();
                            // The save mode chooses insert or update; if it is neither, nothing is
                            // written but the bar still returns to Xem.
                            if (xButton.XSaveEnum == BtnSaveEnum.SaveAsNew)
                            {
                                // A primary-key clash aborts the save the same way, keeping the
                                // user's input in place.
                                if (objEntity.IsDuplicateRecordByPrimaryKey())
                                {
                                    return;
                                }
                                objEntity.InsertPg();
                            }
                            else if (xButton.XSaveEnum == BtnSaveEnum.SaveAsEdit)
                            {
                                objEntity.UpdatePg();
                            }
                            xButton.XButtonState = BtnStateEnum.Xem;
                            break;
                        case v_xBtnClicked.btnBoqua:
                            // Declining the prompt returns without reloading, so the pending edits
                            // remain.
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
                                // The row is removed from the database first and then from the
                                // grid view, so the grid matches without a reload.
                                objEntity.DeletePg();
                                gridDataView.DeleteSelectedRows();
                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            break;
                        case v_xBtnClicked.btnThoat:
                            this.Dispose(true);
                            this.Close();
                            break;
                    }
                    // Closing disposes the form, so the post-action reload and locking are skipped
                    // for it.
                    if (sender.xBtnClicked != v_xBtnClicked.btnThoat)
                    {
                        if (sender.xBtnClicked == v_xBtnClicked.btnLuu || sender.xBtnClicked == v_xBtnClicked.btnBoqua)
                        {
                            // Only save and cancel reload, which discards unsaved edits or shows
                            // the stored values.
                            objEntity.LoadData(-1);
                        }
                        objEntity.SetReadOnlyControl();
                        objEntity.LockGridEdit();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is reported with the pressed button's text in bold, and the form
                    // stays as it was.
                    XMsgBox.Error("Lỗi thao tác {0}".toVFormat(sender.Button.Text.ToHTMLBold()), ex);
                }
            };
        }
    }
}
