/*
 * Stores and reads string values by string id in the pay.paycache table through the CmdOver.pay
 * connection. The constructor binds that connection and runs PgCheckType's CheckPgTable for the
 * paycache type, so it is done before Add or Get can be called. Both methods build literal SQL
 * text, passing every value through SqlText first.
 */
using PELBETOR.Adapter.Pay;
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Adapter.Common;

namespace PELBETOR.Adapter.Pay
{

    public class Cache
    {
        CmdPgSQLOver PgConn { get; set; } = null;

        public Cache()
        {
            PgConn = CmdOver.pay;
            new PgCheckType(PgConn, typeof(paycache)).CheckPgTable();
        }

        /// <summary>
        /// Doubles each single quote so the value stays one SQL string literal, e.g. O'Neil becomes
        /// O''Neil. A null returns null, which the callers' string concatenation turns into an
        /// empty literal ''.
        /// </summary>
        private static string SqlText(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }

        #region PayCache
        /// <summary>
        /// Upsert: a new id inserts a row, and an existing id has its value replaced by the new
        /// one. Returns true on success; any failure is rethrown, never reported as false.
        /// </summary>
        public bool Add(string id, string value)
        {
            try
            {
                string sSql = "";
                sSql += " INSERT INTO pay.paycache(id, value) ";
                sSql += " VALUES('" + SqlText(id) + "', '" + SqlText(value) + "') ";
                sSql += " ON CONFLICT(id) ";
                sSql += " DO UPDATE SET value = EXCLUDED.value; ";

                PgConn.ExecuteSQL(sSql);
                return true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public string Get(string id)
        {
            try
            {
                string sSql = "";
                // Matches ids exactly, as Add's ON CONFLICT does.
                sSql += " SELECT value FROM pay.paycache WHERE id='" + SqlText(id) + "' ";
                return PgConn.GetString(sSql);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion PayCache

    }
}
