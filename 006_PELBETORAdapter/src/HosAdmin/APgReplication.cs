/*
 * Monitors PostgreSQL streaming replication. loadStatus reads the pg_stat_replication view on the
 * default connection. The two psdangky counts let a caller compare row totals on the master with
 * those on a named standby. Errors are logged through LogException and rethrown.
 */
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.HosAdmin.EPgReplication;
using PELBETOR.ClsPostgres;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace PELBETOR.Adapter.HosAdmin
{
    public class APgReplication
    {
        public APgReplication()
        {
        }
        public String xSQLGetStatus()
        {
            return "SELECT* from pg_stat_replication;";
        }

        public String xSQLCountPsdangky()
        {
            return "SELECT COUNT(*) FROM current.psdangky";
        }
        public List<pg_stat_replication> loadStatus()
        {
            try
            {
                return CmdPgSQL.GetDataTable(xSQLGetStatus()).ToListEntity<pg_stat_replication>();
            }
            catch (Exception ex)
            {
                throw ex.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Runs the count on the default connection and converts the returned scalar string with
        /// toDecimal.
        /// </summary>
        public Decimal CountPsdangkyAtMaster
        {
            get
            {
                try
                {
                    return CmdPgSQL.GetString(xSQLCountPsdangky()).toDecimal();
                }
                catch (Exception ex)
                {
                    throw ex.LogException(new System.Diagnostics.StackFrame().GetMethod());
                }
            }
        }

        public Decimal CountPsdangkyAtSlave(String hostname)
        {
            try
            {
                // An empty host name returns 0 without connecting.
                if (hostname.IsEmpty())
                    return 0;
                // The standby connection reuses the default port, user, password and database,
                // changing only the host. It is stored in the shared
                // CmdOver.dynamicConnectionString, which dynamicDatabase reads on the next line,
                // and it stays set after the method returns.
                CmdOver.dynamicConnectionString = ConnPgSQL.createConnectionString(hostname, ConnPgSQL.Port, ConnPgSQL.UserName, ConnPgSQL.Password, ConnPgSQL.DataBase, "");
                if (CmdOver.dynamicConnectionString.IsEmpty())
                    return 0;
                return CmdOver.dynamicDatabase.GetString(xSQLCountPsdangky()).toDecimal();
            }
            catch (Exception ex)
            {
                throw ex.LogException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
    }

}
