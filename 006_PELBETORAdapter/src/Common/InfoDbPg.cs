using System;

namespace PELBETOR.Adapter.Common
{
    /// <summary>
    /// The snapshot of the database and hospital that HisObj.CheckInfoDbPg writes to CommonVar.PathInfoDbPg.
    /// </summary>
    public class InfoDbPg
    {
        public DateTime LastUpdate { get; set; }
        public string VersionPg { get; set; }
        public string Mabvbh { get; set; }
        public string Tenbv { get; set; }
    }
}
