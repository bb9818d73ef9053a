using System.Collections;
using System.Data;
using PELBETOR.ClsPostgres;

namespace Mitevik.Tests
{
    /// <summary>The database as the tests see it: a fresh set of Mitevik tables and a staff account to sign in with.</summary>
    static class Db
    {
        /// <summary>The administrator keeps the whole ribbon; the staff member sees what is granted.</summary>
        public const string TaiKhoan = "admin", MatKhau = "Mk@2024", NhanVien = "mitevik_nv";

        private static bool reset;

        /// <summary>Once per run (the table checks run once per process): the tests then keep to codes of their own.</summary>
        public static void Reset()
        {
            if (reset) return;
            reset = true;
            CmdPgSQL.ExecuteSQL("DROP SCHEMA IF EXISTS xetnghiem, f0danhmuc, f0phatsinh, phatsinh CASCADE;"
                + "DROP TABLE IF EXISTS danhmuc.dmcls, danhmuc.dmkhachhang, danhmuc.dmtinh, danhmuc.dmhuyen, danhmuc.dmxa, danhmuc.dmhanhchinh, danhmuc.dmbacsi,"
                + " danhmuc.vitrilaymau, danhmuc.chandoan, danhmuc.loaimau, danhmuc.noiguimau, danhmuc.dmloaicls, danhmuc.quyenmenu;");
            PELBETOR.ClsPostgres.ClsDBStruc.Check(typeof(PELBETOR.Model.Mitevik.Dental.dmnhanvien));
            CmdPgSQL.ExecuteSQL("DELETE FROM danhmuc.dmnhanvien WHERE taikhoan IN (@tk, @nv);"
                + "INSERT INTO danhmuc.dmnhanvien (taikhoan, hoten, matkhau) VALUES (@tk, 'Người thử', md5(@mk)), (@nv, 'Nhân viên', md5(@mk));",
                new Hashtable { { "@tk", TaiKhoan }, { "@nv", NhanVien }, { "@mk", MatKhau } });
        }

        /// <summary>The catalogues a registration needs: as on a fresh database, the registration screen makes their tables.</summary>
        public static void SeedDangky(System.Windows.Forms.Form main)
        {
            Reset();
            if (seeded) return;
            seeded = true;
            CmdPgSQL.ExecuteSQL("DROP TABLE IF EXISTS danhmuc.dmcls, danhmuc.dmtinh, danhmuc.dmhuyen, danhmuc.dmxa, danhmuc.dmbacsi, danhmuc.vitrilaymau, danhmuc.chandoan, danhmuc.loaimau, danhmuc.noiguimau;");
            Ui.Ribbon<PELBETOR.Mitevik.Dental.Forms.XFrmDangky>(main, "cmdTiepNhanBenhNhan").Dispose();
            CmdPgSQL.ExecuteSQL("INSERT INTO danhmuc.dmtinh (matinh, tentinh) VALUES ('79', 'TP Hồ Chí Minh');"
                + "INSERT INTO danhmuc.dmhuyen (mahuyen, tenhuyen, matinh) VALUES ('760', 'Quận 1', '79');"
                + "INSERT INTO danhmuc.dmxa (maxa, tenxa, matinh, mahuyen) VALUES ('26734', 'Phường Bến Nghé', '79', '760');"
                + "INSERT INTO danhmuc.dmcls (macls, tencls, loai, maudon, maugop, dongia) VALUES ('TN01', 'Test nhanh kháng nguyên', 0, true, false, 150000), ('PCR01', 'RT PCR', 1, false, true, 700000);"
                + "INSERT INTO danhmuc.dmbacsi (mabacsi, hoten, macdinh_chidinh, macdinh_thuchien, macdinh_kiemtra) VALUES ('BS01', 'Nguyễn Văn An', true, true, true);"
                + "INSERT INTO danhmuc.loaimau (maso, diengiai, macdinh) VALUES ('DMH', 'Dịch mũi họng', true);");
        }

        private static bool seeded;

        /// <summary>The lab catalogues: a unit, a supply and two tests, made as the program makes its tables.</summary>
        public static void SeedXetnghiem()
        {
            Reset();
            if (seededLab) return;
            seededLab = true;
            foreach (var type in new[] { typeof(PELBETOR.Mitevik.Xetnghiem.Entities.dmdonvitinh), typeof(PELBETOR.Mitevik.Xetnghiem.Entities.dmhanghoa), typeof(PELBETOR.Mitevik.Xetnghiem.Entities.dmxetnghiem) })
                new PELBETOR.Adapter.Common.PgCheckType(CmdOver.Current, type).CheckPgTable();
            CmdPgSQL.ExecuteSQL("INSERT INTO xetnghiem.dmdonvitinh (maso, diengiai) VALUES ('HOP', 'Hộp');"
                + "INSERT INTO xetnghiem.dmhanghoa (mahh, tenhh, maso_donvitinh) VALUES ('KIT01', 'Bộ kit test nhanh', 'HOP');"
                + "INSERT INTO xetnghiem.dmxetnghiem (maxn, tenxn, sort) VALUES ('XN01', 'Test nhanh kháng nguyên', 1), ('XN02', 'RT PCR', 2);");
        }

        private static bool seededLab;

        public static object Value(string sql, Hashtable prms = null)
        {
            var dt = CmdOver.Current.GetDataTable(sql, prms ?? new Hashtable());
            return dt.Rows.Count > 0 ? dt.Rows[0][0] : null;
        }

        public static DataTable Table(string sql) => CmdPgSQL.GetDataTable(sql);
    }
}
