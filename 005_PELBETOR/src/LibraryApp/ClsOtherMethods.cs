using System;
using PELBETOR.ClsPostgres;

namespace LibraryApp
{
    public static class ClsOtherMethods
    {
        /// <summary>The server's current time (CmdPgSQL.DATESYS).</summary>
        public static DateTime GetDateTimeSystem()
        {
            return CmdPgSQL.DATESYS;
        }
    }
}
