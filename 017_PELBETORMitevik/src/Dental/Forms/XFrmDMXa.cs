/*
 * Shows commune records (maxa, tenxa, mahuyen, matinh) in a grid with a detail panel, and lets the
 * user add, edit, save, cancel, delete and bulk-add them from the administrative catalogue table.
 * The constructor must run InitializeComponent first, because InitializeForm hands the designer's
 * binding source, layout, button bars and grid to one EntityEditV2 object. Every later step goes
 * through that shared object. Every button on the main bar goes to one click handler. After the
 * switch, each action except closing re-locks the editors and the grid.
 */
using DevExpress.Utils;
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.Forms.SelectItem;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using PELBETOR.XControl;
using System;
using System.Windows.Forms;
using PELBETOR.XForms.CtrlForm;
using System.Data;
using PELBETOR.ClsPostgres;
using System.Collections.Generic;
using PELBETOR.Entity.Smscenter.RooDb;
using System.Linq;
using NpgsqlTypes;
using DevExpress.Data;

namespace PELBETOR.Mitevik.Dental.Forms
{
    #region form
    public partial class XFrmDMXa : DevExpress.XtraEditors.XtraForm
    {
        #region property
        /// <summary>
        /// Only its runtime type is used, to tell EntityEditV2 which entity class to map.
        /// </summary>
        DMXa EDM = new DMXa();
        /// <summary>
        /// Shared by the setup code and every click branch, so it must exist before
        /// InitializeFormEvent wires the handler.
        /// </summary>
        EntityEditV2 objEntity;
        #endregion

        #region form event
        public XFrmDMXa(Login login)
        {
            // Order matters: the controls must exist before InitializeForm passes them on, and the
            // handler is wired last so no click can reach a null objEntity.
            InitializeComponent();
            InitializeForm();
            InitializeFormEvent();
        }

        private void InitializeForm()
        {
            // Besides the main button bar, the import bar is also passed in, so EntityEditV2
            // receives both bars.
            objEntity = new EntityEditV2(EDM.GetType(), CmdOver.Current, dMXaBindingSource, layoutControl, xButton, gridData, this, xButtonImports,
                new EntityEditV2Option() { vLoadDataWhenShow = v_LoadDataWhenShow.Off }
                );
            objEntity.CheckPgTable();
            objEntity.SetReadOnlyControl();
            // Grid columns are built from the entity type here, before the caption and visibility
            // calls below refer to them by property name.
            ClsGridView.InitGridControl(gridData, objEntity.Type);
            // Keys are the DMXa property names the grid binds to; this map also picks which
            // columns stay visible and in what order.
            var dcCaption = new Dictionary<string, string>()
            {
                {"maxa", "Mã số"},
                {"tenxa", "Tên Xã"},
                {"mahuyen", "Mã huyện"},
                {"matinh", "Mã tỉnh"}
            };
            ClsGridView.changeCaption(gridData, dcCaption);
            //SetVisibleTrueAndReIndex
            ClsGridView.SetVisibleTrueAndReIndex(gridData, dcCaption.Select(x => x.Key).ToArray());
            // The sorts are added in the order matinh, mahuyen, maxa, so province is the outermost
            // key and commune the innermost.
            ClsGridView.AddSort(gridData, "matinh", ColumnSortOrder.Ascending);
            ClsGridView.AddSort(gridData, "mahuyen", ColumnSortOrder.Ascending);
            ClsGridView.AddSort(gridData, "maxa", ColumnSortOrder.Ascending);
        }

