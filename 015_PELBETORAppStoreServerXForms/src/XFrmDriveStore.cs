/*
 * Shows a list of remote database connections in a grid bound to the shared
 * ADriveStore.lstDriveStore list, and acts on it through tab header buttons and a popup menu.
 * Refresh reads the focused connection's stored rows back from its PostgreSQL host and copies
 * their values into the matching list entries. Update rewrites every listed connection's record on
 * its own host, and the menu can recheck the table structure on each host or reset the store. Each
 * action picks the connection factory from the row's OnWeb value, and errors end up in an error
 * dialog naming the action.
 */
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.Model.OnDrive.Adapter;
using PELBETOR.Model.OnDrive.Entity;

using PELBETOR.ClsPostgres;
using PELBETOR.ClsPostgres.ElephantSQL;
using PELBETOR.ClsPostgres.Heroku;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace PELBETOR.AppStore.Server.XForms
{
    public partial class XFrmDriveStore : Form
    {
        /// <summary>
        /// Assigned only at the end of the constructor; the header button handler cannot run before
        /// the constructor returns, so ShowMenu never sees null.
        /// </summary>
        ClsPopupMenu objMenuOption = null;//tạo menu

        public XFrmDriveStore()
        {
            InitializeComponent();
            // Columns are built for EDataOnDrive before binding, and the grid is bound to the
            // shared static list, so edits made to that list's items show after RefreshData.
            ClsGridView.InitGridControl<EDataOnDrive>(gridConnection);
            ClsGridView.ChangeDataSource(gridConnection, ADriveStore.lstDriveStore);

            ClsXtraTab.AddCustomButton(xTab, ClsXtraTab.btnRefeshData, ClsXtraTab.btnUpdate, ClsXtraTab.btnOption, ClsXtraTab.btnDong);
            xTab.CustomHeaderButtonClick += delegate (object sender, DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventArgs e)
            {
                try
                {
                    // Dispatch is on the button's Tag converted to TabCusBtn, not on its caption.
                    switch (e.Button.Tag.ToEnum<TabCusBtn>())
                    {
                        case TabCusBtn.btnRefeshXtraGrid:
                            if (gridConnectionView.RowCount > 0)
                            {
                                object obj = gridConnectionView.GetFocusedRow();
                                // The type check guards the cast below; a focused group row or
                                // other object leaves the grid untouched.
                                if (obj.IsNotNull() && obj.IsTypeOf<EDataOnDrive>())
                                {
                                    EDataOnDrive eChung = obj.CastToModel<EDataOnDrive>();

                                    string cmd = "";
                                    cmd += CmdSQL.getCMDSELECTALLProperty(obj);

                                    List<EDataOnDrive> lstThongTin = new List<EDataOnDrive>();

                                    // Only Heroku and ElephantSQL get a connection; any other
                                    // OnWeb value leaves the list empty, so no entry changes but
                                    // the grid is still refreshed.
                                    if (eChung.OnWeb.ToEnum<OnWeb>() == OnWeb.Heroku)
                                        lstThongTin = CmdPgSQLConn.GetDataTable(cmd, connHeroku.newConn(eChung.Connection)).ToList<EDataOnDrive>();
                                    else if (eChung.OnWeb.ToEnum<OnWeb>() == OnWeb.ElephantSQL)
                                        lstThongTin = CmdPgSQLConn.GetDataTable(cmd, ClsElephantSQL.newConn(eChung.Connection)).ToList<EDataOnDrive>();

                                    if (lstThongTin.IsNotNull() && lstThongTin.Count > 0)
                                    {
                                        EDataOnDrive eFirst = lstThongTin.First();

                                        // Every list entry with the same Name is updated, not just
                                        // the focused row object.
                                        ADriveStore.lstDriveStore.Where(x => x.Name == eChung.Name)
                                            .Select(x => x)
                                            .ForEachIfNotNull(x =>
                                            {
                                                // All fetched rows are merged into one value; for
                                                // example, rows with v_AppStore "a" and "b" give
                                                // "a;b", and json is joined the same way.
                                                x.v_AppStore = string.Join(";", lstThongTin.Select(xget => xget.v_AppStore).ToArray());
                                                x.json = string.Join(";", lstThongTin.Select(xget => xget.json).ToArray());
                                            });
                                    }

                                    gridConnectionView.RefreshData();
                                }
                            }
                            break;
                        case TabCusBtn.btnOption:
                            // Shows the menu whose clicks are handled by ItemMenuKeyClick.
                            objMenuOption.ShowMenu();
                            break;
                        case TabCusBtn.btnUpdate:
                            if (gridConnectionView.RowCount > 0 && XMsgBox.Ques("Chắc chắn cập nhật thông tin.?"))
                            {
                                try
                                {
                                    // The total is taken once for the progress text; with three
                                    // rows the wait box shows "1/3", "2/3" and "3/3".
                                    int iTotal = gridConnectionView.RowCount;
                                    int iCount = 0;
                                    // Walks the bound data source, cast back to
                                    // List<EDataOnDrive>, as set up in the constructor.
                                    foreach (EDataOnDrive itemOne in gridConnection.DataSource.CastToModel<List<EDataOnDrive>>())
                                    {
                                        iCount++;
                                        XWait.wait("Đang cập nhật {0}/{1}...".toVFormat(iCount, iTotal), this);
                                        XWait.waitAddNewLine("=>{0};{1}...".toVFormat(itemOne.OnWeb, itemOne.Name), this);
                                        string cmd = "";
                                        // The delete command and the insert command are joined
                                        // into one string and sent together in a single ExecuteSQL
                                        // call on that row's own connection.
                                        cmd += CmdSQL.getCMDDeleteAllRecord(itemOne);
                                        cmd += CmdSQL.getCMDInsert(itemOne);

                                        if (itemOne.OnWeb.ToEnum<OnWeb>() == OnWeb.Heroku)
                                            CmdPgSQLConn.ExecuteSQL(cmd, connHeroku.newConn(itemOne.Connection), null);
                                        else if (itemOne.OnWeb.ToEnum<OnWeb>() == OnWeb.ElephantSQL)
                                            CmdPgSQLConn.ExecuteSQL(cmd, ClsElephantSQL.newConn(itemOne.Connection), null);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Adds context to the error and rethrows it to the outer
                                    // catch, which shows the dialog.
                                    throw ex.AddString("Lỗi cập nhật thông tin Server Đơn vị Mẫu.");
                                }
                            }
                            break;
                        case TabCusBtn.btnDong:
                            this.Dispose(true); this.Close();
                            break;
                        case TabCusBtn.btnSearch:
                            break;
                    }

                    // Reached only when the chosen case finishes without throwing.
                    XWait.nowait();
                }
                catch (Exception ex)
                {
                    // Names the failed action by its Tag and Caption so the user can tell which
                    // button caused the error.
                    XMsgBox.Error(string.Format("Lỗi thao tác [{0}] - {1}", string.Concat(e.Button.Tag), e.Button.Caption), ex);
                }
            };


            // The two captions passed here must match the case labels in ItemMenuKeyClick exactly,
            // since the handler switches on caption text.
            objMenuOption = new ClsPopupMenu(this, ItemMenuKeyClick, "Cập nhật cấu trúc lưu trữ", "Xóa toàn bộ thông tin");
        }
 
        /// <summary>
        /// Runs a popup menu item chosen by its caption; an unknown caption does nothing except
        /// close the wait box.
        /// </summary>
        void ItemMenuKeyClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                switch (e.Item.Caption)
                {
                    case "Cập nhật cấu trúc lưu trữ":
                        if (gridConnectionView.RowCount > 0 && XMsgBox.Ques("Chắc chắn cập nhật cấu trúc.?"))
                        {
                            try
                            {
                                int iTotal = gridConnectionView.RowCount;
                                int iCount = 0;
                                // Goes through the same rows as the Update button, but checks
                                // table structure instead of writing data.
                                foreach (EDataOnDrive itemOne in gridConnection.DataSource.CastToModel<List<EDataOnDrive>>())
                                {
                                    iCount++;
                                    XWait.wait("Đang cập nhật cấu trúc {0}/{1}...".toVFormat(iCount, iTotal), this);
                                    XWait.waitAddNewLine("=>{0};{1}...".toVFormat(itemOne.OnWeb, itemOne.Name), this);

                                    // Passes the row's own runtime type, so the structure check is
                                    // done for EDataOnDrive on each row's host.
                                    if (itemOne.OnWeb.ToEnum<OnWeb>() == OnWeb.Heroku)
                                        ClsDBStruc.ReCheckWithConn(itemOne.GetType(), connHeroku.newConn(itemOne.Connection));
                                    else if (itemOne.OnWeb.ToEnum<OnWeb>() == OnWeb.ElephantSQL)
                                        ClsDBStruc.ReCheckWithConn(itemOne.GetType(), ClsElephantSQL.newConn(itemOne.Connection));
                                }
                            }
                            catch (Exception ex)
                            {
                                throw ex.AddString("Lỗi cập nhật cấu trúc DriveStore.");
                            }
                        }
                        break;
                    case "Xóa toàn bộ thông tin":
                        // Hands the reset to ADriveStore, passing this form as its argument.
                        ADriveStore.resetDriveStore(this);
                        break;
                }

                XWait.nowait();
            }
            catch (Exception ex)
            {
                // A rethrown structure error arrives here and is shown with the menu caption.
                XMsgBox.Error("Lỗi thao tác - {0}".toVFormat(e.Item.Caption), ex);
            }
            
        }
    }
}
