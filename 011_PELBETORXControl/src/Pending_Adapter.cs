// for adapter: CommonHis is 006_PELBETORAdapter/src/CommonHis.cs. Until PELBETOR.Adapter builds, XControl
// carries the two members it reads; then this file goes and PELBETOR.XControl.csproj references
// ../006_PELBETORAdapter/PELBETOR.Adapter.csproj instead.
using PELBETOR.Entity.Common;

namespace PELBETOR.Adapter
{
    public static class CommonHis
    {
        public static ELogin LoginHis { get; set; }
        public static string Mabvbh { get; set; } = "";
    }
}
