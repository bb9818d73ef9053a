/*
 * Static helpers over one shared Npgsql connection for dutru documents. They set or clear the
 * ttchinhtoa lock flag, check whether a document is locked, and mark a document as printed (dain =
 * 1) in chungtu and pshdxn within a single transaction. Values are inlined into SQL text after Sql
 * doubles their single quotes.
 */
using System;
using System.Data;
using LibraryApp;
using Npgsql;

namespace PELBETOR.Adapter.HosMed
{
    public class ClsDuTruTT
    {
        /// <summary>
        /// Read from ClsConnection.conn once, when the class is first used; SetDain needs it open
        /// in order to begin a transaction.
        /// </summary>
        static NpgsqlConnection con = ClsConnection.conn;
        private static String Sql(String value)
        {
            // Doubles apostrophes so that a value like O'x becomes O''x inside a quoted literal. A
            // null value comes back as null, which C# concatenation then turns into an empty
            // literal.
            return value == null ? null : value.Replace("'", "''");
        }
        public static void LockChungtuDuTruTT(String pSohd)
        {
            // Affects every non-deleted row carrying that sohd.
            String sSQL = "update current.dutru set ttchinhtoa = 1 where sohd = '" + Sql(pSohd) + "' AND xoa = 0";
            NpgsqlHelper.ExecuteNonQuery(con, CommandType.Text, sSQL);
        }
        public static void UnLockChungtuDuTruTT(String pSohd)
        {
            String sSQL = "update current.dutru set ttchinhtoa = 0 where sohd = '" + Sql(pSohd) + "' AND xoa = 0";
            NpgsqlHelper.ExecuteNonQuery(con, CommandType.Text, sSQL);
        }

        /// <summary>
        /// Returns true when at least one non-deleted row has a nonzero flag; a NULL flag counts as
        /// unlocked.
        /// </summary>
        public static bool IsLockChungtuDuTruTT(String pSohd)
        {
            String sSQL = "select ttchinhtoa from current.dutru where sohd = '" + Sql(pSohd) + "' AND COALESCE(ttchinhtoa,0) != 0 AND xoa = 0 ";
            DataTable dt = NpgsqlHelper.ExecuteDataTable(con, CommandType.Text, sSQL);
            if (dt != null && dt.Rows.Count > 0)
                return true;
            return false;
        }
        private static NpgsqlTransaction trans;
        public static void SetDain(String pSohd, String loaixn, String thangkt, String namkt)
        {
            try
            {
                // Both updates share one transaction, so chungtu and pshdxn either both get dain =
                // 1 or neither does. Month and year are compared as quoted text.
                trans = con.BeginTransaction();
                String sSQL = "UPDATE CURRENT.chungtu set dain = 1 WHERE sohd = '" + Sql(pSohd) + "' AND xoa = 0 AND loaixn = '" + Sql(loaixn) + "' AND thangkt='" + Sql(thangkt) + "' AND namkt = '" + Sql(namkt) + "'";
                NpgsqlHelper.ExecuteNonQuery(trans, CommandType.Text, sSQL);
                sSQL = "UPDATE CURRENT.pshdxn set dain = 1 WHERE sohd = '" + Sql(pSohd) + "' AND xoa = 0 AND loaixn = '" + Sql(loaixn) + "' AND thangkt='" + Sql(thangkt) + "' AND namkt = '" + Sql(namkt) + "'";
                NpgsqlHelper.ExecuteNonQuery(trans, CommandType.Text, sSQL);
                trans.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back only while the transaction still has a connection, then rethrows; the
                // finally block disposes the transaction and clears the field.
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                throw ex;
            }
            finally
            {
                if (trans != null)
                    trans.Dispose();
                trans = null;
            }
        }
    }
}
