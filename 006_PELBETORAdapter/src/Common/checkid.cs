using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using System;
using System.Data;
using System.Diagnostics;

namespace PELBETOR.Adapter.Common
{
    /// <summary>
    /// CheckId đảm bảo idtt (Post thanh toán dịch vụ từ 3rd có idtt là duy nhất, không bị trùng lập) trả ra json phản hồi không giống nhau
    /// </summary>
    public static class checkid
    {
        /// <summary>
        /// Set once the table structure has been checked, so each process checks it at most one
        /// time.
        /// </summary>
        static bool m_checkStruc = false;
        static void checkStruc()
        {
            try
            {
                if (m_checkStruc.IsFasle())
                {
                    ClsDBStruc.Check(typeof(Entity.current.checkid));
                    m_checkStruc = true;
                }
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Builds a PostgreSQL escape-string literal. Backslashes are doubled because E'' treats
        /// them as escapes, and quotes are doubled. Example: a'b\c becomes E'a''b\\c'. Null becomes
        /// E''.
        /// </summary>
        static string sqlLiteral(string value)
        {
            return "E'" + (value ?? "").Replace("\\", "\\\\").Replace("'", "''") + "'";
        }
        /// <summary>
        /// nếu thành công return FALSE, không thì TRUE
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool existsByInsert(string id = "")
        {
            checkStruc();

            string idLiteral = sqlLiteral(id);
            string sql = "";
            sql += " INSERT INTO current.checkid(id) ";
            sql += " SELECT " + idLiteral + " WHERE NOT EXISTS(SELECT id FROM current.checkid WHERE id = " + idLiteral + ") ";
            sql += " RETURNING * ";

            DataTable tb = CmdPgSQL.GetDataTable(sql);
            return !tb.IsRowCountGreater0();
        }
        /// <summary>
        /// Deletes the id so it can be accepted again. Nothing happens when it is not present.
        /// </summary>
        public static void cleanId(string id = "")
        {
            checkStruc();
            CmdPgSQL.ExecuteSQL("DELETE FROM current.checkid WHERE id=" + sqlLiteral(id) + ";");
        }
    }
}
