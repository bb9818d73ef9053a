/*
 * Holds one shared HisSystem instance, built with a new ELogin, and passes system-setting reads,
 * existence checks, deletes and writes through to it. Three values are cached in static fields on
 * first use: mabvbh comes from the system settings, while DbName and DbOid come from
 * ClsPostgres.CmdPgSQL. Some forwarders send any exception to LogException and throw whatever it
 * returns; CheckDiengiai and SetGiaTriSYSByTenTS let exceptions through unchanged.
 * FindGiaTriSYSSringWithouCauhinh does not use HisSystem: it queries current.system through
 * CmdOver.CurrentWithoutCauhinh.
 */
using System;
using System.Collections.Generic;
using PELBETOR.Common;
using PELBETOR.Entity.Common;
using Gas = PELBETOR.Common.Gas;

namespace PELBETOR.Adapter.Common
{
    public static class HisSystemObj
    {
        /// <summary>
        /// Every forwarder below reads this field at call time, so assigning a new HisSystem
        /// redirects them all, but values already cached in fmabvbh, dbName and dbOid are kept.
        /// </summary>
        public static HisSystem HisSystem = new HisSystem(new ELogin());
        private static string fmabvbh = "";

        public static string mabvbh
        {
            get
            {
                // An empty cached value counts as not loaded, so a setting that converts to an
                // empty string is queried again on every read.
                if (fmabvbh.IsEmpty())
                {
                    fmabvbh = HisSystem.FindGiaTriSYS("mabvbh").toVString();
                }

                return fmabvbh;
            }
        }
        private static string dbName = "";
        public static string DbName
        {
            get
            {
                // Null and empty are both treated as not loaded, so DbName keeps asking CmdPgSQL
                // until it returns a non-empty name.
                if ((dbName ?? "") == "")
                {
                    dbName = ClsPostgres.CmdPgSQL.DbName;
                }

                return dbName;
            }
        }
        private static string dbOid = "";
        public static string DbOid
        {
            get
            {
                if ((dbOid ?? "") == "")
                {
                    // Appending "" turns DbOid into a string; a null result becomes "", which is
                    // retried on the next read.
                    dbOid = ClsPostgres.CmdPgSQL.DbOid + "";
                }

                return dbOid;
            }
        }
        public static object FindGiaTriSYS(string tents)
        {
            return HisSystem.FindGiaTriSYS(tents);
        }

        public static string FindGiaTriSYSSring(string tents)
        {
            return HisSystem.FindGiaTriSYS(tents).toVString();
        }
        public static bool ExistSYS(string tents)
        {
            try
            {
                return HisSystem.ExistSYS(tents);
            }
            catch (Exception ex)
            {
                // new StackFrame() with no arguments describes the current frame, so GetMethod()
                // reports this wrapper method to LogException.
                throw Gas.CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        public static void DeleteSYS(List<string> lstTents)
        {
            try
            {
                HisSystem.DeleteSYS(lstTents);
            }
            catch (Exception ex)
            {
                throw Gas.CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        public static void DeleteSYS(string tents)
        {
            try
            {
                HisSystem.DeleteSYS(tents);
            }
            catch (Exception ex)
            {
                throw Gas.CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        public static void DeleteSYS(params string[] arrTents)
        {
            try
            {
                HisSystem.DeleteSYS(arrTents);
            }
            catch (Exception ex)
            {
                throw Gas.CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        public static void CheckDiengiai(string tents)
        {
             HisSystem.CheckDiengiai(tents);
        }

        public static void SetGiaTriSYSByTenTS(string tents, string value)
        {
             HisSystem.SetGiaTriSYSByTenTS(tents, value);
        }
        public static List<Entity.current.system> GetAllSYS()
        {
            try
            {
                return HisSystem.GetAllSYS();
            }
            catch (Exception ex)
            {
                throw Gas.CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        public static string FindGiaTriSYSSringWithouCauhinh(string tents)
        {
            try
            {
                // UPPER on both sides makes the setting-name match case-insensitive, and the name
                // is embedded as a literal through toPgVAR.
                return ClsPostgres.CmdOver.CurrentWithoutCauhinh.GetString("SELECT giatri FROM current.system WHERE UPPER(tents)=UPPER(" + tents.toPgVAR() + ")");
            }
            catch
            {
                // Any failure, whether a query error or a missing row, gives "", so callers cannot
                // tell the two apart.
                return "";
            }

        }


    }
}
