using System;
using System.Collections;
using System.Diagnostics;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;

namespace LibraryApp
{
    public static class ClsThamSo
    {
        /// <summary>The value of a named setting in current.system (name matched without case); "" when absent.</summary>
        public static string GetThamSo(string tents)
        {
            try
            {
                var dt = CmdOver.Current.GetDataTable("SELECT giatri FROM current.system WHERE UPPER(tents) = UPPER(@tents) LIMIT 1;", new Hashtable { { "@tents", tents } });
                // A missing row gives "", and so does a NULL giatri, since DBNull.ToString() is
                // "".
                return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
            }
            catch (Exception ex)
            {
                // Query errors are logged with the setting name and rethrown, not turned into "".
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), tents);
            }
        }
    }
}
