/*
 * Lists and edits loaimau records through an EntityEditV2 helper, which is built from the binding
 * source, layout editors, main button bar, grid and import button bar. The constructor lays out
 * the designer controls, then builds the helper and sets up the grid, then wires the button
 * handler. Every branch of that handler calls the helper. Clicks move xButton between the Xem and
 * Sua states. After any click other than close, the helper reloads data after a save or cancel,
 * then locks the editors and grid again.
 */
using System;
using DevExpress.XtraBars;
using PELBETOR.XForms.CtrlForm;
using System.Windows.Forms;
using PELBETOR.CtrlDev;
using System.Linq;
using PELBETOR.XControl;

namespace PELBETOR.Mitevik.Dental.Forms
{
    using PELBETOR.Common;
    using PELBETOR.Model.Mitevik.Dental.OnForm;
    using PELBETOR.Mitevik.Dental.Class;

    public partial class XFrmloaimau : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only its runtime type is used, to tell the helper which entity type to edit.
        /// </summary>
        loaimau EDMTinh = new loaimau();
        private EntityEditV2 objEntity;
        public XFrmloaimau(Login login)
        {
            // Designer controls must exist before InitializeForm passes them to the helper, and
            // the helper must exist before the handler wired next can run.
            InitializeComponent();
            InitializeForm();
            InitializeFormEvent();
        }

        private void InitializeForm()
        {
            var option = new EntityEditV2Option() { 
                vLoadDataWhenShow = v_LoadDataWhenShow.defaut 
            };

            objEntity = new EntityEditV2(EDMTinh.GetType(),
                ClsPostgres.CmdOver.Current,
                loaimauBindingSource,
                layoutControl,
                xButton,
                gridData,
                this, xButtonImports, option);

            objEntity.CheckPgTable();
            // Starts the editors read-only, matching the Xem state the designer gives xButton.
            objEntity.SetReadOnlyControl();

            ClsGridView.InitGridControl(gridData, objEntity.Type);
            // Keys must match the loaimau property names bound in the designer ("maso",
            // "diengiai", "macdinh"). They set the column captions, and their order sets which
            // columns are visible and in what order.
            var  v = new System.Collections.Generic.Dictionary<string, string>
            {
                {"maso","Mã số"},
                {"diengiai","Diễn giải"},
                {"macdinh" , "Mặc định chọn"},
            };

            ClsGridView.changeCaption(gridData, v);
            // Passes the dictionary keys in insertion order, so the grid shows maso, diengiai and
            // macdinh in that order.
            ClsGridView.SetVisibleTrueAndReIndex(gridData, v.Select(x => x.Key).ToArray());
            ClsGridView.AddSort(gridData, "maso", DevExpress.Data.ColumnSortOrder.Ascending);
            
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
                            // Sua switches the button bar into editing, which is where btnLuu and
                            // btnBoqua are then used.
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.Default);
                            break;

                        case v_xBtnClicked.btnSua:
                            xButton.XButtonState = BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.Current);
                            break;

                        case v_xBtnClicked.btnLuu:
                            // A return here leaves the whole handler, so the form stays in edit
                            // mode and skips the reload and re-lock below.
                            if (objEntity.CheckIsEmptyPropertyClass().IsFasle()) { return; }
                            objEntity.CurrentAs<Entity.Smscenter.RooDb.dmtemplates>().IsNotNull();
                            // XSaveEnum chooses between insert and update; with any other value
                            // nothing is written, yet the state still returns to Xem.
                            if (xButton.XSaveEnum == BtnSaveEnum.SaveAsNew)
                            {
                                // A duplicate key aborts before the insert and keeps the user
                                // editing.
                                if (objEntity.IsDuplicateRecordByPrimaryKey()) { return; }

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
                                // The grid row is removed directly because only save and cancel
                                // trigger a reload.
                                gridDataView.DeleteSelectedRows();
                                xButton.XButtonState = BtnStateEnum.Xem;
                            }
                            break;

                        case v_xBtnClicked.btnThoat:
                            Dispose(true);
                            this.Close();
                            break;

                        case v_xBtnClicked.btnExcel:

                            break;
                    }

                    if (sender.xBtnClicked != v_xBtnClicked.btnThoat)
                    {
                        if (sender.xBtnClicked == v_xBtnClicked.btnBoqua ||
                            sender.xBtnClicked == v_xBtnClicked.btnLuu)
                        {
                            // Passes -1 to LoadData.
                            objEntity.LoadData(-1);
                        }
                        objEntity.SetReadOnlyControl();
                        objEntity.LockGridEdit();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in a branch is reported with the clicked button's text in bold.
                    XMsgBox.Error("Lỗi thao tác {0}".toVFormat(sender.Button.Text.ToHTMLBold()), ex);
                }
            };
        }
    }
}
