using System;
using System.Diagnostics;
using System.IO;
using Npgsql;
using PELBETOR.Common;
using PELBETOR.Common.Gas;

namespace PELBETOR.ClsPostgres
{
    /// <summary>
    /// The server settings, read from PELBETOR.Postgres.config beside the programs (plain key=value
    /// lines: host, port, user, password, database). A missing file or key keeps the default.
    /// </summary>
    public static class ConnPgSQL
    {
        public const string FileName = "PELBETOR.Postgres.config";
        public static string Host = "localhost";
        public static string Port = "5432";
        public static string UserName = "pelbetor";
        public static string Password = "pelbetor";
        public static string DataBase = "pelbetor";

        /// <summary>
        /// Loads once, on the first use of the class. A later edit of the file takes effect only
        /// when Load() is called again.
        /// </summary>
        static ConnPgSQL()
        {
            Load();
        }

        /// <summary>
        /// Beside the program; a host whose folder holds none (Mono's csharp run in bin/) takes the one
        /// beside PELBETOR.dll. An assembly loaded from bytes (the launcher) has no location.
        /// </summary>
        public static string PathConfig
        {
            get
            {
                // Evaluated on every read, so Load looks the file up twice.
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName), dll = typeof(ConnPgSQL).Assembly.Location;
                // Location is empty for an assembly loaded from bytes; both candidates are then
                // the same base-directory path.
                string besideDll = dll.IsEmpty() ? path : Path.Combine(Path.GetDirectoryName(dll), FileName);
                // The base-directory file wins whenever it exists. With neither file present this
                // returns the base-directory path, which is where Save creates it.
                return File.Exists(path) || !File.Exists(besideDll) ? path : besideDll;
            }
        }

        public static void Load()
        {
            try
            {
                if (!File.Exists(PathConfig)) return;
                foreach (var line in File.ReadAllLines(PathConfig))
                {
                    int i = line.IndexOf('=');
                    // Skips '#' lines and lines with no '=' or starting with '='. i > 0 keeps
                    // every key non-empty.
                    if (line.TrimStart().StartsWith("#") || i <= 0) continue;
                    // Keys ignore case; values keep their case but are trimmed. Unknown keys are
                    // ignored, and a repeated key keeps its last value.
                    string key = line.Substring(0, i).Trim().ToLower(), value = line.Substring(i + 1).Trim();
                    switch (key)
                    {
                        case "host": Host = value; break;
                        case "port": Port = value; break;
                        case "user": UserName = value; break;
                        case "password": Password = value; break;
                        case "database": DataBase = value; break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), PathConfig);
            }
        }

        public static void Save()
        {
            try
            {
                // Rewrites the whole file with the five keys, so comment lines and unknown keys
                // are not kept.
                File.WriteAllLines(PathConfig, new[] { "host=" + Host, "port=" + Port, "user=" + UserName, "password=" + Password, "database=" + DataBase });
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), PathConfig);
            }
        }

        public static string createConnectionString(string host, string port, string user, string password, string database, string extra)
        {
            // An empty port means 5432. A port that is not a number throws FormatException from
            // int.Parse.
            var builder = new NpgsqlConnectionStringBuilder
            {
                Host = host,
                Port = int.Parse(string.IsNullOrEmpty(port) ? "5432" : port),
                Username = user,
                Password = password,
                Database = database
            };
            // extra is appended as is after ';', as more key=value settings.
            return string.IsNullOrEmpty(extra) ? builder.ConnectionString : builder.ConnectionString + ";" + extra;
        }

        /// <summary>A database of the configured server.</summary>
        public static string ConnectionStringOf(string database)
        {
            // Reads the static fields on every call, so changing them affects the next string
            // built.
            return createConnectionString(Host, Port, UserName, Password, database, "");
        }
    }
}
