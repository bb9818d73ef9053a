using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using PELBETOR.Common;
using PELBETOR.Common.Gas;

namespace PELBETOR.ClsPostgres
{
    /// <summary>The main hospital database (CmdOver.Current) as static calls.</summary>
    public static class CmdPgSQL
    {
        /// <summary>
        /// Current is resolved again on every call, so after CmdOver.Reset the next call uses the
        /// new settings.
        /// </summary>
        private static CmdPgSQLOver Over => CmdOver.Current;

        /// <summary>
        /// Each read gives a new, unopened connection, which the caller opens and disposes.
        /// </summary>
        public static NpgsqlConnection conn => Over.conn;
        /// <summary>
        /// DATESYS, DbName and DbOid each run a query on every read.
        /// </summary>
        public static DateTime DATESYS => Over.DATESYS;
        public static string DbName => Over.DbName;
        public static long DbOid => Over.DbOid;

        public static DataTable GetDataTable(string sql) => Over.GetDataTable(sql);
        public static string GetString(string sql) => Over.GetString(sql);
        public static DataRow getFirstRow(string sql) => Over.getFirstRow(sql);
        public static object ExecuteScalarSQL(string sql) => Over.ExecuteScalarSQL(sql);
        public static object GetOneValue(string sql) => Over.GetOneValue(sql);
        public static void ExecuteSQL(string sql, Hashtable prms = null) => Over.ExecuteSQL(sql, prms);
        public static int ExecuteSQLReturn(string sql) => Over.ExecuteSQLReturn(sql);
        public static DataTable ExecuteReturnDataTable(string sql) => Over.ExecuteReturnDataTable(sql);
        public static DataTable ExecuteReturnDataTable(string sql, NpgsqlTransaction tran) => Over.ExecuteReturnDataTable(sql, tran);
        public static DataTable ExecuteReturnDataTableNoAutoReturing(string sql) => Over.ExecuteReturnDataTableNoAutoReturing(sql);
        public static NpgsqlTransaction BeginTransaction() => Over.BeginTransaction();
        public static int ExecuteSQLOnTrans(string sql, NpgsqlTransaction tran) => Over.ExecuteSQLOnTrans(sql, tran);

        /// <summary>Writes one row of the audit log current.nhatky.</summary>
        public static void GhiNhatKy(string taikhoan, string loai, string tacvu, string chucnang, string trangthai, string noidung, string phienban)
        {
            try
            {
                // The values are bound as parameters, not spliced into the SQL text. loai,
                // trangthai and phienban have no columns: they are appended to noidung, for
                // example "Lưu phiếu [A|OK|1.2]". The time is the server's LOCALTIMESTAMP, not the
                // client clock.
                Over.ExecuteSQL("INSERT INTO current.nhatky(taikhoan, ngaygio, tenmay, module, tacvu, noidung) VALUES (@taikhoan, LOCALTIMESTAMP, @tenmay, @module, @tacvu, @noidung);",
                    new Hashtable
                    {
                        { "@taikhoan", taikhoan }, { "@tenmay", Environment.MachineName }, { "@module", chucnang },
                        { "@tacvu", tacvu }, { "@noidung", noidung + " [" + loai + "|" + trangthai + "|" + phienban + "]" }
                    });
            }
            catch (Exception ex)
            {
                // The logged exception is rethrown, so a failed audit write fails the caller too.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), taikhoan, tacvu, noidung);
            }
        }

        /// <summary>Edits the server settings and saves them in the settings file.</summary>
        public static void ShowCauHinhCSDL()
        {
            using (var form = new Form { Text = "Cấu hình CSDL", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, 190), MinimizeBox = false, MaximizeBox = false })
            {
                string[] labels = { "Host", "Port", "User", "Password", "Database" };
                // The boxes follow the order of labels, and index 3, Password, is masked. Row i
                // sits at y = 12 + 28·i, so the fifth box is at 124, above the buttons at 155.
                var boxes = new[] { ConnPgSQL.Host, ConnPgSQL.Port, ConnPgSQL.UserName, ConnPgSQL.Password, ConnPgSQL.DataBase }
                    .Select((value, i) => new TextBox { Text = value, Location = new Point(100, 12 + i * 28), Width = 200, UseSystemPasswordChar = i == 3 }).ToArray();
                for (int i = 0; i < boxes.Length; i++)
                    form.Controls.AddRange(new Control[] { new Label { Text = labels[i], Location = new Point(12, 15 + i * 28), AutoSize = true }, boxes[i] });
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(144, 155) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(225, 155) };
                form.Controls.AddRange(new Control[] { ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Cancel or closing the form leaves the settings untouched.
                if (form.ShowDialog() != DialogResult.OK) return;
                ConnPgSQL.Host = boxes[0].Text;
                ConnPgSQL.Port = boxes[1].Text;
                ConnPgSQL.UserName = boxes[2].Text;
                ConnPgSQL.Password = boxes[3].Text;
                ConnPgSQL.DataBase = boxes[4].Text;
                ConnPgSQL.Save();
                // Cached connections to the old database are dropped only after the new settings
                // are saved.
                CmdOver.Reset();
            }
        }
    }

    /// <summary>The archive schema store, read and written on a connection of its own.</summary>
    public static class CmdPgSQLStore
    {
        /// <summary>
        /// Each call opens its own pooled connection to the main database.
        /// </summary>
        public static DataTable GetDataTable(string sql) => CmdOver.Current.GetDataTable(sql);
        public static string GetString(string sql) => CmdOver.Current.GetString(sql);
        public static void ExecuteSQL(string sql, Hashtable prms = null) => CmdOver.Current.ExecuteSQL(sql, prms);
    }

    /// <summary>Calls on a connection that the caller names (the app-store servers).</summary>
    public static class CmdPgSQLConn
    {
        /// <summary>
        /// Only conn's connection string is used; conn itself is not opened or changed.
        /// </summary>
        public static DataTable GetDataTable(string sql, NpgsqlConnection conn) => new CmdPgSQLOver(conn.ConnectionString).GetDataTable(sql);
        public static void ExecuteSQL(string sql, NpgsqlConnection conn, Hashtable prms) => new CmdPgSQLOver(conn.ConnectionString).ExecuteSQL(sql, prms);
    }

    /// <summary>SQL text run on the main database: sql.GetDataTable(), sql.GetString(), sql.ExecuteSQL(prms).</summary>
    public static class ClsPostgresExtensions
    {
        /// <summary>
        /// For example, "SELECT 1".GetDataTable() runs on the main database.
        /// </summary>
        public static DataTable GetDataTable(this string sql) => CmdPgSQL.GetDataTable(sql);
        public static string GetString(this string sql) => CmdPgSQL.GetString(sql);
        public static void ExecuteSQL(this string sql, Hashtable prms) => CmdPgSQL.ExecuteSQL(sql, prms);
    }
}
