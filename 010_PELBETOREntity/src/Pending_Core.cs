// for core: members the entity calls in namespaces that 005_PELBETOR (PELBETOR.dll) owns and does
// not hold yet. The lead moves each one into 005 and deletes it here.
using System;
using System.Collections.Generic;
using System.Reflection;
using PELBETOR.Common;
using Roo.Exe.InGdrive;

namespace LibraryApp
{
    /// <summary>for core: the server's clock.</summary>
    public static class ClsOtherMethods
    {
        public static DateTime GetDateTimeSystem()
        {
            return DateTime.Now;
        }
    }
}

namespace Roo.Exe.InGdrive
{
    /// <summary>
    /// for core: one released version of a program.
    /// </summary>
    public class VersionInfo
    {
        public string id { get; set; }
    }
}

namespace Roo.Exe
{
    /// <summary>for core: a progress step of the updater.</summary>
    public class EventSteps : EventArgs
    {
    }

    /// <summary>for core: a version of a program kept in the database.</summary>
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

    /// <summary>for core: the active version of a program.</summary>
    public class PgActive
    {
        public string key { get; set; }

        public static PgActive LoadPgActiveBy(V_KindExe kind, InPgSvrApp inPgSvrApp)
        {
            return new PgActive();
        }
    }

    /// <summary>for core: a module file of a program.</summary>
    public class PgModule
    {
    }

    /// <summary>for core: the updater's database side.</summary>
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

    /// <summary>for core: the updater.</summary>
    public class InSyncUpdater
    {
        public EventHandler<EventSteps> EventHandler;
        public InPgSvrApp InPgSvrApp { get; } = new InPgSvrApp();

        public List<VersionInfo> GetDsVersionInfo(bool isCorrectMabvbh)
        {
            return new List<VersionInfo>();
        }

        public bool SyncToPgBy(VersionInfo versionInfo, PgExe.V_CreateBy createBy)
        {
            return false;
        }
    }

    /// <summary>for core: the updater of one kind of program.</summary>
    public class InMain
    {
        public InMain(V_KindExe kind)
        {
            VKindExe = kind;
        }

        public V_KindExe VKindExe { get; }
        public InSyncUpdater InSyncUpdater { get; } = new InSyncUpdater();
    }
}
