/*
 * Drives a dialog that uploads a file, a folder or a deployed project to an app-store server
 * chosen from DSDriveInfo.DanhSach, or edits the metadata of an entry that already exists. The
 * constructors fill the server, module and customer pickers, and the edit constructor also
 * preloads the fields from a ModelDes. On save, btnDongY_Click builds an AppStore for the chosen
 * server and then either uploads new content or calls upDate with the edited entry. Attachment
 * paths gathered in memoFileDinhKem are copied into the upload folder before a folder upload. A
 * radial menu stores and reloads a remembered path keyed by server plus module text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using PELBETOR.AppStore.Core;
using PELBETOR.Common;
using PELBETOR.CtrlDev;

namespace PELBETOR.AppStore.Server.XForms
{
    public partial class XFrmUpload : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Validates the server, module, content memo and path chooser; btnDongY_Click only
        /// consults it when objEdit is null.
        /// </summary>
        ClsDXValidationProvider objValidControl = null;
        /// <summary>
        /// Rebuilt on every save from the chosen server's numAppStore, so a progress handler
        /// attached to ThrowMessage lives only as long as that save.
        /// </summary>
        AppStore.Core.AppStore objAppStore = null;
        /// <summary>
        /// Null means a brand-new upload; otherwise the entry being edited or re-uploaded.
        /// </summary>
        ModelDes objEdit = null;
        /// <summary>
        /// With objEdit set, true re-uploads content and passes objEdit.DATE_UPDATE along; false
        /// only rewrites metadata.
        /// </summary>
        bool bEditAddNew = false;

        public XFrmUpload()
        {
            InitializeComponent();
            InitCboMayChu();
            InitCboModule();
            InitCboKhachHang();
            // The customer picker is not in this list, so an empty customer selection does not
            // block saving.
            objValidControl = new ClsDXValidationProvider(new Control[] { xCboMayChu, xCboModule, memotxtNoiDung, btnChonFile });
            objEdit = null;
            bEditAddNew = false;
        }
        /// <summary>
        /// Parameter names shadow the fields, which is why the assignments use this.; the server
        /// picker is locked because the entry belongs to that server.
        /// </summary>
        public XFrmUpload(string pMayChu,AppStore.Core.ModelDes objEdit, bool bEditAddNew)
        {
            InitializeComponent();
            InitCboMayChu();
            InitCboModule();
            InitCboKhachHang();
            objValidControl = new ClsDXValidationProvider(new Control[] { xCboMayChu, xCboModule, memotxtNoiDung, btnChonFile });
            this.objEdit = objEdit;
            xCboMayChu.ReadOnly = true;
            xCboMayChu.EditValue = pMayChu;
            xCboModule.EditValue = this.objEdit.Module;
            xCboKhachHang.EditValue = this.objEdit.MaBVBH;
            memotxtNoiDung.EditValue = this.objEdit.NoiDung;
            this.bEditAddNew = bEditAddNew;
        }
        void InitCboMayChu()
        {
            // Each item's DienGiai text is what btnDongY_Click later matches back to find
            // numAppStore.
            var lstDS = DSDriveInfo.DanhSach;
            foreach (var item in lstDS)
                xCboMayChu.Properties.Items.Add(item.DienGiai);
        }
        void InitCboModule()
        {
            var lstDS = DSDriveInfo.DanhSach;
            foreach (var item in lstDS)
                xCboModule.Properties.Items.Add(item.DienGiai);
        }
        void InitCboKhachHang()
        {
            // Both pickers read the property; the first read builds and caches the list, so the
            // second read returns the same instance.
            xCboKhachHang.Properties.DataSource = lstKhachHang;
            searchCboKhachHang.Properties.DataSource = lstKhachHang;
        }
        List<KhachHang> _lstKhachHang = null;
        /// <summary>
        /// Builds the customer list once and caches it; it is rebuilt only while the cache is null
        /// or empty.
        /// </summary>
        List<KhachHang> lstKhachHang
        {
            get
            {
                try
                {
                    // The leading sample row inserted below makes Count at least 1, so after one
                    // build this block is not entered again.
                    if (_lstKhachHang.IsNull() || _lstKhachHang.Count == 0)
                    {
                        var lstLic = new List<PELBETOR.Model.Heroku.License>();
                        var strDirExe_DSHH = ClsExtensionMethods.forceCombinePath(Common.ClsAppRun.pathDirExeRunning, "danhsachKhachHang.xml");
                        try
                        {
                            // Any failure leaves lstLic empty, so the code falls through to the
                            // local file instead of aborting.
                            lstLic = new Model.Heroku.PELBETORLicense_AD().lstPELBETORLicense;
                        }
                        catch { }
                        if (lstLic.IsNotNull() && lstLic.Count > 0)
                        {
                            _lstKhachHang = lstLic
                                .Select(x => new KhachHang { mabvbh = x.MaBVBH, tenbv = x.TenBV })
                                .OrderBy(x => x.mabvbh).ToList();
                            // Writes the fresh list as XML next to the executable so later runs
                            // can use it when the remote list is unavailable.
                            _lstKhachHang.toSerializeXml().toOptionFile(strDirExe_DSHH);
                        }
                        else if (File.Exists(strDirExe_DSHH))
                        {
                            var strText = "";
                            try
                            {
                                strText = File.ReadAllText(strDirExe_DSHH);
                                if (strText.IsNotEmpty())
                                {
                                    // An empty or unreadable file leaves the cache null, which
                                    // drops to the built-in list below.
                                    _lstKhachHang = strText.toSerializeModel<List<KhachHang>>();
                                }
                            }
                            catch (Exception ex)
                            {
                                // The file text is shown in the message to help locate the bad
                                // content; the list still falls back to DSKhachHang.
                                XMsgBox.Error("Lỗi thao tác lấy dữ liệu danh sách khách hàng từ tập tin.{0}".toVFormat(strText.AddBeginNewLine()),ex);
                            }
                        }
                        if (_lstKhachHang.IsNull() || _lstKhachHang.Count == 0)
                        {
                            // Last fallback order is remote list, then cached XML file, then this
                            // built-in list.
                            _lstKhachHang = DSKhachHang.dsKhachHang;
                        }
                        // Always placed first, ahead of the sorted entries.
                        _lstKhachHang.Insert(0, new KhachHang { mabvbh = "00000", tenbv = "CONG TY MAU" });
                    }
                    return _lstKhachHang;
                }
                catch (Exception ex) { throw ex.AddString("Lỗi lấy danh sách khách hàng."); }
            }
        }
        /// <summary>
        /// Copies each attachment path listed in memoFileDinhKem into pathDirToUpload, overwriting
        /// existing copies, so they travel with the folder upload.
        /// </summary>
        void copyFileDinhKemTo(string pathDirToUpload)
        {
            var strFileDinhKemText = memoFileDinhKem.EditValue.toVString();
            if (strFileDinhKemText.IsNotEmpty())
            {
                // Entries are separated by ';' and may carry newlines from btnAdd_Click; Trim
                // removes those, and paths that do not exist are skipped.
                var arrFileDinhKemText = strFileDinhKemText.Split(';');
                if (arrFileDinhKemText != null && arrFileDinhKemText.Length > 0)
                {
                    foreach (var item in arrFileDinhKemText)
                    {
                        var strFilePath = item.Trim();
                        if (File.Exists(strFilePath))
                        {
                            var strPathToSrc = strFilePath;
                            var strDirSrc = Path.GetDirectoryName(strPathToSrc);
                            var strPathDest = strPathToSrc.Replace(strDirSrc, pathDirToUpload);
                            if (File.Exists(strPathDest) && Environment.OSVersion.Platform == PlatformID.Win32NT)
                                File.Decrypt(strPathDest);
                            File.Copy(strPathToSrc, strPathDest, true);
                        }
                    }
                }
            }
        }
        private void searchCboKhachHang_EditValueChanged(object sender, EventArgs e)
        {
            // Picking a customer in the small search box adds its mabvbh to the checked
            // multi-select combo.
            xCboKhachHang.AddOneCheckEditValue(searchCboKhachHang.GetSelectValue("mabvbh"));
        }
        private void btnDongY_Click(object sender, EventArgs e)
        {
            // For a new upload that fails validation nothing happens; for an existing entry
            // validation is skipped.
            if (objEdit.IsNull() && !objValidControl.GetValidate())
            {

            }
            else if (XMsgBox.Ques("Đồng ý lưu dữ liệu?.", this))
            {
                try
                {
                    // First throws InvalidOperationException when no server text matches, which
                    // the catch below reports.
                    var numAppStore = DSDriveInfo.DanhSach.Where(x => x.DienGiai == "{0}".toVFormat(xCboMayChu.EditValue))
                        .First().numAppStore;
                    objAppStore = new AppStore.Core.AppStore(numAppStore);
                    if (objEdit.IsNull() ||
                        (objEdit.IsNotNull() && bEditAddNew))
                    {
                        // The chooser may hold a file or a folder; an empty value makes FileInfo
                        // throw ArgumentException, also reported by the catch.
                        var strictplf = btnChonFile.EditValue.toVString();
                        var IsFile = new FileInfo(strictplf).Exists;
                        var IsDir = new DirectoryInfo(strictplf).Exists;
                        var IsUploadSuccess = false;
                        if (IsFile)
                        {
                            #region IsFile

                            // A .csproj is not uploaded itself: the project is deployed into a
                            // temp folder and that folder is uploaded.
                            if (Path.GetExtension(strictplf).ToLower().EndsWith("csproj"))
                            {
                                var pathDirToUploadzip = Path.GetTempPath() + @"PELBETORServer\";
                                if (Directory.Exists(pathDirToUploadzip))
                                {
                                    try
                                    {
                                        // The whole temp tree is cleared first; a failed delete is
                                        // ignored and the numbered loop below avoids folders still
                                        // present.
                                        Directory.Delete(pathDirToUploadzip, true);
                                    }
                                    catch { }
                                }
                                #region check to delete path
                                var newPathDirToUploadzip = "";
                                // Takes the first free name from Deloy_000 to Deloy_099; if all
                                // 100 exist, Deloy_099 is reused.
                                for (int i = 0; i < 100; i++)
                                {
                                    newPathDirToUploadzip = pathDirToUploadzip + "Deloy_" + i.ToString().PadLeft(3, '0');
                                    if (!Directory.Exists(newPathDirToUploadzip))
                                    {
                                        break;
                                    }
                                }
                                pathDirToUploadzip = newPathDirToUploadzip;
                                #endregion
                                if (!Directory.Exists(pathDirToUploadzip))
                                    Directory.CreateDirectory(pathDirToUploadzip);
                                XWait.wait("Bắt đầu deloy project.....", this);

                                ClsDotnet.Deloy.deloyDLL(strictplf, pathDirToUploadzip);

                                // Each missing file reported by the check gets its own warning,
                                // but the upload still depends only on CheckDeloy.
                                var arrCheckDeloy = ClsDotnet.Deloy.lstCheckDeloy(strictplf, pathDirToUploadzip);
                                if (arrCheckDeloy != null && arrCheckDeloy.Count > 0)
                                {
                                    foreach (var item in arrCheckDeloy)
                                        XMsgBox.Warn(@"Thiếu tập tin [{0}]".toVFormat(item.ToHTMLBold()));
                                }
                                if (ClsDotnet.Deloy.CheckDeloy(strictplf, pathDirToUploadzip))
                                {
                                    XWait.wait("Đang upload thư mục....", this);
                                    // Turns each progress event into a wait message, e.g. step 3
                                    // of 10 with its name and byte sizes.
                                    objAppStore.ThrowMessage += new ThrowMessageDelegate(_args =>
                                    {
                                        var strMess = "";
                                        strMess += "Đang upload tập tin [{0}/{1}]....\n".toVFormat(_args.Step, _args.TongSo);
                                        strMess += @"==>{0}....[{1}/{2}]".toVFormat(_args.StepName, _args.StepSize.toStringByte(),
                                            _args.TongSize.toStringByte());
                                        XWait.wait(strMess, await: this);
                                    });
                                    string strDATE_UPDATE = "";
                                    // Only a re-upload of an existing entry passes its
                                    // DATE_UPDATE; a new upload passes an empty string.
                                    if (objEdit.IsNotNull() && bEditAddNew) strDATE_UPDATE = objEdit.DATE_UPDATE;
                                    // Attachments are copied into the deployed folder before it is
                                    // uploaded so they are included.
                                    copyFileDinhKemTo(pathDirToUploadzip);
                                    IsUploadSuccess =
                                        objAppStore.upLoadFolder(pathDirToUploadzip,
                                            xCboKhachHang.EditValue.toVString(),
                                            xCboModule.EditValue.toVString(),
                                            memotxtNoiDung.EditValue.toVString(),
                                            strDATE_UPDATE);
                                }
                            }
                            else
                            {
                                // Any other single file is uploaded directly, with no attachments
                                // copied.
                                XWait.wait("Đang upload tập tin....", this);
                                string strDATE_UPDATE = "";
                                if (objEdit.IsNotNull() && bEditAddNew) strDATE_UPDATE = objEdit.DATE_UPDATE;
                                IsUploadSuccess = objAppStore.upLoadFile(strictplf,
                                    xCboKhachHang.EditValue.toVString(),
                                    xCboModule.EditValue.toVString(),
                                    memotxtNoiDung.EditValue.toVString(), strDATE_UPDATE);
                            }
                            #endregion
                        }
                        else if (IsDir)
                        {
                            XWait.wait("Đang upload thư mục....", this);
                            objAppStore.ThrowMessage += new ThrowMessageDelegate(_args =>
                            {
                                var strMess = "";
                                strMess += "Đang upload tập tin [{0}/{1}]....\n".toVFormat(_args.Step, _args.TongSo);
                                strMess += @"==>{0}....[{1}/{2}]".toVFormat(_args.StepName, _args.StepSize.toStringByte(),
                                    _args.TongSize.toStringByte());
                                XWait.wait(strMess, await: this);
                            });
                            string strDATE_UPDATE = "";
                            if (objEdit.IsNotNull() && bEditAddNew) strDATE_UPDATE = objEdit.DATE_UPDATE;
                            // Attachments are copied into the chosen source folder itself before
                            // it is uploaded.
                            copyFileDinhKemTo(strictplf);
                            IsUploadSuccess = objAppStore.upLoadFolder(strictplf,
                                xCboKhachHang.EditValue.toVString(),
                                xCboModule.EditValue.toVString(),
                                memotxtNoiDung.EditValue.toVString(),strDATE_UPDATE);

                        }
                        else XMsgBox.Warn("Không tìm thấy tập tin hoặc thư mục.");
                        // Closes the wait screen before the success message; when IsUploadSuccess
                        // stays false no confirmation is shown.
                        XWait.nowait();
                        if (IsUploadSuccess)
                            XMsgBox.Info("Upload thành công.", this);
                    }
                    else
                    {
                        // Metadata-only edit: copies the picker values into objEdit and sends its
                        // XML form under the same Id, with no file upload.
                        objEdit.Module = xCboModule.EditValue.toVString();
                        objEdit.MaBVBH = xCboKhachHang.EditValue.toVString();
                        objEdit.NoiDung = memotxtNoiDung.EditValue.toVString();
                        objAppStore.upDate(objEdit.Id, objEdit.SerializeXml);
                        XMsgBox.Info("Cập nhật thành công.", this);
                    }
                }
                catch (Exception ex)
                {
                    XMsgBox.Error("Lỗi upload tập tin lên máy chủ [{0}]".toVFormat(xCboMayChu.EditValue), ex,this);
                }
                // Runs after the catch as well, so an exception never leaves the wait screen open.
                XWait.nowait();
            }
        }

        private void btnBoQua_Click(object sender, EventArgs e)
        {
            if (XMsgBox.Ques("Chắc chắn thoát?.", this))
            {
                Close();
            }
        }

        private void btnAppSettings_Click(object sender, EventArgs e)
        {
            // Opens the remembered-path menu at the cursor; its clicks arrive in
            // barManagerAppSettings_ItemClick.
            radialMenuAppSettings.ShowPopup(MousePosition);
        }

        private void barManagerAppSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The settings key is server text followed by module text; when both are empty no
                // action runs, but the popup is still hidden.
                var strSttup = "{0}{1}".toVFormat(xCboMayChu.EditValue, xCboModule.EditValue).Trim();
                if (strSttup.IsNotEmpty())
                {
                    switch (e.Item.Name)
                    {
                        case "btnAddAppSetting":
                            // Saving needs a non-empty path; otherwise the user is warned and
                            // nothing is stored.
                            var strtemp = "{0}".toVFormat(btnChonFile.EditValue);
                            if (strtemp.IsNotEmpty())
                                ClsAppSettings.UpdateV2(strSttup, "{0}".toVFormat(btnChonFile.EditValue));
                            else XMsgBox.Warn("Chưa chọn tập tin hoặc thư mục để gợi nhớ.");
                            break;
                        case "btnRemoveAppSetting":
                            ClsAppSettings.RemoveV2(strSttup);
                            break;
                        case "btnLoadAppSetting":
                            // Loads the path stored under the same server-plus-module key into the
                            // chooser.
                            btnChonFile.EditValue = ClsAppSettings.ReadV2(strSttup);
                            break;
                        case "btnLoadAppSettingServices":
                            // Fills the attachment list with fixed paths in the same
                            // newline-plus-';' form btnAdd_Click produces, so copyFileDinhKemTo
                            // can split it.
                            memoFileDinhKem.EditValue = string.Join(Environment.NewLine + ";",
                                    new[] {
                                        @"E:\PELBETOR_CODE\PELBETOR\PELBETOR.SendData\bin\Debug\PELBETOR.SendData.exe",
                                        @"E:\PELBETOR_CODE\PELBETOR\PELBETOR.SendRemoteCmd\bin\Debug\PELBETOR.SendRemoteCmd.exe"
                                    }).Trim().trimStartEnd(";");
                            break;
                        default:
                            break;
                    }
                }
                radialMenuAppSettings.HidePopup();
            }
            catch (Exception ex)
            {
                XMsgBox.Error("Lỗi thao tác", ex);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (ctrlChooseFileDinhKem.EditValue.toVString().IsNotEmpty())
            {
                // Appends with a newline and ';', e.g. an empty memo plus C:\a.dll becomes
                // newline;C:\a.dll.
                memoFileDinhKem.EditValue += Environment.NewLine + ";" + ctrlChooseFileDinhKem.EditValue.toVString();
            }
            // Trim and trimStart remove the leading newline and ';' from the first entry, leaving
            // C:\a.dll in that example.
            memoFileDinhKem.EditValue = memoFileDinhKem.EditValue.toVString().Trim().trimStart(";");
        }
    }
}
