/*
 * Lists and edits dmtramyte records: the designer binds the code and name text edits to its
 * matramyte and tentramyte fields through dmtramyteBindingSource, and InitializeForm hands that
 * binding source, the layout, both button bars, the grid and the form to one EntityEditV2 object
 * that does the checking, loading and saving. InitializeFormEvent then routes clicks of the main
 * button bar through a single handler that switches on the clicked button, calls objEntity and
 * moves the bar between its Sua and Xem states. Unless a case returns early or the close button
 * was pressed, the handler ends by putting the controls back into read-only mode.
 */
using PELBETOR.Mitevik.F0.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.XControl;
using PELBETOR.XForms;

using PELBETOR.Common;
using PELBETOR.XForms.CtrlForm;
using PELBETOR.CtrlDev;


namespace PELBETOR.Mitevik.F0.Forms
{
    public partial class XFrmDmtramxa : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in InitializeForm and used by the click handler, so the handler depends on
        /// InitializeForm having run first.
        /// </summary>
        EntityEditV2 objEntity;
        /// <summary>
        /// Only its runtime type is used, to tell EntityEditV2 which entity it edits.
        /// </summary>
        dmtramyte eEntity = new dmtramyte();

        /// <summary>
        /// Order matters: InitializeComponent creates the controls that InitializeForm passes to
        /// EntityEditV2, and InitializeFormEvent uses objEntity, which InitializeForm sets.
        /// </summary>
        public XFrmDmtramxa(Login login)
        {
            InitializeComponent();
            InitializeForm();
            InitializeFormEvent();
        }

        private void InitializeForm()
        {
            //hiển thị 
            Text = "Danh sách trạm y tế quản lý F0";

            //đăng ký sự kiện
            objEntity = new EntityEditV2(eEntity.GetType(), PELBETOR.ClsPostgres.CmdOver.Current, dmtramyteBindingSource,
                                                            layoutControl, xButton, gridData, this,
                                                            xButtonImports, new EntityEditV2Option() { vLoadDataWhenShow = v_LoadDataWhenShow.vOK });

            //kiểm tra bảng
            objEntity.CheckPgTable();


            //xử lý
            objEntity.SetReadOnlyControl();

            //khởi tạo biểu mẫu
            ClsGridView.InitGridControl(gridData, objEntity.Type);
            // đổi tên cột 
            Dictionary<string, string> dChangeCaption = new Dictionary<string, string>()
            {
                ["matramyte"] = "Mã trạm y tế",
                ["tentramyte"] = "Tên trạm y tế",

            };
            // The dictionary keys are grid column names; the values become their captions.
            ClsGridView.changeCaption(gridData, dChangeCaption);
            // Only the keys are passed, matramyte then tentramyte, so exactly the columns
            // captioned above are the ones handed over.
            ClsGridView.SetVisibleTrueAndReIndex(gridData, dChangeCaption.Select(x => x.Key).ToArray());
            //sắp xếp
            ClsGridView.AddSort(gridData, "matramyte", DevExpress.Data.ColumnSortOrder.Ascending);



        }

        private void InitializeFormEvent()
        {
            //gán sự kiện cho toàn bộ nút bấm
            xButton.xAllButton_EvtClick += (XButtonClick sender, EventArgs e) =>
            {
                try
                {
                    switch (sender.xBtnClicked)
                    {
                        // Add mode: SetAddNew prepares a new record and the Sua state opens the
                        // bar for saving.
                        case v_xBtnClicked.btnThem:
                            //cho phép nhập form
                            objEntity.SetAddNew();
                            xButton.XButtonState = BtnStateEnum.Sua;

                            //focus
                            objEntity.FocusControl(v_FocusControl.vFC_txtInfo1);

                            break;
                        // Edit mode keeps the current record and only switches the bar to Sua.
                        case v_xBtnClicked.btnSua:
                            {
                                xButton.XButtonState = BtnStateEnum.Sua;
                                //focus
                                objEntity.FocusControl(v_FocusControl.vFC_txtInfo2);
                            }
                            break;
                        // Each return in this case leaves the handler before the reload and
                        // read-only steps at its end, so the form stays editable for correction.
                        case v_xBtnClicked.btnLuu:
                            //check hiện tại
                            if (objEntity.CheckIsEmptyPropertyClass().IsFasle())
                            {
                                return;
                            }


                            var nEntity = objEntity.CurrentAs<PELBETOR.Entity.Smscenter.RooDb.dmtemplates>().IsNotNull();

                            //lưu
                            if (xButton.XSaveEnum == BtnSaveEnum.SaveAsNew)
                            {
                                //kiểm tra trùng
                                if (objEntity.IsDuplicateRecordByPrimaryKey())
                                {
                                    // A record with an existing primary key is not inserted, and
                                    // the form stays in edit mode.
                                    return;//bỏ qua
                                }

                                //Thêm mới
                                objEntity.InsertPg();

                            }
                            else if (xButton.XSaveEnum == BtnSaveEnum.SaveAsEdit)
                            {
                                //Cập nhật
                                objEntity.UpdatePg();
                            }

                            // Reached even when XSaveEnum is neither SaveAsNew nor SaveAsEdit, in
                            // which case nothing is written but the bar still returns to Xem.
                            xButton.XButtonState = BtnStateEnum.Xem;

                            break;
                        case v_xBtnClicked.btnBoqua:
                            //Huỷ giá trị chỉnh sửa
                            if (XMsgBox.Ques("Chắc chắn bỏ qua các giá trị thay đổi.?", this))
                            {
                                // Declining the question returns early, keeping the edits and the
                                // editable state.
                                objEntity.SetOidOfCurrent();
                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            else return;

                            break;


                        case v_xBtnClicked.btnXoa:

                            // The row is removed from the database first, then from the grid;
                            // declining falls through to the read-only step without deleting.
                            if (XMsgBox.Ques("Chắc chắn xóa dữ liệu đang chọn.?", this))
                            {
                                //thực hiện xóa dòng dữ liệu đang select
                                objEntity.DeletePg();

                                //xóa dòng dữ liệu trên giao diện
                                gridDataView.DeleteSelectedRows();

                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            break;

                        case v_xBtnClicked.btnThoat:
                            //xóa nguồn tài nguyên cung cấp cho
                            Dispose(true);

                            //thoát
                            Close();
                            break;

                        case v_xBtnClicked.btnWord:
                            break;
                        default:
                            break;
                    }

                    // The close case is excluded because the form has already been closed.
                    if (sender.xBtnClicked != v_xBtnClicked.btnThoat)
                    {
                        //load lại dữ liệu
                        if (sender.xBtnClicked == v_xBtnClicked.btnBoqua || sender.xBtnClicked == v_xBtnClicked.btnLuu)
                        {
                            // Only cancel and save reload from the database, to drop or refresh
                            // the values shown.
                            objEntity.LoadData();
                        }

                        //vô hiệu hoá chỉnh sửa
                        objEntity.SetReadOnlyControl();
                        objEntity.LockGridEdit();



                    }

                }
                catch (Exception ex)
                {
                    // The message names the clicked button's text in bold.
                    XMsgBox.Error("Lỗi thao tác {0}".toVFormat(sender.Button.Text.ToHTMLBold()), ex);
                }
            };
        }


    }

}
