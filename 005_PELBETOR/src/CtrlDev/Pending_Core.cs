// for core: the Roo updater types, one copy in PELBETOR.dll beside Roo/Exe/Utils.cs. They join what
// 010's Pending_Core held for the entity (PgExe, PgActive, InPgSvrApp, InSyncUpdater, InMain, VersionInfo)
// with what XControl calls (InMain.GConfig, .RestGdrive, InSyncUpdater.GetContentDsVersionInfo).
// The updater's release store is a Google Drive folder per program, a server that can't be had here:
// this stand-in knows no release file and no published version.
using System;
using System.Collections.Generic;
using Roo.Exe.InGdrive;

namespace Roo.Exe
{
    /// <summary>A progress step of the updater.</summary>
    public class EventSteps : EventArgs
    {
    }

    /// <summary>A version of a program kept in the database.</summary>
    public class PgExe
    {
        public enum V_CreateBy
        {
            UpdaterGetNew
        }

        public string key { get; set; }

        public VersionInfo CreateVersionInfo()
        {
            return new VersionInfo { id = key };
        }
    }

    /// <summary>The active version of a program.</summary>
    public class PgActive
    {
        public string key { get; set; }

        public static PgActive LoadPgActiveBy(V_KindExe kind, InPgSvrApp inPgSvrApp)
        {
            return new PgActive();
        }
    }

    /// <summary>A module file of a program.</summary>
    public class PgModule
    {
    }

    /// <summary>The updater's database side.</summary>
    public class InPgSvrApp
    {
        public List<PgExe> GetAllPgExesForceBy(V_KindExe kind)
        {
            return new List<PgExe>();
        }

        public List<PgModule> GetModulesForce(V_KindExe kind)
        {
            return new List<PgModule>();
        }
    }

    /// <summary>The updater: the versions published in the release store.</summary>
    public class InSyncUpdater
    {
        public EventHandler<EventSteps> EventHandler;
        public InPgSvrApp InPgSvrApp { get; } = new InPgSvrApp();

        public List<VersionInfo> GetDsVersionInfo(bool isCorrectMabvbh)
        {
            return new List<VersionInfo>();
        }

        /// <summary>The versions with their release notes; none without the store.</summary>
        public List<VersionInfo> GetContentDsVersionInfo(bool isCorrectMabvbh)
        {
            return new List<VersionInfo>();
        }

        public bool SyncToPgBy(VersionInfo versionInfo, PgExe.V_CreateBy createBy)
        {
            return false;
        }
    }

    /// <summary>The updater of one kind of program.</summary>
    public class InMain
    {
        public InMain(V_KindExe kind)
        {
            VKindExe = kind;
        }

        public V_KindExe VKindExe { get; }
        public InSyncUpdater InSyncUpdater { get; } = new InSyncUpdater();
        public GConfig GConfig { get; } = new GConfig();
        public RestGdrive RestGdrive { get; } = new RestGdrive();
    }

    public class GConfig
    {
        public RooExplorer RooExplorer { get; } = new RooExplorer();
    }

    public class RooExplorer
    {
        /// <summary>The program's release-notes file in the store; no id without the store.</summary>
        public FileInfoDrive F_ReleaseFileInfo { get; } = new FileInfoDrive();
    }

    public class FileInfoDrive
    {
        public string Id { get; set; } = "";
    }

    public class RestGdrive
    {
        /// <summary>The store's answer on the modified times of the given files; empty without the store.</summary>
        public string GetModifiedTimeFilesAsResponseContent(string idFiles)
        {
            return "";
        }
    }
}

namespace Roo.Exe.InGdrive
{
    /// <summary>One released version of a program.</summary>
    public class VersionInfo
    {
        public string id { get; set; }
        public string version { get; set; }
        public string featuresContent { get; set; }
        public DateTime? datecreated { get; set; }
    }
}
