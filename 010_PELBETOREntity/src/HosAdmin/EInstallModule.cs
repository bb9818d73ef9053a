/*
 * Backs one module row for display and drives the loading and saving of its versions. TenFile sets
 * the kind through GetKindExe. That kind picks the labels in Kind and KindButton and is passed to
 * the lazily created InMain. LoadPgExes must run first: it fills the stored executables, the
 * active record and DsFiles, which DsVersionInfosInPg, IsActiveVersionInfo and the filtering in
 * LoadDsVersionInGdrive read. LoadDsVersionInGdrive then lists the updater's versions that are not
 * yet stored, and SaveVersionInfoToPg passes a chosen one to the updater while forwarding its
 * events to EventHandler.
 */
using Newtonsoft.Json;
using PELBETOR.Common;
using Roo.Exe;
using Roo.Exe.InGdrive;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELBETOR.Entity.HosAdmin
{
    public class EInstallModule
    {
        public EInstallModule()
        {
        }


        /// <summary>
        /// Read by SaveVersionInfoToPg; when it is null at that moment, no forwarding handler is
        /// attached.
        /// </summary>
        public EventHandler<EventSteps> EventHandler;
        /// <summary>
        /// Cache behind the InMain property; stays null until InMain is first read.
        /// </summary>
        Roo.Exe.InMain inMain = null;

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "STT", Description = "Số thứ tự")]
        public decimal Stt { get; set; }


        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false, Name = "Phân hệ", Description = "Tên phân hệ")]
        public string Module { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Phân hệ", Description = "Tên phân hệ")]
        public string TenModule { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Tập tin thực thi", Description = "Tập tin thực thi")]
        public string TenFile { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Phiên bản", Description = "Phiên bản")]
        public string Version { get; set; }

        /// <summary>
        /// Recomputed on each read: one fixed label when GetKindExe gives V_KindExe.UnKnown and the
        /// other for any other kind, so it follows later changes to TenFile.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Phiên bản", Description = "Phiên bản")]
        public string Kind
        {
            get
            {
                if (GetKindExe() == V_KindExe.UnKnown)
                {
                    return "MODULE CHƯA HỖ TRỢ NHIỀU PHIÊN BẢN";
                }

                return "MODULE HỖ TRỢ LƯU TRỮ NHIỀU PHIÊN BẢN";
            }
        }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "", Description = "ID tập tin phiên bản mới")]
        public string IdRelease { get; set; }

        /// <summary>
        /// Empty for V_KindExe.UnKnown, otherwise the literal "KindButton", so a bound column is
        /// blank exactly for that kind.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "", Description = "ID tập tin phiên bản mới")]
        public string KindButton
        {
            get
            {
                if (GetKindExe() == V_KindExe.UnKnown)
                {
                    return "";
                }

                return "KindButton";
            }
        }

        /// <summary>
        /// Null until LoadPgExes runs; DsVersionInfosInPg returns an empty list unless
        /// IsNotNullAndAny accepts it.
        /// </summary>
        List<PgExe> PgExes { get; set; }
        /// <summary>
        /// Rebuilt on every read: each PgExe makes a VersionInfo, which is serialized to JSON with
        /// Newtonsoft and read back as a new CustomVersionInfo, with the PgExe passed under the
        /// name "PgExe", the property CustomVersionInfo adds. Callers get fresh objects each time,
        /// so edits to them are not kept.
        /// </summary>
        public List<CustomVersionInfo> DsVersionInfosInPg
        {
            get
            {
                if (Lamdba.IsNotNullAndAny(PgExes))
                {
                    return PgExes.Select(x => x.CreateVersionInfo().ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<CustomVersionInfo>("PgExe", x)).ToList();
                }

                return new List<CustomVersionInfo>();
            }
        }
        PgActive PgActive { get; set; }
        public List<VersionInfo> DsVersionInfosInGdrive { get; set; }
        public List<PgModule> DsFiles { get; set; }

        /// <summary>
        /// The first two queries use the current GetKindExe(); DsFiles uses InMain.VKindExe from
        /// the cached InMain instead.
        /// </summary>
        public void LoadPgExes()
        {
            PgExes = InMain.InSyncUpdater.InPgSvrApp.GetAllPgExesForceBy(GetKindExe());
            PgActive = PgActive.LoadPgActiveBy(GetKindExe(), InMain.InSyncUpdater.InPgSvrApp);
            DsFiles = InMain.InSyncUpdater.InPgSvrApp.GetModulesForce(InMain.VKindExe);
        }
        /// <summary>
        /// Keeps only versions whose id matches no entry in DsVersionInfosInPg, so LoadPgExes must
        /// run first or nothing is removed. Example: updater ids a, b, c with b stored leave a and
        /// c.
        /// </summary>
        public void LoadDsVersionInGdrive(bool isCorrectMabvbh)
        {
            try
            {
                List<VersionInfo> dsVerOnGdrive = InMain.InSyncUpdater.GetDsVersionInfo(isCorrectMabvbh);

                if (Lamdba.IsNotNullAndAny(dsVerOnGdrive))
                {
                    //no exe pg
                    var dsVerOnPg = DsVersionInfosInPg;
                    if (Lamdba.IsNotNullAndAny(dsVerOnPg))
                    {
                        dsVerOnGdrive = dsVerOnGdrive.Where(x => !dsVerOnPg.Where(y => y.id == x.id).Any()).ToList();
                    }

                }

                // Assigned last, so an exception, swallowed by the empty catch, leaves the
                // previous list in place; an empty or null result from the updater is stored as it
                // is.
                DsVersionInfosInGdrive = dsVerOnGdrive;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Dereferences both customVersionInfo.PgExe and PgActive, so PgActive must already be set
        /// by LoadPgExes.
        /// </summary>
        public bool IsActiveVersionInfo(CustomVersionInfo customVersionInfo)
        {
            return customVersionInfo.PgExe.key == PgActive.key;
        }

        public V_KindExe GetKindExe()
        {
            return Utils.GetV_KindExeBy(this.TenFile);
        }

        /// <summary>
        /// Built on first read with the kind TenFile gives at that moment and then reused, so later
        /// changes to TenFile do not reach it.
        /// </summary>
        public InMain InMain
        {
            get
            {
                if (inMain.IsNull())
                {
                    inMain = new InMain(GetKindExe());
                }
                return inMain;
            }
        }


        /// <summary>
        /// Each call with EventHandler set adds one more forwarding lambda to the cached updater,
        /// and none is removed, so after two calls each event reaches EventHandler twice. The bool
        /// from SyncToPgBy, called with V_CreateBy.UpdaterGetNew, is returned unchanged.
        /// </summary>
        public bool SaveVersionInfoToPg(VersionInfo versionInfo)
        {
            if (this.EventHandler != null)
            {
                InMain.InSyncUpdater.EventHandler += (sender, e) => { this.EventHandler(sender, e); };
            }
            return InMain.InSyncUpdater.SyncToPgBy(versionInfo, PgExe.V_CreateBy.UpdaterGetNew);
        }
    }

}
