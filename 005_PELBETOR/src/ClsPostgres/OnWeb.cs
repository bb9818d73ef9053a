using Npgsql;

// The app-store servers of the first commit were hosted databases. Here each is a database of the
// configured server, under the same name.
namespace PELBETOR.ClsPostgres.Heroku
{
    /// <summary>
    /// Each property builds its string on every read, following the current ConnPgSQL settings;
    /// only the database differs.
    /// </summary>
    public static class OnWeb
    {
        /// <summary>
        /// The property name is also the database name. Renaming one without the other points to a
        /// different database.
        /// </summary>
        public static string appstore0063_10 => ConnPgSQL.ConnectionStringOf("appstore0063_10");
        public static string appstore0063_11 => ConnPgSQL.ConnectionStringOf("appstore0063_11");
        public static string appstore0063_12 => ConnPgSQL.ConnectionStringOf("appstore0063_12");
        public static string appstore0063_13 => ConnPgSQL.ConnectionStringOf("appstore0063_13");
        public static string appstore0063_14 => ConnPgSQL.ConnectionStringOf("appstore0063_14");
        public static string appstore0063_15 => ConnPgSQL.ConnectionStringOf("appstore0063_15");
        public static string appstore0063_16 => ConnPgSQL.ConnectionStringOf("appstore0063_16");
        public static string appstore0063_17 => ConnPgSQL.ConnectionStringOf("appstore0063_17");
        public static string appstore0063_18 => ConnPgSQL.ConnectionStringOf("appstore0063_18");
    }

    /// <summary>
    /// Only constructs the connection. The caller opens it and disposes of it.
    /// </summary>
    public static class connHeroku
    {
        public static NpgsqlConnection newConn(string connectionString) => new NpgsqlConnection(connectionString);
    }
}

namespace PELBETOR.ClsPostgres.ElephantSQL
{
    /// <summary>
    /// Same pattern: one database of the configured server per property, named as the property.
    /// </summary>
    public static class OnWeb
    {
        public static string selnerix001 => ConnPgSQL.ConnectionStringOf("selnerix001");
        public static string selnerix002 => ConnPgSQL.ConnectionStringOf("selnerix002");
        public static string selnerix003 => ConnPgSQL.ConnectionStringOf("selnerix003");
        public static string selnerix004 => ConnPgSQL.ConnectionStringOf("selnerix004");
        public static string selnerix005 => ConnPgSQL.ConnectionStringOf("selnerix005");
        public static string selnerix006 => ConnPgSQL.ConnectionStringOf("selnerix006");
        public static string selnerix007 => ConnPgSQL.ConnectionStringOf("selnerix007");
        public static string selnerix008 => ConnPgSQL.ConnectionStringOf("selnerix008");
        public static string selnerix009 => ConnPgSQL.ConnectionStringOf("selnerix009");
        public static string selnerix010 => ConnPgSQL.ConnectionStringOf("selnerix010");
    }

    /// <summary>
    /// Like the other newConn, the caller owns, opens and disposes of the connection.
    /// </summary>
    public static class ClsElephantSQL
    {
        public static NpgsqlConnection newConn(string connectionString) => new NpgsqlConnection(connectionString);
    }
}
