using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.SQLPg;

namespace PELBETOR.ClsPostgres
{
    /// <summary>
    /// The older SQL texts: from an entity through the SQLPg builders, or from a table name and
    /// column → value dictionaries. Each statement ends with ';'.
    /// </summary>
    public static class CmdSQL
    {
        /// <summary>
        /// These are compared after Trim and ToUpper, so " now() " matches too. The value is then
        /// written as given, unquoted, with its spaces kept.
        /// </summary>
        private static readonly string[] lstSQLKeyword = { "LOCALTIMESTAMP", "CURRENT_TIMESTAMP", "CURRENT_DATE", "NOW()" };

        /// <summary>
        /// Turns one value into SQL text. Null and DBNull become NULL. The keywords above and
        /// "[{…}]" pass through unquoted. Anything else goes to the SQLPg literal builder in
        /// v_Datetime.isTimestamp mode.
        /// </summary>
        private static string ValueSQL(object value)
        {
            if (value == null || value == DBNull.Value) return "NULL";
            if (value is string && lstSQLKeyword.Contains(((string)value).Trim().ToUpper())) return (string)value;
            // "[{expression}]" stands for the SQL expression itself, e.g. "[{COALESCE(daguibhxh,0)+1}]".
            if (value is string s && s.StartsWith("[{") && s.EndsWith("}]")) return s.Substring(2, s.Length - 4);
            // The builder's padding is trimmed so the joined lists read "a,b" without spaces.
            return GenerateCommon.CreateSQLInsert(v_Datetime.isTimestamp, value.GetType(), value).Trim();
        }

        private static string WhereSQL(Dictionary<string, object> where)
        {
            // A null or empty filter adds no WHERE, so the statement covers every row of the
            // table.
            if (where == null || where.Count == 0) return "";
            // A null value has to become IS NULL, because "col = NULL" never matches in SQL.
            return " WHERE " + string.Join(" AND ", where.Select(x => x.Value == null || x.Value == DBNull.Value ? x.Key + " IS NULL" : x.Key + " = " + ValueSQL(x.Value)));
        }

        public static string getCMDInsert(object entity)
        {
            return entity.CreateSQLInsertAllFields();
        }

        public static string getCMDInsert(string table, Dictionary<string, object> values)
        {
            // Keys and Values of one dictionary enumerate in the same order, so column i always
            // pairs with value i.
            return " INSERT INTO " + table + "(" + string.Join(",", values.Keys) + ") VALUES (" + string.Join(",", values.Values.Select(ValueSQL)) + ");";
        }

        public static void ExcuteCMDInsert(object entity)
        {
            CmdPgSQL.ExecuteSQL(getCMDInsert(entity));
        }

        public static string getCMDUpdate(string table, Dictionary<string, object> values, Dictionary<string, object> where)
        {
            return " UPDATE " + table + " SET " + string.Join(",", values.Select(x => x.Key + " = " + ValueSQL(x.Value))) + WhereSQL(where) + ";";
        }

        public static string getCMDDelete(string table, Dictionary<string, object> where)
        {
            return " DELETE FROM " + table + WhereSQL(where) + ";";
        }

        public static string getCMDDelete(object entity, Dictionary<string, object> where)
        {
            return getCMDDelete(entity.OfTable(), where);
        }

        /// <summary>{ column: value } of one property of the entity, a filter for getCMDDelete.</summary>
        public static Dictionary<string, object> OfColAndValue(this object entity, Expression<Func<object>> expression)
        {
            // Lower-cased like the column names from ListPropertyHaveGroupName.
            return new Dictionary<string, object> { { O.MemberName(expression).ToLower(), O.MemberValue(expression) } };
        }

        public static string getCMDDeleteAllRecord(object entity)
        {
            return " DELETE FROM " + entity.OfTable() + ";";
        }

        public static string getCMDSELECT(object entity)
        {
            return getCMDSELECTALLProperty(entity);
        }

        /// <summary>SELECT of every column of the entity, with an optional column = value filter.</summary>
        public static string getCMDSELECTALLProperty(this object entity, Dictionary<string, object> where = null)
        {
            try
            {
                // The builder's own ';' is cut off so the filter can go before the single closing
                // ';'.
                return entity.CreateSQLSelectAllFields(false, false).Trim().TrimEnd(';') + WhereSQL(where) + ";";
            }
            catch (Exception ex)
            {
                // Logs the entity and the filter, then rethrows what LogException returns.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entity, where);
            }
        }
    }
}
