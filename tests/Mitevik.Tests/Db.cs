using System.Collections;
using System.Data;
using PELBETOR.ClsPostgres;

namespace Mitevik.Tests
{
    /// <summary>The database as the tests see it: a fresh set of Mitevik tables and a staff account to sign in with.</summary>
    static class Db
    {
        public const string TaiKhoan = "mitevik_test", MatKhau = "Mk@2024";

        private static bool reset;

        /// <summary>Once per run (the table checks run once per process): the tests then keep to codes of their own.</summary>
        public static void Reset()
        {
            if (reset) return;
            reset = true;
            CmdPgSQL.ExecuteSQL("DROP SCHEMA IF EXISTS xetnghiem, f0danhmuc, f0phatsinh, phatsinh CASCADE;"
                + "DROP TABLE IF EXISTS danhmuc.dmcls, danhmuc.dmkhachhang, danhmuc.dmtinh, danhmuc.dmhuyen, danhmuc.dmxa, danhmuc.dmhanhchinh, danhmuc.dmbacsi,"
                + " danhmuc.vitrilaymau, danhmuc.chandoan, danhmuc.loaimau, danhmuc.noiguimau, danhmuc.dmloaicls, danhmuc.quyenmenu;");
            PELBETOR.ClsPostgres.ClsDBStruc.Check(typeof(PELBETOR.Model.Mitevik.Dental.NhanVien));
            CmdPgSQL.ExecuteSQL("DELETE FROM danhmuc.nhanvien WHERE taikhoan LIKE 'mitevik_%';"
                + "INSERT INTO danhmuc.nhanvien (taikhoan, hoten, matkhau) VALUES (@tk, 'Người thử', md5(@mk));",
                new Hashtable { { "@tk", TaiKhoan }, { "@mk", MatKhau } });
        }

        public static object Value(string sql, Hashtable prms = null)
        {
            var dt = CmdOver.Current.GetDataTable(sql, prms ?? new Hashtable());
            return dt.Rows.Count > 0 ? dt.Rows[0][0] : null;
        }

        public static DataTable Table(string sql) => CmdPgSQL.GetDataTable(sql);
    }
}