        private void InitializeFormEvent()
        {
            // The whole action is inside one try, so a failure in any branch ends in the error box
            // and skips the re-lock step after the switch.
            xButton.xAllButton_EvtClick += new XControl.delegateControlButtonEventClick((XButtonClick sender, EventArgs e) =>
            {
                try
                {
                    switch (sender.xBtnClicked)
                    {
                        
                        #region CASE
                        
                        #region BTN THEM
                        case v_xBtnClicked.btnThem:
                            // A new blank row is added and the bar switches to edit state, so Save
                            // will see SaveAsNew or SaveAsEdit.
                            objEntity.SetAddNew();
                            xButton.XButtonState = XControl.BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.gridData);
                            break;
                        #endregion

                        #region BTN SUA
                        case v_xBtnClicked.btnSua:
                            xButton.XButtonState = XControl.BtnStateEnum.Sua;
                            objEntity.FocusControl(v_FocusControl.detailInformation);
                            break;
                        #endregion

                        #region BTN LUU
                        case v_xBtnClicked.btnLuu:
                            // Returning here, and on the duplicate check below, skips the reload
                            // and re-lock after the switch, so the form stays editable for the
                            // user to correct the input.
                            if (objEntity.CheckIsEmptyPropertyClass().IsFasle())
                            {
                                return;
                            }
                            var CurrentData = objEntity.CurrentAs<dmtemplates>().IsNotNull();

                            // Only SaveAsNew and SaveAsEdit write to the database. Any other
                            // XSaveEnum value writes nothing, but the bar still goes back to view
                            // state.
                            if (xButton.XSaveEnum == XControl.BtnSaveEnum.SaveAsNew)
                            {
                                if (objEntity.IsDuplicateRecordByPrimaryKey())
                                {
                                    return;
                                }
                                objEntity.InsertPg();
                            }
                            else if (xButton.XSaveEnum == XControl.BtnSaveEnum.SaveAsEdit)
                            {
                                objEntity.UpdatePg();
                            }
                            xButton.XButtonState = XControl.BtnStateEnum.Xem;
                            break;
                        #endregion

                        #region BTN BO QUA
                        case v_xBtnClicked.btnBoqua:
                            // If the user declines, the return keeps edit state and skips the
                            // reload. If the user confirms, the edits are discarded by the
                            // LoadData call after the switch.
                            if (XMsgBox.Ques("Chắc chắn bỏ qua các giá trị thay đổi.?", this))
                            {
                                objEntity.SetOidOfCurrent();
                                xButton.XButtonState = XControl.BtnStateEnum.Xem;
                            }
                            else return;
                            break;
                        #endregion

                        #region BTN XOA
                        case v_xBtnClicked.btnXoa:
                            if (XMsgBox.Ques("Chắc chắn xóa dữ liệu đang chọn.?", this))
                            {
                                // The database row is deleted first, and only then is it removed
                                // from the view. There is no reload afterwards, so the grid is not
                                // re-read from the table.
                                objEntity.DeletePg();
                                gridDataView.DeleteSelectedRows();
                                xButton.XButtonState = XControl.BtnStateEnum.Xem;
                            }
                            break;
                        #endregion

                        case v_xBtnClicked.btnChon:
                            // The whole catalogue table is read. If it is empty, nothing is shown
                            // and only the re-lock step runs.
                            DataTable dtxa = CmdPgSQL.GetDataTable("SELECT * FROM danhmuc.dmhanhchinh");
                            if (dtxa.IsRowCountGreater0())
                            {
                               var result = dtxa.ToListByNewtonJson<dmhanhchinh>();
                                var lstXaHienTai = ClsGridView.DataSource<DMXa>(gridData);
                                if (lstXaHienTai.IsNotNullAndAny())
                                {
                                    // Catalogue rows are dropped when any grid row has the same
                                    // maxa; mahuyen and matinh are ignored here. Example: if the
                                    // grid holds maxa 00010, every catalogue row with maxa 00010
                                    // is hidden.
                                    result = result.Where(x => lstXaHienTai.All(y => y.maxa != x.maxa)).ToList();
                                }    
                                // The dialog allows several rows to be picked, so the selection
                                // comes back as a list.
                                var rcklstDanhMucHanhChanh = result.ShowDialogByOption(this, new Option()
                                {
                                    AllowMutiSelect = true,
                                    ShowFilter = true,
                                    TextForm = "Chọn danh mục hành chánh địa phương",

                                });

                                // Nothing is inserted unless the dialog returns a list of
                                // dmhanhchinh; a cancelled or empty pick leaves the tables
                                // untouched.
                                if (rcklstDanhMucHanhChanh.IsNotNull() && rcklstDanhMucHanhChanh.IsListTypeOf2<dmhanhchinh>())
                                {
                                    var lst = rcklstDanhMucHanhChanh.As<List<dmhanhchinh>>();
                                    if (lst.Any())
                                    {
                                        // All picked rows are turned into one script and sent in
                                        // one call. For each row the script has three guarded
                                        // inserts: province, then district, then commune. A parent
                                        // row is added before its children.
                                        var strSQLInsert = "";
                                        XWait.wait("Đang thêm danh mục....", this);
                                        lst.ForEach(x =>
                                        {
                                            // IndexOf is zero-based, so three picks show 0/3, 1/3
                                            // and 2/3. Identical items all report the index of the
                                            // first one.
                                            XWait.waitSet($"Đang chuẩn bị {lst.IndexOf(x)}/{lst.Count}", this);
                                            strSQLInsert += $" INSERT INTO danhmuc.dmtinh (matinh,tentinh)";
                                            strSQLInsert += $" SELECT {x.matinh.toPgVAR()}, {x.tentinh.toPgVAR()} ";
                                            // NOT EXISTS makes each insert a no-op when the key is
                                            // already present. When two picks share a province,
                                            // the second guard finds the row the first statement
                                            // just added.
                                            strSQLInsert += $" WHERE NOT EXISTS (";
                                            strSQLInsert += $"      SELECT matinh FROM danhmuc.dmtinh WHERE matinh = {x.matinh.toPgVAR()} ";
                                            strSQLInsert += $" );";
                                            strSQLInsert += $" INSERT INTO danhmuc.dmhuyen (mahuyen,tenhuyen,matinh)";
                                            strSQLInsert += $" SELECT {x.mahuyen.toPgVAR()}, {x.tenhuyen.toPgVAR()},{x.matinh.toPgVAR()} ";
                                            strSQLInsert += $" WHERE NOT EXISTS (";
                                            strSQLInsert += $"      SELECT mahuyen FROM danhmuc.dmhuyen WHERE mahuyen={x.mahuyen.toPgVAR()} ";
                                            // Districts are matched on mahuyen and matinh
                                            // together, so the same district code may exist under
                                            // different provinces.
                                            strSQLInsert += $"          AND matinh = {x.matinh.toPgVAR()} ";
                                            strSQLInsert += $" );";

                                            strSQLInsert += $" INSERT INTO danhmuc.dmxa (maxa,tenxa,mahuyen,matinh)";
                                            strSQLInsert += $" SELECT {x.maxa.toPgVAR()}, {x.tenxa.toPgVAR()},{x.mahuyen.toPgVAR()},{x.matinh.toPgVAR()} ";
                                            strSQLInsert += $" WHERE NOT EXISTS (";
                                            strSQLInsert += $"      SELECT maxa FROM danhmuc.dmxa WHERE maxa={x.maxa.toPgVAR()} ";
                                            strSQLInsert += $"          AND mahuyen = {x.mahuyen.toPgVAR()} ";
                                            strSQLInsert += $"          AND matinh = {x.matinh.toPgVAR()} ";
                                            strSQLInsert += $" );";
                                        });
                                        XWait.waitAddNewLine("Đang thực thi SQL...", this);
                                        // After the script runs, the grid is reloaded so the new
                                        // communes appear. The wait box is then closed.
                                        CmdPgSQL.ExecuteSQL(strSQLInsert);
                                        this.objEntity.LoadData();
                                        XWait.nowait();
                                    }
                                }
                            }
                            break;
                        case v_xBtnClicked.btnThoat:
                            // Closing skips the post-switch block below, which would otherwise use
                            // the disposed controls.
                            Dispose(true);
                            this.Close();
                            break;
                        #endregion

                    }
                    // Save and cancel re-read the data. Every other action except closing only
                    // re-applies read-only editors and the grid lock.
                    if (sender.xBtnClicked != v_xBtnClicked.btnThoat)
                    {
                        if (sender.xBtnClicked == v_xBtnClicked.btnBoqua || sender.xBtnClicked == v_xBtnClicked.btnLuu)
                            objEntity.LoadData();

                        objEntity.SetReadOnlyControl();
                        objEntity.LockGridEdit();
                    }

                }
                catch (Exception ex)
                {
                    // The clicked button's text is put in bold in the message, so the user can
                    // tell which action failed.
                    XMsgBox.Error($"Lỗi thao tác {sender.Button.Text.ToHTMLBold()}", ex);
                }

            });
        }
        #endregion
    }
    #endregion
}
