using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;
using PELBETOR.Common;
using PELBETOR.Common.Gas;

namespace PELBETOR.ClsPostgres
{
    /// <summary>
    /// One database of the server: reads, writes, transactions, structure checks and large
    /// objects. Each call opens a pooled connection of its own; a transaction keeps its connection.
    /// </summary>
    public class CmdPgSQLOver
    {
        public string ConnectionString { get; private set; }

        /// <summary>
        /// Runs once, before the first instance or static member is used.
        /// </summary>
        static CmdPgSQLOver()
        {
            PgLsnHandler.Register();
        }

        /// <summary>
        /// The string is not checked here; a bad one fails on the first connection.
        /// </summary>
        public CmdPgSQLOver(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// Each read gives a new, unopened connection, which the caller owns.
        /// </summary>
        public NpgsqlConnection conn => new NpgsqlConnection(ConnectionString);

        public string DataBaseName => new NpgsqlConnectionStringBuilder(ConnectionString).Database;

        #region execute
        internal static NpgsqlCommand NewCommand(string sql, NpgsqlConnection connection, NpgsqlTransaction tran, Hashtable prms)
        {
            var cmd = new NpgsqlCommand(sql, connection, tran);
            if (prms != null)
                foreach (DictionaryEntry p in prms) cmd.Parameters.AddWithValue(p.Key.ToString(), p.Value ?? DBNull.Value);
            return cmd;
        }

        /// <summary>The first result set that has columns (a SELECT or a RETURNING), else an empty table.</summary>
        internal static DataTable ReadTable(NpgsqlCommand cmd)
        {
            var dt = new DataTable();
            using (var reader = cmd.ExecuteReader())
            {
                do
                {
                    // A result set without columns, such as one from an UPDATE, is skipped.
                    // continue goes to NextResult, and the first set with columns fills the table
                    // and ends the loop; later sets are never read.
                    if (reader.FieldCount == 0) continue;
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        while (dt.Columns.Cast<DataColumn>().Any(c => c.ColumnName == name)) name += "1";
                        dt.Columns.Add(name, reader.GetFieldType(i));
                    }
                    var values = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        // Rows.Add copies the values, so one buffer serves every row.
                        dt.Rows.Add(values);
                    }
                    break;
                } while (reader.NextResult());
            }
            return dt;
        }

