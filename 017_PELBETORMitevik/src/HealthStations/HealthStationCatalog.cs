/*
 * Keeps a cached list of health-station rows read from f0danhmuc.dmtramyte and answers lookups by
 * station code from it. Every member is static, so one list is shared by all callers. It is loaded
 * lazily through GetDmtramytes on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Mitevik.Global;
using System.Data;
using PELBETOR.Mitevik.F0.Entities;

namespace PELBETOR.Mitevik.HealthStations
{
    public static class HealthStationCatalog
    {


        #region dmtramyte

        static List<dmtramyte> fDmtramytes;
        public static List<dmtramyte> GetDmtramytes()
        {
            try
            {
                DataTable dt = CmdPgSQL.GetDataTable("SELECT * FROM f0danhmuc.dmtramyte");
                if (dt.IsRowCountGreater0())
                {
                    return dt.ToListByNewtonJson<dmtramyte>();
                }
                return new List<dmtramyte>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Refetches while IsNullOrNotAny holds for the cache, so an empty table is read again on
        /// each access.
        /// </summary>
        public static List<dmtramyte> Dmtramytes { get { if (fDmtramytes.IsNullOrNotAny()) fDmtramytes = GetDmtramytes(); return fDmtramytes; } }

        public static string GetTentramyte(string matramyte)
        {
            return (Dmtramytes.IsNotNullAndAny()) ? Dmtramytes.Where(x => x.matramyte == matramyte).FirstOrNew().tentramyte : "";
        }

        public static dmtramyte GetDmtramyteBy(string matramyte)
        {
            // Returns null when the catalogue fails IsNotNullAndAny, whereas GetTentramyte returns
            // an empty string in that case.
            return (Dmtramytes.IsNotNullAndAny()) ? Dmtramytes.Where(x => x.matramyte == matramyte).FirstOrNew() : null;
        }

        #endregion

    }
}
