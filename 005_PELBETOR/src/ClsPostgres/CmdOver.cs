using System.Collections.Generic;

namespace PELBETOR.ClsPostgres
{
    /// <summary>
    /// The databases of the server. Current is the main database of the settings; each side
    /// database is named after it ("pelbetor_smscenter" …) and is created by createForceDatabase.
    /// </summary>
    public static class CmdOver
    {
        private static readonly Dictionary<string, CmdPgSQLOver> dicOver = new Dictionary<string, CmdPgSQLOver>();

        private static CmdPgSQLOver Of(string database)
        {
            lock (dicOver)
            {
                if (!dicOver.ContainsKey(database)) dicOver[database] = new CmdPgSQLOver(ConnPgSQL.ConnectionStringOf(database));
                return dicOver[database];
            }
        }

        private static CmdPgSQLOver Side(string name) => Of(ConnPgSQL.DataBase + "_" + name);

        /// <summary>Forgets the connections, after the settings changed.</summary>
        public static void Reset()
        {
            lock (dicOver) dicOver.Clear();
        }

        public static CmdPgSQLOver Current => Of(ConnPgSQL.DataBase);
        public static CmdPgSQLOver CurrentWithoutCauhinh => Of(ConnPgSQL.DataBase);
        public static CmdPgSQLOver App => Side("app");
        public static CmdPgSQLOver OverData => Side("overdata");
        public static CmdPgSQLOver SmsCenter => Side("smscenter");
        public static CmdPgSQLOver pay => Side("pay");
        public static CmdPgSQLOver hosquality => Side("hosquality");
        public static CmdPgSQLOver Duocquocgia => Side("duocquocgia");
        public static CmdPgSQLOver WiseEyeOn39 => Side("wiseeyeon39");
        private static bool fSelneRixCreated = false;
        /// <summary>The health department's server: here a database of this server, created on first use.</summary>
        public static CmdPgSQLOver SelneRix
        {
            get
            {
                var over = Side("selnerix");
                if (!fSelneRixCreated) over.createForceDatabase();
                fSelneRixCreated = true;
                return over;
            }
        }
        public static CmdPgSQLOver fhisync => Side("fhisync");
        public static CmdPgSQLOver hddt => Side("hddt");
        public static CmdPgSQLOver hddtvnpt => Side("hddtvnpt");
        public static CmdPgSQLOver hddtviettel => Side("hddtviettel");
        public static CmdPgSQLOver hddtvat => Side("hddtvat");
        public static CmdPgSQLOver hddtviettak => Side("hddtviettak");
        public static CmdPgSQLOver hddteasyinvoice => Side("hddteasyinvoice");

        /// <summary>A whole connection string, set by the caller before dynamicDatabase is used.</summary>
        public static string dynamicConnectionString = "";
        public static CmdPgSQLOver dynamicDatabase => new CmdPgSQLOver(dynamicConnectionString);
    }
}