        private T Run<T>(Func<NpgsqlConnection, T> job)
        {
            // The connection is disposed even when the job throws, so the job must finish reading
            // before it returns.
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                return job(connection);
            }
        }

        public DataTable GetDataTable(string sql, Hashtable prms = null)
        {
            try
            {
                return Run(c => ReadTable(NewCommand(sql, c, null, prms)));
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), sql, prms);
            }
        }

        /// <summary>The first column of the first row as text; "" when there is no row or the value is NULL.</summary>
        public string GetString(string sql, Hashtable prms = null)
        {
            var dt = GetDataTable(sql, prms);
            // A NULL value is DBNull, whose ToString() is "".
            return dt.Rows.Count > 0 && dt.Columns.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        public DataRow getFirstRow(string sql)
        {
            var dt = GetDataTable(sql);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>The first column of the first row; null when there is no row.</summary>
        public object ExecuteScalarSQL(string sql)
        {
            var dt = GetDataTable(sql);
            // A NULL value returns DBNull.Value, not null.
            return dt.Rows.Count > 0 && dt.Columns.Count > 0 ? dt.Rows[0][0] : null;
        }

        public object GetOneValue(string sql)
        {
            return ExecuteScalarSQL(sql);
        }

        /// <summary>Runs one or several ';'-separated statements; prms maps "@name" to its value.</summary>
        public void ExecuteSQL(string sqlUpdate, Hashtable prms = null)
        {
            ExecuteSQLReturn(sqlUpdate, prms);
        }

        /// <summary>The number of rows the statements affected.</summary>
        public int ExecuteSQLReturn(string sql, Hashtable prms = null)
        {
            try
            {
                return Run(c => NewCommand(sql, c, null, prms).ExecuteNonQuery());
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), sql, prms);
            }
        }

        /// <summary>Runs a DML statement and returns its rows: " RETURNING *" is added when the text has no RETURNING.</summary>
        public DataTable ExecuteReturnDataTable(string sql)
        {
            return GetDataTable(AutoReturning(sql));
        }

        public DataTable ExecuteReturnDataTable(string sql, NpgsqlTransaction tran)
        {
            try
            {
                // Runs on the transaction's own connection, so the rows are seen inside the
                // transaction before commit. tran must still be open.
                return ReadTable(NewCommand(AutoReturning(sql), tran.Connection, tran, null));
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), sql);
            }
        }

        public DataTable ExecuteReturnDataTableNoAutoReturing(string sql)
        {
            return GetDataTable(sql);
        }

        private static string AutoReturning(string sql)
        {
            // The word matches anywhere in the text, including inside a string literal, and then
            // nothing is added.
            if (Regex.IsMatch(sql ?? "", @"\bRETURNING\b", RegexOptions.IgnoreCase)) return sql;
            // "UPDATE t SET a=1;  " becomes "UPDATE t SET a=1 RETURNING *;". With several
            // statements only the last one gets RETURNING.
            return (sql ?? "").TrimEnd().TrimEnd(';') + " RETURNING *;";
        }

        /// <summary>
        /// Each transaction is kept with its connection so the connection can be closed later.
        /// Finished ones are cleared only on the next BeginTransaction.
        /// </summary>
        private readonly List<KeyValuePair<NpgsqlConnection, NpgsqlTransaction>> lstTran = new List<KeyValuePair<NpgsqlConnection, NpgsqlTransaction>>();

        /// <summary>A transaction on a connection of its own, which the caller commits or rolls back.</summary>
        public NpgsqlTransaction BeginTransaction()
        {
            try
            {
                lock (lstTran)
                {
                    // A committed or rolled-back transaction has no connection any more: its own goes back to the pool.
                    foreach (var done in lstTran.Where(x => x.Value.Connection == null).ToList())
                    {
                        done.Key.Close();
                        lstTran.Remove(done);
                    }
                    var connection = new NpgsqlConnection(ConnectionString);
                    connection.Open();
                    var tran = connection.BeginTransaction();
                    lstTran.Add(new KeyValuePair<NpgsqlConnection, NpgsqlTransaction>(connection, tran));
                    return tran;
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        public int ExecuteSQLOnTrans(string sql, NpgsqlTransaction tran)
        {
            try
            {
                // tran must not be committed or rolled back yet, since it supplies the connection.
                return NewCommand(sql, tran.Connection, tran, null).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), sql);
            }
        }
        #endregion

        #region server
        /// <summary>The server's current local time.</summary>
        public DateTime DATESYS => Convert.ToDateTime(ExecuteScalarSQL("SELECT LOCALTIMESTAMP;"));

        public string DbName => GetString("SELECT current_database();");

        public long DbOid => Convert.ToInt64(ExecuteScalarSQL("SELECT oid::bigint FROM pg_database WHERE datname = current_database();"));

        private CmdPgSQLOver Maintenance
        {
            get
            {
                // Same server and login, but the "postgres" database. This works before the target
                // database exists, and CREATE DATABASE cannot run on the database it creates.
                var builder = new NpgsqlConnectionStringBuilder(ConnectionString) { Database = "postgres" };
                return new CmdPgSQLOver(builder.ConnectionString);
            }
        }

        public bool existDatabase
        {
            get
            {
                return Maintenance.GetDataTable("SELECT 1 FROM pg_database WHERE datname = @datname;", new Hashtable { { "@datname", DataBaseName } }).Rows.Count > 0;
            }
        }

        /// <summary>Creates this database on the server when it is not there yet.</summary>
        public void createForceDatabase()
        {
            if (existDatabase) return;
            // The name cannot be a parameter here, so it is quoted as an identifier with inner
            // quotes doubled: my"db becomes "my""db".
            Maintenance.ExecuteSQL("CREATE DATABASE \"" + DataBaseName.Replace("\"", "\"\"") + "\";");
        }

        public bool existsSchema(string schema)
        {
            return GetDataTable("SELECT 1 FROM pg_namespace WHERE nspname = @schema;", new Hashtable { { "@schema", schema } }).Rows.Count > 0;
        }

        public bool existsTable(string schema, string table)
        {
            return GetDataTable("SELECT 1 FROM information_schema.tables WHERE table_schema = @schema AND table_name = @table;",
                new Hashtable { { "@schema", schema }, { "@table", table } }).Rows.Count > 0;
        }

        public bool IsExistColumnInCurrent(string table, string column)
        {
            // The match is exact and case-sensitive, unlike ClsDBStruc.ExistColumn.
            return getListColumn("current", table).Any(x => x.ColumnName == column);
        }

        public List<StrucTable> getListColumn(string schema, string table)
        {
            // Ordered by position, so the list follows the table's column order.
            var dt = GetDataTable("SELECT column_name, data_type FROM information_schema.columns WHERE table_schema = @schema AND table_name = @table ORDER BY ordinal_position;",
                new Hashtable { { "@schema", schema }, { "@table", table } });
            return dt.Rows.Cast<DataRow>().Select(r => new StrucTable { ColumnName = r[0].ToString(), DataType = r[1].ToString() }).ToList();
        }

        /// <summary>Key = column of the primary key, Value = the constraint's name.</summary>
        public List<KeyValuePair<string, string>> GetDsColumnNameInPrimaryKey(string schema, string table)
        {
            string sql = " SELECT kcu.column_name, tc.constraint_name FROM information_schema.table_constraints tc " +
                         " JOIN information_schema.key_column_usage kcu ON kcu.constraint_schema = tc.constraint_schema AND kcu.constraint_name = tc.constraint_name " +
                         " WHERE tc.constraint_type = 'PRIMARY KEY' AND tc.table_schema = @schema AND tc.table_name = @table ORDER BY kcu.ordinal_position;";
            var dt = GetDataTable(sql, new Hashtable { { "@schema", schema }, { "@table", table } });
            return dt.Rows.Cast<DataRow>().Select(r => new KeyValuePair<string, string>(r[0].ToString(), r[1].ToString())).ToList();
        }
        #endregion

        #region oid
        // PostgreSQL 12 and later have no table OIDs: a table's oid is an ordinary serial column.
        public void CreateOidTable(string schema, string table)
        {
            if (IsExistsOidTable(schema, table)) return;
            // IF NOT EXISTS also covers a column added by someone else after the check. A
            // bigserial column fills existing rows from its sequence.
            ExecuteSQL("ALTER TABLE " + schema + "." + table + " ADD COLUMN IF NOT EXISTS oid bigserial;");
        }

        public bool IsExistsOidTable(string schema, string table)
        {
            // Matches only the exact lower-case name "oid".
            return getListColumn(schema, table).Any(x => x.ColumnName == "oid");
        }

        public bool IsExistsOidTable(object entity)
        {
            string[] schemaTable = entity.OfTable().Split('.');
            return IsExistsOidTable(schemaTable[0], schemaTable[1]);
        }
        #endregion

        #region structure from entities
        /// <summary>Creates or extends the entity's table ([Category] + [Display(GroupName)]) in this database, once per process.</summary>
        public void check(Type type)
        {
            ClsDBStruc.CheckOn(this, type, null, false);
        }

        public void reCheckWithConn(Type type)
        {
            ClsDBStruc.CheckOn(this, type, null, true);
        }
        #endregion

        #region large objects
        public Int32 SaveLargeObject(byte[] data)
        {
            // 0 lets the server choose the object's oid. Outside a transaction the object is kept
            // as soon as this returns.
            return Convert.ToInt32(GetDataTable("SELECT lo_from_bytea(0, @data)::int;", new Hashtable { { "@data", data } }).Rows[0][0]);
        }

        public byte[] GetLargeObject(int noid)
        {
            // The whole object comes back as one byte array. An unknown noid makes the server
            // raise an error.
            return (byte[])GetDataTable("SELECT lo_get(@noid::oid);", new Hashtable { { "@noid", noid } }).Rows[0][0];
        }

        public void DeleteLargeObject(int noid)
        {
            // Removes only the object; rows that still hold noid are not changed.
            ExecuteSQL("SELECT lo_unlink(@noid::oid);", new Hashtable { { "@noid", noid } });
        }
        #endregion
    }
}
