using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PELBETOR.Adapter.HosAdmin;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.HosAdmin;
using PELBETOR.MainWS;
using PELBETOR.XForms.HosAdmin;
using Xunit;

namespace XForms.Tests
{
    /// <summary>The launcher's module form over the module store (public.module on the app database).</summary>
    public class AutoUpdateTests
    {
        [Fact]
        public void The_store_is_listed_and_updating_brings_a_changed_file_into_this_programs_folder()
        {
            // The store's table from its own check; one module file as installToDB leaves it (its archives need Windows' Shell32), in a version the build (0.0.0.0) lacks.
            AInstallModule.checkStruc();
            var app = CmdOver.App;
            app.ExecuteSQL("DELETE FROM public.module WHERE module='PELBETOR_AutoUpdate';");
            int noid = app.SaveLargeObject(Encoding.UTF8.GetBytes("phiên bản mới"));
            app.ExecuteSQL("INSERT INTO public.module(module,name,folder,version,version_file,noid,run) VALUES ('PELBETOR_AutoUpdate','PELBETOR.StoreTest.txt','','9.9.9.9',''," + noid + ",'PELBETOR.AutoUpdate.exe');");
            var target = Path.Combine(Path.GetDirectoryName(CommonLocal.PathExeRuning), "PELBETOR.StoreTest.txt");
            File.WriteAllText(target, "phiên bản cũ");

            using (var frm = new XFrmAutoUpdate())
            {
                frm.Show();
                Application.DoEvents();
                var ds = (List<EInstallModule>)((DevExpress.XtraGrid.GridControl)typeof(XFrmAutoUpdate).GetField("gcModule", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).DataSource;
                Assert.Equal("9.9.9.9", ds.Single(x => x.TenFile == "PELBETOR.AutoUpdate.exe").Version);

                ((Button)typeof(XFrmAutoUpdate).GetField("btnCapNhat", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).PerformClick();
                Assert.Equal("phiên bản mới", File.ReadAllText(target));
                Assert.True(((Button)typeof(XFrmAutoUpdate).GetField("btnKhoiDongLai", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).Enabled);
            }
        }
    }
}
