using PELBETOR.Adapter.Lorrinor;
using System.Linq;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity.Lorrinor.XmlArv;
using Xunit;

namespace Adapter.Tests
{
    public class LorrinorTests
    {
        /// <summary>The Lorrinor command (PELBETOR.LorrinorXmlCmd.exe) creates ALorrinorXml; on a fresh database it makes the tables its first fixes read, and gives older ones the makb column these read.</summary>
        [Fact]
        public void LorrinorCommand_OnAFreshDatabase_MakesItsTablesAndFirstFixes()
        {
            string main = ConnPgSQL.DataBase, fresh = main + "_lorrinor";
            CmdPgSQL.ExecuteSQL("DROP DATABASE IF EXISTS " + fresh + " WITH (FORCE);");
            ConnPgSQL.DataBase = fresh;
            try
            {
                CmdOver.Current.createForceDatabase();
                // Treatment and lab tables of an older database, without their makb column, which the first fixes read.
                CmdPgSQL.ExecuteSQL("CREATE SCHEMA lorrinor; CREATE TABLE lorrinor.lorrinor_qtdieutri (oid bigserial, mabn varchar(20)); CREATE TABLE lorrinor.lorrinor_xetnghiem (oid bigserial, mabn varchar(20));");

                new ALorrinorXml();

                foreach (string table in new[] { "lorrinor_gddieutri", "lorrinor_qtdieutri", "lorrinor_xetnghiem" })
                    Assert.True(CmdOver.Current.existsTable("lorrinor", table), table);
                Assert.Equal("Khác", CmdPgSQL.GetString("SELECT ten FROM lorrinor.lorrinor_dmchon WHERE id = '5' AND loai = 6"));
                Assert.True(ClsDBStruc.ExistColumn("current.psmotaxn", "mamay"));
                Assert.True(ClsDBStruc.ExistColumn("lorrinor.lorrinor_xetnghiem", "makb"));
                Assert.True(CmdOver.fhisync.existsTable("lorrinor", "lorrinor_sync"));
            }
            finally
            {
                ConnPgSQL.DataBase = main;
            }
        }

        /// <summary>A visit's lab and imaging results: each result value and conclusion goes out in its own field.</summary>
        [Fact]
        public void LorrinorLabResults_ImagingConclusionIsItsConclusion()
        {
            // The query's tables only: the settings the full constructor reads stay as the other tests left them.
            var lorrinor = new ALorrinorXml(0);
            foreach (var type in new[] { typeof(PELBETOR.Entity.lorrinor.lorrinor_xetnghiem), typeof(PELBETOR.Entity.current.pskhamha), typeof(PELBETOR.Entity.current.dmcls), typeof(PELBETOR.Entity.current.dmnhanvien), typeof(PELBETOR.Entity.current.dmmamay) })
                ClsDBStruc.Check(type);
            CmdPgSQL.ExecuteSQL("DELETE FROM lorrinor.lorrinor_xetnghiem WHERE mabn = 'LRN01'; DELETE FROM current.pskhamha WHERE mabn = 'LRN01';"
                + " INSERT INTO lorrinor.lorrinor_xetnghiem(mabn, makb, macls, ketqua) VALUES ('LRN01', 'KB01', 'XN01', '350');"
                + " INSERT INTO current.pskhamha(mabn, makb, macls, ketluan_plaintext) VALUES ('LRN01', 'KB01', 'HA01', 'Phổi bình thường');");

            var rows = CmdPgSQL.GetDataTable(lorrinor.xSQLLanKham_KQCLS("LRN01", "KB01")).ToList<Ket_qua_cls>();

            Assert.Equal("350", rows.Single(x => x.Ma_chi_so == "XN01").Gia_tri);
            Assert.Equal("", rows.Single(x => x.Ma_chi_so == "XN01").Ket_luan);
            Assert.Equal("Phổi bình thường", rows.Single(x => x.Ma_chi_so == "HA01").Ket_luan);
            Assert.Equal("", rows.Single(x => x.Ma_chi_so == "HA01").Gia_tri);
        }
    }
}
