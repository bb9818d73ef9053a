/*
 * Drives an edit screen for DMLoaiCLS records, bound through dMLoaiCLSBindingSource to the
 * designer's text boxes, grid and two button bars. The constructor builds the controls, then hands
 * them all to one EntityEditV2, which the single click handler uses for add, edit, save, cancel
 * and delete. After each action except closing, the handler re-locks the controls, and after save
 * or cancel it reloads data first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELBETOR.Adapter;
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.Entity.Smscenter.RooDb;
using PELBETOR.Model.Mitevik.Dental;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.XControl;
using PELBETOR.XForms;
using PELBETOR.XForms.CtrlForm;
using PELBETOR.ClsPostgres;

namespace PELBETOR.Mitevik.Dental.Forms
{
    public partial class XFrmDMLoaiCLS : XtraForm
    {
        /// <summary>
        /// Created in InitializeForm and shared by the click handler, so the handler must not run
        /// before the constructor finishes.
        /// </summary>
        private EntityEditV2 objEntity;
        /// <summary>
        /// Only its runtime type is passed to EntityEditV2.
        /// </summary>
        private DMLoaiCLS EDmcls = new DMLoaiCLS();

        public XFrmDMLoaiCLS(Login login)
            : base()
        {
            // Must run first: InitializeForm passes the designer-created controls to EntityEditV2.
            this.InitializeComponent();
            this.InitializeForm();
            this.InitializeFormEvent();
        }
        private void InitializeForm()
        {
            EntityEditV2Option option = new EntityEditV2Option
            {
                vLoadDataWhenShow =  v_LoadDataWhenShow.APPEND
            };
            objEntity = new EntityEditV2(EDmcls.GetType(), CmdOver.Current, dMLoaiCLSBindingSource,  layoutControl, xButton,  gridData, this,   xButtonImports, option);
            objEntity.CheckPgTable();
            objEntity.SetReadOnlyControl();

            ClsGridView.InitGridControl(gridData, objEntity.Type);

            // Keys are DMLoaiCLS property names, matching the designer's bindings; the same keys
            // set the captions and, in this order, the visible columns.
            var captionProperties = new Dictionary<string, string>
            {
                {"MaLoaiCLS","Mã số"},
                {"TenLoaiCLS","Tên loại cận lâm sàng"}
            };

            ClsGridView.changeCaption(gridData, captionProperties);
            ClsGridView.SetVisibleTrueAndReIndex(gridData, captionProperties.Select(x => x.Key).ToArray());
			ClsGridView.AddSort(gridData,"MaLoaiCLS", DevExpress.Data.ColumnSortOrder.Ascending);
        }
        private void InitializeFormEvent()
        {

            // One handler serves every button; sender.xBtnClicked tells which was pressed.
            xButton.xAllButton_EvtClick +=
               (sender, e) =>
               {
                   try
                   {
                       switch (sender.xBtnClicked)
                       {
                           case v_xBtnClicked.btnThem:
                               {
                                   objEntity.SetAddNew();
                                   xButton.XButtonState = BtnStateEnum.Sua;
                                   objEntity.FocusControl(v_FocusControl.AddNew);
                                   break;
                               }
                           case v_xBtnClicked.btnSua:
                               {
                                   xButton.XButtonState = BtnStateEnum.Sua;
                                   objEntity.FocusControl(v_FocusControl.Edit);
                                   break;
                               }
                           case v_xBtnClicked.btnLuu:
                               {
							       // An early return here or below skips the reload and re-lock
							       // after the switch, so the form stays in edit state for
							       // correction.
							       if (objEntity.CheckIsEmptyPropertyClass().IsFasle())
                                   {
                                        return;
                                   }
                                   var eDmTemplates = objEntity.CurrentAs<dmtemplates>().IsNotNull();

                                   // XSaveEnum picks insert or update; if it is neither, nothing
                                   // is written but the state still returns to Xem.
                                   if (xButton.XSaveEnum == BtnSaveEnum.SaveAsNew)
								   {
								       // A clash on the primary key aborts the save before
								       // InsertPg runs.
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
                               }
                           case v_xBtnClicked.btnBoqua:
                               {
                                   // Declining returns, so nothing is reloaded or re-locked.
                                   if (XMsgBox.Ques("Chắc chắn bỏ qua các giá trị thay đổi.?", this))
                                   {
                                       objEntity.SetOidOfCurrent();
                                       xButton.XButtonState = BtnStateEnum.Xem;
                                   }
                                   else return;
                                   break;
                               }
                           case v_xBtnClicked.btnXoa:
                               {
                                   if (XMsgBox.Ques("Chắc chắn xóa dữ liệu đang chọn.?", this))
                                   {
                                       // The database row is removed before the grid row, so if
                                       // DeletePg throws, the catch reports it and the grid row
                                       // stays.
                                       objEntity.DeletePg();
                                       gridDataView.DeleteSelectedRows();
                                       xButton.XButtonState = BtnStateEnum.Xem;
                                   }
                                   break;
                               }
                           case v_xBtnClicked.btnThoat:
                               {
                                   // Returns to the check below, which skips reload and locking
                                   // for this button.
                                   Dispose(true);
                                   Close();
                                   break;
                               }
                       }

                       if (sender.xBtnClicked != v_xBtnClicked.btnThoat)
                       {
                            // Only save and cancel reload data; add, edit and delete just re-lock.
                            if (sender.xBtnClicked == v_xBtnClicked.btnBoqua || sender.xBtnClicked == v_xBtnClicked.btnLuu)
                            {
                                objEntity.LoadData(-1);
                            }
                            objEntity.SetReadOnlyControl();
                            objEntity.LockGridEdit();
                       }
                   }
                   catch (Exception exception)
                   {
                       // Any exception from the chosen action lands here, shows the clicked
                       // button's text in bold and skips the re-lock.
                       XMsgBox.Error("Lỗi thao tác {0}".toVFormat(new object[] { sender.Button.Text.ToHTMLBold() }), exception);
                   }
               };

        }
    }
}
