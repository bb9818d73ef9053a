/*
 * Holds shared static state for the HIS adapter: the current login, a cached code and the system
 * date.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity.Common;
using System;

namespace PELBETOR.Adapter
{
    public static class CommonHis
    {
        /// <summary>
        /// Stays null until CreateLoginHis runs, and each call replaces the previous login.
        /// </summary>
        public static ELogin loginHis = null;
        public static ELogin LoginHis { get => loginHis; }

        private static string mabvbh = "";
        public static string Mabvbh
        {
            get
            {
                // Fetched from HisSystemObj on first read and kept in the field, so later reads
                // skip the lookup.
                if (mabvbh.IsEmpty()) mabvbh = Adapter.Common.HisSystemObj.mabvbh;
                return mabvbh;
            }
        }

        public static void CreateLoginHis(string taikhoanlv, string namlv, string thanglv, DateTime ngaylv)
        {
            loginHis = new ELogin(taikhoanlv, namlv, thanglv, ngaylv);
        }

        public static DateTime DateSYS
        {
            get
            {
                // Not cached here; each read goes to CmdPgSQL.
                return CmdPgSQL.DATESYS;
            }
        }

        public static string KQCDOAN_LAO = "CẤP THUỐC THEO GIẤY XÁC NHẬN ĐIỀU";
    }
}
