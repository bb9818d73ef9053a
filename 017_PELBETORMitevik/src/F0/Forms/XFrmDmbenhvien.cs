/*
 * Lets a user browse, add, edit and delete dmbenhvien rows shown in a grid, with mabv and tenbv
 * edited through bound text boxes. The constructor builds the designer controls first. It then
 * ties one EntityEditV2 to the binding source, layout, button bar, grid and import button, and
 * only after that subscribes to clicks, because the handler uses objEntity. Every press on
 * xButton's bar runs through one handler. The handler switches on the clicked button and moves the
 * bar between the Sua and Xem states. Afterwards it reloads data after Luu or Boqua and relocks
 * the controls for every button except Thoat.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.XControl;
using System.Linq;
using System.Data;
using DevExpress.XtraEditors.DXErrorProvider;
using PELBETOR.ClsPostgres;
using PELBETOR.XForms.CtrlForm;
using PELBETOR.Mitevik.F0.Entities;

namespace PELBETOR.Mitevik.F0.Forms
{
    public partial class XFrmDmbenhvien : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in InitializeForm and used by every click branch, so it must exist before
        /// InitializeFormEvent runs.
        /// </summary>
        EntityEditV2 objEntity;
        /// <summary>
        /// Only its runtime type is passed on, to tell EntityEditV2 which entity class to handle.
        /// </summary>
        dmbenhvien eEntity = new dmbenhvien();
        public XFrmDmbenhvien(Login login)
        {
            InitializeComponent();
            InitializeForm();
            InitializeFormEvent();
        }

        private void InitializeForm()
        {
            Text = "Danh sách bệnh viện";

            objEntity = new EntityEditV2(eEntity.GetType(),CmdOver.Current, dmbenhvienBindingSource, layoutControl, xButton, gridData, this, xButtonImports,new EntityEditV2Option() { vLoadDataWhenShow = v_LoadDataWhenShow.Async});
            objEntity.CheckPgTable();
            objEntity.SetReadOnlyControl();

            ClsGridView.InitGridControl(gridData, objEntity.Type);

            // The keys serve both as captions and as the columns made visible, so a new column
            // needs a property-name key here.
            var dicCaption = new System.Collections.Generic.Dictionary<string, string>()
            {
               { "mabv" ,"Mã bệnh viện"},
               { "tenbv" ,"Tên bệnh viện"},

            };

            ClsGridView.changeCaption(gridData, dicCaption);
            ClsGridView.SetVisibleTrueAndReIndex(gridData, dicCaption.Select(x => x.Key).ToArray());

            ClsGridView.AddSort(gridData, nameof(dmbenhvien.mabv), DevExpress.Data.ColumnSortOrder.Ascending);

        }

        private void InitializeFormEvent()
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
                            objEntity.FocusControl(v_FocusControl.MaControl);
                            break;
                        case v_xBtnClicked.btnSua:
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.HotroControl);
                            break;
                        case v_xBtnClicked.btnLuu:

                            // Returning here skips the reload and relock at the end, so the form
                            // stays in edit mode for the user to correct the input.
                            if (objEntity.CheckIsEmptyPropertyClass().IsFasle())
                                return;

                            objEntity.CurrentAs<PELBETOR.Entity.Smscenter.RooDb.dmtemplates>().IsNotNull();

                            // XSaveEnum decides between insert and update; with any other value
                            // neither runs, yet the state still returns to Xem.
                            if (xButton.XSaveEnum == BtnSaveEnum.SaveAsNew)
                            {
                                // A duplicate key returns early and leaves the form in edit mode.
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
                                // The database row is removed first, then the grid rows, so the
                                // grid only drops what was deleted.
                                objEntity.DeletePg();
                                gridDataView.DeleteSelectedRows();

                                xButton.XButtonState = BtnStateEnum.Xem;
                            }

                            break;
                        case v_xBtnClicked.btnChon:
                        case v_xBtnClicked.btnExcel:
                            break;
                        case v_xBtnClicked.btnThoat:
                            Dispose(true);
                            Close();
                            break;
                        default:
                            break;


                    }

                    // Thoat is excluded because the form has already been disposed at this point.
                    if (sender.xBtnClicked != v_xBtnClicked.btnThoat)
                    {
                        if (sender.xBtnClicked == v_xBtnClicked.btnBoqua || sender.xBtnClicked == v_xBtnClicked.btnLuu)
                        {
                            // Passing -1 reloads after a save or cancel, so the grid shows the
                            // stored values.
                            objEntity.LoadData(-1);
                        }

                        objEntity.SetReadOnlyControl();
                        objEntity.LockGridEdit();

                    }


                }
                catch (Exception ex)
                {

                    // The error names the clicked button by its bold caption text.
                    XMsgBox.Error("Lỗi thao tác {0}".toVFormat(((Control)sender.Button).Text.ToHTMLBold()), ex);

                }
            };

            
        }


    }
}
