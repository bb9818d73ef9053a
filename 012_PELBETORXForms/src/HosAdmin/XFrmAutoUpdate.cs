using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using PELBETOR.Adapter.HosAdmin;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.HosAdmin;
using PELBETOR.MainWS;

namespace PELBETOR.XForms.HosAdmin
{
    /// <summary>
    /// Kho module (public.module trên CSDL app, qua AInstallModule): danh sách module và phiên bản, cài tập tin
    /// vào kho, cập nhật thư mục chương trình trên máy này, xóa module; khởi động lại qua CommonLocal.
    /// </summary>
    public partial class XFrmAutoUpdate : DevExpress.XtraEditors.XtraForm
    {
        private List<EInstallModule> fDsModule = new List<EInstallModule>();
        private string fPathNewExe = "";

        public XFrmAutoUpdate()
        {
            InitializeComponent();
            // Both form load and the view button rebuild the list, so the grid always shows what
            // is currently in the store.
            this.Load += (s, e) => Run(LoadModule);
            btnXem.Click += (s, e) => Run(LoadModule);
            btnCaiDat.Click += (s, e) => Run(CaiDat);
            btnCapNhat.Click += (s, e) => Run(CapNhat);
            btnXoa.Click += (s, e) => Run(Xoa);
            btnKhoiDongLai.Click += (s, e) => Run(KhoiDongLai);
        }

        private EInstallModule Module => gvModule.GetFocusedRow() as EInstallModule;

        /// <summary>
        /// Every handler goes through here, so any exception is logged and shown in a message box
        /// instead of reaching WinForms.
        /// </summary>
        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                XMsgBox.Error("Lỗi xử lý.", CommonMethod.LogException(ex, new StackFrame().GetMethod()), this);
            }
        }

        private void LoadModule()
        {
            var dtVersion = new DataTable();
            // If the app database or table is missing, dtVersion stays empty and every module
            // shows version "".
            if (AInstallModule.existsDBApp() && AInstallModule.existsTable())
                dtVersion = CmdOver.App.GetDataTable("SELECT module, MAX(version) AS version FROM public.module GROUP BY module;");
            int stt = 0;
            // Stt counts 1..n in dicModule order. Module names match stored rows
            // case-insensitively.
            fDsModule = AInstallModule.dicModule.Select(x => new EInstallModule
            {
                Stt = ++stt,
                Module = x.Key,
                TenModule = x.Key,
                TenFile = x.Value,
                Version = dtVersion.Rows.Cast<DataRow>().Where(r => r["module"].toVString().EqualsIgnoreCase(x.Key)).Select(r => r["version"].toVString()).FirstOrDefault() ?? ""
            }).ToList();
            // Clearing first makes the grid rebind to the new list.
            gcModule.DataSource = null;
            gcModule.DataSource = fDsModule;
        }

        private void CaiDat()
        {
            var module = Module;
            if (module.IsNull()) return;
            var path = ClsAppRun.pathDirExeRunning.showChooseFileDialog();
            if (path.IsEmpty()) return;
            AInstallModule.checkStruc();
            if (AInstallModule.installToDB(path, module.Module, this)) lblThongBao.Text = "Đã cài {0} vào kho.".toVFormat(module.TenFile);
            // Reloads even when installToDB returned false.
            LoadModule();
        }

        /// <summary>
        /// Tải các tập tin đổi của module chương trình này từ kho vào thư mục tạm rồi chép vào thư mục chương
        /// trình; riêng tập tin exe đang chạy được thay khi khởi động lại (CommonLocal.ReplaceFile).
        /// </summary>
        private void CapNhat()
        {
            var pathExe = CommonLocal.PathExeRuning;
            var dirExe = Path.GetDirectoryName(pathExe);
            // A random 20-character subfolder gives each update its own empty temp directory.
            var dirTemp = ClsExtensionMethods.forceCombinePath(Path.GetTempPath(), new string[] { "PELBETOR.AutoUpdate", ClsExtensionMethods.RandomString(20) });
            if (!AInstallModule.loadClient(pathExe, dirTemp))
            {
                lblThongBao.Text = "Chương trình đã là phiên bản trong kho.";
                return;
            }
            var dsFile = Directory.GetFiles(dirTemp, "*", SearchOption.AllDirectories).ToList();
            foreach (var f in dsFile)
            {
                // Keeps the path relative to dirTemp. For example, dirTemp\sub\a.dll is copied to
                // dirExe\sub\a.dll.
                var target = Path.Combine(dirExe, f.Substring(dirTemp.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                // Windows locks a running exe, so the new copy stays in temp until restart. The
                // file count still includes it.
                if (string.Equals(target, pathExe, StringComparison.OrdinalIgnoreCase)) { fPathNewExe = f; continue; }
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(f, target, true);
            }
            btnKhoiDongLai.Enabled = true;
            lblThongBao.Text = "Đã cập nhật {0} tập tin. Khởi động lại để dùng phiên bản mới.".toVFormat(dsFile.Count);
        }

        private void Xoa()
        {
            var module = Module;
            if (module.IsNull() || !XMsgBox.Ques("Xóa module {0} khỏi kho?".toVFormat(module.Module.ToHTMLBold()), this)) return;
            AInstallModule.delModule(module.Module);
            LoadModule();
        }

        private void KhoiDongLai()
        {
            // fPathNewExe is set only when CapNhat found a new copy of the running exe. Otherwise
            // this is a plain restart.
            if (fPathNewExe.IsNotEmpty()) CommonLocal.ReplaceFile(fPathNewExe, true);
            else CommonLocal.RestartExe();
        }
    }
}
