// for core: members the entity calls in namespaces that 005_PELBETOR (PELBETOR.dll) owns and does
// not hold yet. The lead moves each one into 005 and deletes it here.
using System;
using System.Collections.Generic;
using System.Reflection;
using PELBETOR.Common;

namespace LibraryApp
{
    /// <summary>
    /// for core: hospital parameters (current.thamso: ten, giatri) and the server's clock.
    /// </summary>
    public static class ClsThamSo
    {
        public static string GetThamSo(string ten)
        {
            // core reads giatri of current.thamso where ten = @ten once ClsPostgres is there.
            return "";
        }
    }

    public static class ClsOtherMethods
    {
        public static DateTime GetDateTimeSystem()
        {
            return DateTime.Now;
        }
    }
}

