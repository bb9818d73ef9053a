/*
 * Reads a drug's minimum number of prescribing days from current.dmthuoc by item code, using a
 * parameterized PostgreSQL query. CheckSongaytoithieu calls GetSongaytoithieu, then runs the same
 * query itself and returns the value as a decimal. Both methods return 0 when no row has a
 * positive value.
 */
using LibraryApp;
using Npgsql;
using System;
using System.Data;
using System.Linq;


namespace PELBETOR.Adapter
{
    public static class ACheckToaThuoc
    {
        #region Check số ngày tối thiểu phải chỉ định thuốc
        /// <summary>
        /// Set once when the class is first used, so it keeps the connection ClsConnection.conn
        /// held at that moment; GetSongaytoithieu instead reads ClsConnection.conn on each call.
        /// </summary>
        static NpgsqlConnection con = ClsConnection.conn;

        private static double GetSongaytoithieu(string mahh)
        {
            
            // Null, zero and negative values are filtered out, so an empty result means no minimum
            // applies.
            var query = @"SELECT COALESCE(songaytoithieu,0) AS songaytoithieu
                            FROM current.dmthuoc
                            WHERE mahh = :mahh
                            AND COALESCE(songaytoithieu,0) > 0";

            var reader = NpgsqlHelper.ExecuteDataTable(ClsConnection.conn, CommandType.Text, query, CreateParameters.ParamArray(new object[,]
            {
                { "mahh", mahh }
            }));
            if (reader == null || reader.Rows.Count <= 0)
            {
                return 0;
            }
            // Prefixing "0" lets an empty string parse as 0, while a value such as 7 becomes "07",
            // which is still 7.
            return Convert.ToDouble("0" + reader.Rows[0]["songaytoithieu"]?.ToString());
        }

        private static decimal CheckSongaytoithieu(string mahh, DateTime ngayhd)
        {
            double songaytoithieu = GetSongaytoithieu(mahh);
            if (songaytoithieu > 0)
            {

                DateTime dateSubtract = ngayhd.AddDays(songaytoithieu * -1);
            }

            var query = @"SELECT COALESCE(songaytoithieu,0) AS songaytoithieu
                            FROM current.dmthuoc
                            WHERE mahh = :mahh
                            AND COALESCE(songaytoithieu,0) > 0";

            var reader = NpgsqlHelper.ExecuteDataTable(con, CommandType.Text, query, CreateParameters.ParamArray(new object[,]
            {
                { "mahh", mahh }
            }));
            if (reader == null || reader.Rows.Count <= 0)
            {
                return 0;
            }
            return Convert.ToDecimal("0" + reader.Rows[0]["songaytoithieu"]?.ToString());
        }
        #endregion

    }
}
