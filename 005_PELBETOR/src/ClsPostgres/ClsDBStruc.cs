using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Npgsql;
using PELBETOR.Common;
using PELBETOR.Common.Gas;

namespace PELBETOR.ClsPostgres
{
    public class StrucTable
    {
        public string ColumnName { get; set; }
        public string DataType { get; set; }
    }

    /// <summary>
    /// Tables of old-style entities: [Category("schema")] on the class names the schema, the class
    /// name in lower case the table, and [Display(GroupName = "pg type")] each column, named as its
    /// property less a trailing "_" (a member can't share its class's name: thangkt.thangkt_ is thangkt).
    /// </summary>
    public static class ClsDBStruc
    {
        private static readonly HashSet<string> lstChecked = new HashSet<string>();

        /// <summary>Creates or extends the table once per process; with cols, only those columns.</summary>
        public static void Check(Type type, string[] cols = null)
        {
            CheckOn(CmdOver.Current, type, cols, false);
        }

        /// <summary>Checks again, e.g. after a "column does not exist" error.</summary>
        public static void ReCheck(Type type, string[] cols = null)
        {
            CheckOn(CmdOver.Current, type, cols, true);
        }

        public static void ReCheckWithConn(Type type, NpgsqlConnection conn)
        {
            CheckOn(new CmdPgSQLOver(conn.ConnectionString), type, null, true);
        }

        internal static void CheckOn(CmdPgSQLOver over, Type type, string[] cols, bool force)
        {
            try
            {
                // The table that the SQLPg builders name: "schema.table".
                string[] schemaTable = type.OfTable().Split('.');
                if (schemaTable.Length != 2) return;
                string schema = schemaTable[0], table = schemaTable[1];
                string key = over.ConnectionString + "|" + type.FullName + "|" + (cols == null ? "*" : string.Join(",", cols).ToLower());
                lock (lstChecked)
                {
                    if (!force && lstChecked.Contains(key)) return;
                }

                var lstColumn = type.GetProperties()
                    .Select(p => new { name = p.Name.ToLower().ToColumnName(), pgType = GroupNameToPgType(p) })
                    .Where(x => x.pgType != "" && (cols == null || cols.Any(c => c.ToLower() == x.name)))
                    .GroupBy(x => x.name).Select(g => g.First()).ToList();

                // A new table gets the oid column that stands for the table OIDs of older servers.
                string sql = "CREATE SCHEMA IF NOT EXISTS " + schema + "; CREATE TABLE IF NOT EXISTS " + schema + "." + table + " (oid bigserial);";
                over.ExecuteSQL(sql);
                var lstExist = over.getListColumn(schema, table).Select(x => x.ColumnName).ToList();
                sql = string.Concat(lstColumn.Where(x => !lstExist.Contains(x.name))
                    .Select(x => "ALTER TABLE " + schema + "." + table + " ADD COLUMN " + x.name + " " + x.pgType + ";"));
                if (sql != "") over.ExecuteSQL(sql);
                lock (lstChecked) lstChecked.Add(key);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), type, cols, force);
            }
        }

        /// <summary>GroupName as a column type; an empty size, as in "numeric(0,0)" or "varchar()", is dropped.</summary>
        private static string GroupNameToPgType(PropertyInfo pro)
        {
            var display = pro.GetCustomAttributes(typeof(DisplayAttribute), true).Cast<DisplayAttribute>().FirstOrDefault();
            if (display == null || string.IsNullOrWhiteSpace(display.GroupName)) return "";
            return Regex.Replace(display.GroupName.Trim(), @"\(\s*[0,\s]*\)", "");
        }

        public static List<StrucTable> GetListColumn(string schema, string table)
        {
            return CmdOver.Current.getListColumn(schema, table);
        }

        public static bool ExistColumn(string schemaTable, string column)
        {
            string[] st = schemaTable.Split('.');
            return GetListColumn(st[0], st[1]).Any(x => x.ColumnName.Equals(column, StringComparison.OrdinalIgnoreCase));
        }

        public static bool ExistsTable(string schemaTable)
        {
            string[] st = schemaTable.Split('.');
            return CmdOver.Current.existsTable(st[0], st[1]);
        }

        public static bool CheckExistsOidTable(object entity)
        {
            return CmdOver.Current.IsExistsOidTable(entity);
        }

        public static void CreateOidTable(object entity)
        {
            string[] st = entity.OfTable().Split('.');
            CmdOver.Current.CreateOidTable(st[0], st[1]);
        }
    }
}
