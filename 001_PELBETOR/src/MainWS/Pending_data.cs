// Pending_data: belongs to the data layer (branch `data`, 005_PELBETOR/src/ClsPostgres), not to 001.
// OnDB needs exactly these members; this placeholder only lets 001 build until PELBETOR.dll has them,
// and is deleted when 001 references PELBETOR.csproj. Until then the resolver's store step fails and
// falls through to the local copies, as it does when the store can't be reached.
using System;
using System.Collections;

namespace PELBETOR.ClsPostgres
{
    public static class CmdOver
    {
        public static CmdPgSQLOver App { get { return null; } }
    }

    public class CmdPgSQLOver
    {
        /// <summary>First column of the first row, "" when none; prms maps "@name" to its value.</summary>
        public string GetString(string sql, Hashtable prms) { throw new NotImplementedException(); }

        public byte[] GetLargeObject(int noid) { throw new NotImplementedException(); }
    }
}
