using System;
using System.Data;
using System.Diagnostics;
using Npgsql;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;

namespace LibraryApp
{
    /// <summary>Commands on a connection or a transaction that the caller holds; the connection stays open.</summary>
    public static class NpgsqlHelper
    {
        internal static void EnsureOpen(NpgsqlConnection conn)
        {
            // A broken connection must be closed before Open can be called again. An open one is
            // left as it is.
            if (conn.State == ConnectionState.Broken) conn.Close();
            if (conn.State == ConnectionState.Closed) conn.Open();
        }

        /// <summary>
        /// Callers may pass a closed connection; it is opened here and never closed afterwards.
        /// </summary>
        private static NpgsqlCommand NewCommand(NpgsqlConnection conn, NpgsqlTransaction trans, CommandType commandType, string sql, NpgsqlParameter[] prms)
        {
            EnsureOpen(conn);
            // A null trans runs the command outside any transaction.
            var cmd = new NpgsqlCommand(sql, conn, trans) { CommandType = commandType };
            if (prms != null) cmd.Parameters.AddRange(prms);
            return cmd;
        }

        public static DataTable ExecuteDataTable(NpgsqlConnection conn, CommandType commandType, string sql, params NpgsqlParameter[] prms)
        {
            try
            {
                // Only the SQL text is logged, not the parameter values.
                return CmdPgSQLOver.ReadTable(NewCommand(conn, null, commandType, sql, prms));
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), sql);
            }
        }

        public static DataTable ExecuteDataTable(NpgsqlTransaction trans, CommandType commandType, string sql, params NpgsqlParameter[] prms)
        {
            try
            {
                // The transaction's own connection is used, so the command joins it. Commit and
                // rollback stay with the caller.
                return CmdPgSQLOver.ReadTable(NewCommand(trans.Connection, trans, commandType, sql, prms));
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), sql);
            }
        }

        public static int ExecuteNonQuery(NpgsqlConnection conn, CommandType commandType, string sql, params NpgsqlParameter[] prms)
        {
            try
            {
                // This returns the number of rows affected.
                return NewCommand(conn, null, commandType, sql, prms).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), sql);
            }
        }

        public static int ExecuteNonQuery(NpgsqlTransaction trans, CommandType commandType, string sql, params NpgsqlParameter[] prms)
        {
            try
            {
                return NewCommand(trans.Connection, trans, commandType, sql, prms).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), sql);
            }
        }
    }
}
