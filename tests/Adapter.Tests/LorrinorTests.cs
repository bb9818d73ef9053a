using PELBETOR.Adapter.Lorrinor;
using PELBETOR.ClsPostgres;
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
    }
}
