using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using Roo.Exe;
using Roo.Exe.InGdrive;
using Xunit;

namespace Core.Tests
{
    /// <summary>The module-store updater (Roo.Exe) on the app database, as AInstallModule drives it.</summary>
    public class UpdaterTests
    {
        [Fact]
        public void Version_saved_and_activated_is_read_back_with_its_files()
        {
            // A fresh name per run, so parallel or repeated runs never share the file; the finally
            // block deletes it.
            string file = Path.Combine(Path.GetTempPath(), "coretest_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "nội dung tệp");
            try
            {
                var inMain = new InMain(V_KindExe.ExeEvlaVex);
                var versionInfo = new VersionInfo { datecreated = new DateTime(2024, 3, 9, 8, 0, 0), featuresContent = "Cập nhật", isActive = true, version = "1.2.3" };
                // Ticks rather than the fixed datecreated, so each run activates a key that no
                // earlier run used. ActiveKey below is passed this value as a string.
                versionInfo.datecreatedUnix = DateTime.Now.Ticks;
                versionInfo.SaveToPg(inMain.InSyncUpdater.InPgSvrApp, new List<string> { file });
                Assert.True(inMain.InSyncUpdater.SyncToPgBy(versionInfo));
                new PgActive(inMain.VKindExe).ActiveKey(inMain.InSyncUpdater.InPgSvrApp, versionInfo.datecreatedUnix.toVString());

                var saved = inMain.InSyncUpdater.InPgSvrApp.GetAllPgExesForceBy(V_KindExe.ExeEvlaVex).Single(x => x.key == versionInfo.id);
                var back = saved.CreateVersionInfo();
                Assert.Equal("1.2.3", back.version);
                Assert.Equal(Path.GetFileName(file), back.files.Single().name);
                Assert.Equal(saved.key, PgActive.LoadPgActiveBy(V_KindExe.ExeEvlaVex, inMain.InSyncUpdater.InPgSvrApp).key);

                // The bytes equal the source file only after UnzipLargeObject, which returns a
                // different large-object id from the one stored in files.
                int noid = inMain.InSyncUpdater.InPgSvrApp.UnzipLargeObject((int)back.files.Single().noid);
                Assert.Equal(File.ReadAllBytes(file), CmdOver.App.GetLargeObject(noid));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
