using System.Data;
using Npgsql;
using PELBETOR.ClsPostgres;

namespace LibraryApp
{
    /// <summary>The one shared, open connection to the main database.</summary>
    public static class ClsConnection
    {
        private static NpgsqlConnection fConn;

        public static NpgsqlConnection conn
        {
            get
            {
                // The connection is created once. Every read reopens it if it was closed or
                // broken.
                if (fConn == null) fConn = new NpgsqlConnection(CmdOver.Current.ConnectionString);
                NpgsqlHelper.EnsureOpen(fConn);
                return fConn;
            }
        }
    }
}
