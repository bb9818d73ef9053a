/*
 * Finds duplicate rows in any user table. GetAllSchemaTable lists candidate tables, and
 * GetAllColumnWithCoalesce turns a table's columns into expressions where nulls compare equal.
 * LoadData numbers the rows within each group of identical values and keeps only the extra copies.
 * Tables with thangkt and namkt columns are first narrowed to the login's report period.
 */
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Common;
using PELBETOR.ClsPostgres;
using System;
using System.Data;
using System.Diagnostics;
using System.Reflection;

namespace PELBETOR.Adapter.HosAdmin
{
    public class ARecordDuplicate
    {
        public ELogin login = null;
        public ARecordDuplicate(ELogin login)
        {
            this.login = login;
        }
        public DataTable GetAllSchemaTable()
        {
            try
            {
                String sql = "";
                // Names come back as schema.table, one per table that has columns, excluding
                // pg_catalog and information_schema, sorted by name.
                sql += " SELECT DISTINCT columns.table_schema||'.'||columns.table_name AS schematable ";
                sql += " FROM information_schema.columns AS columns  ";
                sql += " WHERE columns.table_schema NOT IN ('pg_catalog','information_schema')";
                sql += " ORDER BY schematable ";
                return CmdPgSQL.GetDataTable(sql);
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        public String GetAllColumnWithCoalesce(String schematable)
        {
            try
            {
                String sql = "";
                sql += " SELECT ";
                sql += "     string_agg( ";
                // Each column is wrapped in COALESCE with a default chosen by its type, so nulls
                // group together. For columns ma text and sl integer the result is
                // COALESCE(ma,''),COALESCE(sl,99999999). A null and a stored 99999999 therefore
                // land in the same group. Columns of other types appear bare.
                sql += "         CASE WHEN data_type IN ('text', 'character varying') THEN 'COALESCE('||column_name||','''')' ";
                sql += "              WHEN data_type IN('numeric', 'integer', 'bigint') THEN 'COALESCE('||column_name||',99999999)' ";
                sql += "              WHEN data_type IN('boolean') THEN 'COALESCE('||column_name||',false)' ";
                sql += "              WHEN data_type IN('date') THEN 'COALESCE('||column_name||',''1900-01-01'')' ";
                sql += "              WHEN data_type IN('timestamp without time zone', 'timestamp with time zone') THEN 'COALESCE('||column_name||',''1900-01-01 01:01:01'')' ";
                sql += "              ELSE column_name ";
                sql += "         END, ',') AS allcolumn ";
                sql += " FROM information_schema.columns ";
                // schematable has to be in the unquoted schema.table form that GetAllSchemaTable
                // returns, or no columns match.
                sql += " WHERE   table_schema||'.'||table_name={0} ".toVFormat(schematable.toPgVAR());
                sql += "     AND columns.table_schema NOT IN('pg_catalog', 'information_schema') ";
                // oid is an ordinary column on this server (no table OIDs); as the system column it never stood here.
                sql += "     AND column_name <> 'oid' ";
                return CmdPgSQL.GetString(sql);
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod(), schematable);
            }
        }
        /// <summary>
        /// Splits on dots, doubles each embedded double quote and wraps each part in double quotes.
        /// For example, public.a"b becomes "public"."a""b". Null or empty input comes back
        /// unchanged.
        /// </summary>
        private static String QuoteSchemaTable(String schematable)
        {
            if (String.IsNullOrEmpty(schematable))
                return schematable;
            return String.Join(".", Array.ConvertAll(schematable.Split('.'), p => "\"" + p.Replace("\"", "\"\"") + "\""));
        }
        public DataTable LoadData(String schematable)
        {
            try
            {
                String allcoalesce = GetAllColumnWithCoalesce(schematable);

                String sql = "";
                sql += " SELECT ";
                // Rows with equal values in every non-oid column share a partition. Ordered by
                // oid, the first row gets rnum 1 and later copies get 2, 3 and so on. The table
                // must have an oid column for this query to run.
                sql += "         ROW_NUMBER() OVER (partition BY {0} ORDER BY oid) AS rnum, ".toVFormat(allcoalesce);
                sql += "         oid, * ";
                sql += " FROM {0} ".toVFormat(QuoteSchemaTable(schematable));
                if (ClsDBStruc.ExistColumn(schematable, "thangkt") && ClsDBStruc.ExistColumn(schematable, "namkt"))
                {
                    // The first of these columns found in the table, in this order, supplies the
                    // date for the period condition.
                    System.Collections.Generic.List<String> lstDatetimeColumn = new System.Collections.Generic.List<string>() { "ngaycd", "ngaydk", "ngayhd", "ngaykcb", "ngayvv" };
                    String datetimeColumn = "";
                    foreach(String x in lstDatetimeColumn)
                    {
                        if (ClsDBStruc.ExistColumn(schematable, x))
                        {
                            datetimeColumn = x;
                            break;
                        }
                    }
                    sql += " WHERE {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC(datetimeColumn, "thangkt", "namkt"));
                }
                DataTable dt = CmdPgSQL.GetDataTable(sql);
                if (dt.IsNotNull() && dt.IsRowCountGreater0())
                {
                    // The filter is applied after numbering, so rnum counts every row in the
                    // period. Three identical rows with oid 5, 7 and 9 get rnum 1, 2 and 3, and
                    // rows 7 and 9 are returned. Rows with no copies give an empty table, and no
                    // rows at all give null.
                    dt.DefaultView.RowFilter = "[rnum] > 1";
                    return dt.DefaultView.ToTable().Copy();
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
    }
}
