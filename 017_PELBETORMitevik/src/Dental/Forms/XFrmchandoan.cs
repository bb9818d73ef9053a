/*
 * Runs an editing form for chandoan records. The constructor builds the designer layout, then
 * gives the binding source, layout, button bar, grid and import buttons to an EntityEditV2, which
 * checks the table, loads rows and writes to the database. All xButton clicks go through one
 * handler. It switches the bar between Sua (editing) and Xem (viewing) and calls the matching
 * EntityEditV2 operation. After any button except close, the controls are locked again, and after
 * save or cancel the data is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using PELBETOR.CtrlDev;
using PELBETOR.Common;
using PELBETOR.Mitevik.Dental.Class;
using PELBETOR.XControl;
using PELBETOR.XForms.CtrlForm;

namespace PELBETOR.Mitevik.Dental.Forms {
    public partial class XFrmchandoan : XtraForm {
        EntityEditV2 objEntity = null;
        /// <summary>
        /// Only its runtime type is used, to tell EntityEditV2 which entity class backs the table
        /// and the bindings.
        /// </summary>
        private Class.chandoan EDMTinh = new Class.chandoan();

        public XFrmchandoan(Model.Mitevik.Dental.OnForm.Login login) {
            // InitializeComponent must run first, because InitializeForm passes the controls it
            // creates.
            InitializeComponent();
            InitializeForm();
            InitializeFormEvent();
        }
        private void InitializeForm() {
            var op = new EntityEditV2Option() {
                vLoadDataWhenShow = v_LoadDataWhenShow.TRUE
            };
            objEntity = new EntityEditV2(this.EDMTinh.GetType(), ClsPostgres.CmdOver.Current, this.chandoanBindingSource,
                 this.layoutControl, this.xButton, this.gridData, this,xButtonImports, op);
            objEntity.CheckPgTable();
            // The form opens read-only, which matches the Xem state the designer gives xButton.
            objEntity.SetReadOnlyControl();
            CtrlDev.ClsGridView.InitGridControl(gridData,objEntity.Type);

            // Keys are chandoan property names. The same keys relabel the grid columns and pick
            // which columns stay visible.
            Dictionary<string, string> listCaptions = new Dictionary<string, string> {
                {"maso","Mã số" },
                {"diengiai" ,"Diễn giải" },
                {"macdinh","Mặc định" }
            };

            gridData.changeCaption(listCaptions);
            gridData.SetVisibleTrueAndReIndex(listCaptions.Select(x => x.Key).ToArray());
            // The grid is sorted by maso ascending.
            gridData.AddSort("maso", DevExpress.Data.ColumnSortOrder.Ascending);
        }
        private void InitializeFormEvent() {
            this.xButton.xAllButton_EvtClick += (sender, e) => {
                try {
                    switch (sender.xBtnClicked) {
                        case v_xBtnClicked.btnThem:
                            objEntity.SetAddNew();
                            this.xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.Add);
                            break;
                        case v_xBtnClicked.btnSua:
                            this.xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.Edit);
                            break;
                        case v_xBtnClicked.btnLuu:
                            // Returning here leaves the lambda, so it skips the reload and relock
                            // after the switch and the user stays in editing mode.
                            if (objEntity.CheckIsEmptyPropertyClass().IsFasle()) {
                                return;        }

                            // XSaveEnum picks insert or update. With any other value nothing is
                            // written, but the bar still goes back to Xem.
                            if (this.xButton.XSaveEnum == BtnSaveEnum.SaveAsNew) {
                                // A new record whose primary key already exists is not inserted,
                                // and the form stays in editing mode.
                                if (objEntity.IsDuplicateRecordByPrimaryKey()) {
                                        return;
                                }
                                objEntity.InsertPg();
                            }
                            else if (this.xButton.XSaveEnum == BtnSaveEnum.SaveAsEdit) {
                                objEntity.UpdatePg();
                            }

                            this.xButton.XButtonState = BtnStateEnum.Xem;
                            break;
                        case v_xBtnClicked.btnBoqua:
                            if (XMsgBox.Ques("Chắc chắn bỏ qua các giá trị thay đổi.?", this)) {
                                // Cancelling keeps the current record selected. The reload after
                                // the switch then replaces the edited values.
                                objEntity.SetOidOfCurrent();
                                this.xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            else return;
                            break;
                        case v_xBtnClicked.btnXoa:

                            if (XMsgBox.Ques("Chắc chắn xóa dữ liệu đang chọn.?", this)) {
                                objEntity.DeletePg();

                                // The database delete runs first, then the row is removed from the
                                // grid view.
                                this.gridDataView.DeleteSelectedRows();
                                this.xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            break;
                        case v_xBtnClicked.btnThoat:
                            this.Dispose(true);
                            this.Close();
                            break;
                        default:
                            break;
                    }
                    // Close is excluded because the form has already been disposed by this point.
                    if(sender.xBtnClicked != v_xBtnClicked.btnThoat) {
                        if(sender.xBtnClicked == v_xBtnClicked.btnBoqua || sender.xBtnClicked == v_xBtnClicked.btnLuu) {
                            objEntity.LoadData(-1L);
                        }
                        objEntity.SetReadOnlyControl();
                        objEntity.LockGridEdit();
                    }
                }
                catch (Exception ex) {
                    // Any exception from a branch ends up here, with the clicked button's caption
                    // in bold. State changed before the failure is kept.
                    XMsgBox.Error(@"Lỗi thao tác {0}".toVFormat(sender.Button.Text.ToHTMLBold()), ex);
                }
            };
        }
    }

}
