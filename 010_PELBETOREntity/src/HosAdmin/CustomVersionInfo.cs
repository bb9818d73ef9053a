/*
 * VersionInfo with one added settable PgExe, whose key EInstallModule compares against the active
 * record.
 */
using Newtonsoft.Json;
using Roo.Exe;
using Roo.Exe.InGdrive;

namespace PELBETOR.Entity.HosAdmin
{
    public class CustomVersionInfo : VersionInfo
    {
        public PgExe PgExe { get; set; }
    }

}
