using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using LibraryApp;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.SQLPg;
using Xunit;

namespace Data.Tests
{
    /// <summary>An old-style entity: schema from [Category], column types from [Display(GroupName)].</summary>
    [Category("datatests")]
    public class bntest
    {
        /// <summary>
        /// GroupName holds the column type. "varchar (20)" reads back as character varying with
        /// length 20.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        /// <summary>
        /// The (0,0) does not limit the scale: 150000.5 round-trips unchanged and data_type is
        /// plain numeric.
        /// </summary>
        [Display(GroupName = "numeric(0,0)")]
        public decimal sotien { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngay { get; set; }
        [Display(GroupName = "boolean")]
        public bool xoa { get; set; }
        /// <summary>
        /// There is no attribute, yet oid is the first column Check creates.
        /// </summary>
        public long oid { get; set; }
    }

    /// <summary>Checked only by the structure test, so that no other test has checked it before.</summary>
    [Category("datatests")]
    public class bncheck : bntest { }

    public class DataLayerTests
    {
        /// <summary>
        /// Only drops. The schema comes back through Check/ReCheck or the test's own CREATE SCHEMA.
        /// </summary>
        private static void NewSchema()
        {
            CmdPgSQL.ExecuteSQL("DROP SCHEMA IF EXISTS datatests CASCADE;");
        }

        /// <summary>
        /// Columns come back in table order, so the asserts below also check the order in which
        /// they were added.
        /// </summary>
        private static List<string> Columns() => ClsDBStruc.GetListColumn("datatests", "bncheck").Select(x => x.ColumnName).ToList();

        [Fact]
        public void Check_CreatesTableFromOldStyleEntity_OnlyOncePerProcess_ReCheckExtends()
        {
            NewSchema();
            // With a column list, only oid and those columns are created; the second Check adds
            // the rest.
            ClsDBStruc.Check(typeof(bncheck), new[] { "mabn" });
            Assert.Equal(new[] { "oid", "mabn" }, Columns());

            ClsDBStruc.Check(typeof(bncheck));
            Assert.Equal(new[] { "oid", "mabn", "sotien", "ngay", "xoa" }, Columns());
            var types = CmdPgSQL.GetDataTable("SELECT column_name, data_type, character_maximum_length FROM information_schema.columns WHERE table_schema='datatests' AND table_name='bncheck';")
                .Rows.Cast<DataRow>().ToDictionary(r => r[0].ToString(), r => r[1] + "" + r[2]);
            Assert.Equal("character varying20", types["mabn"]);
            Assert.Equal("numeric", types["sotien"]);
            Assert.Equal("timestamp without time zone", types["ngay"]);

            // A column lost after the first check comes back only through ReCheck.
            CmdPgSQL.ExecuteSQL("ALTER TABLE datatests.bncheck DROP COLUMN xoa;");
            // bncheck was already checked in this process, so this Check does not restore the
            // dropped column.
            ClsDBStruc.Check(typeof(bncheck));
            Assert.DoesNotContain("xoa", Columns());
            // 42703 is the PostgreSQL code for an undefined column.
            var ex = Assert.Throws<Npgsql.PostgresException>(() => CmdPgSQL.GetDataTable("SELECT xoa FROM datatests.bncheck;"));
            Assert.Equal("42703", ex.SqlState);
            ClsDBStruc.ReCheck(typeof(bncheck));
            Assert.Contains("xoa", Columns());
        }

        [Fact]
        public void Row_InsertedReadUpdatedDeletedByOid_ThroughTheBuilders()
        {
            NewSchema();
            // ReCheck because the schema was just dropped and another test may already have
            // checked bntest in this process.
            ClsDBStruc.ReCheck(typeof(bntest));
            // The quote in "BN'01" makes sure the builder escapes values.
            var bn = new bntest { mabn = "BN'01", sotien = 150000.5m, ngay = new DateTime(2024, 3, 5, 14, 30, 0), xoa = false };
            // Replace hits every ';' in the statement, so the values here must not contain one.
            bn.oid = Convert.ToInt64(CmdPgSQL.ExecuteScalarSQL(bn.CreateSQLInsertAllFields().Replace(";", " RETURNING oid;")));
            Assert.True(bn.oid > 0);

            var row = CmdPgSQL.getFirstRow("SELECT * FROM datatests.bntest WHERE oid = " + bn.oid);
            Assert.Equal("BN'01", row["mabn"]);
            Assert.Equal(150000.5m, row["sotien"]);
            Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), row["ngay"]);

            bn.sotien = 7;
            bn.xoa = true;
            CmdPgSQL.ExecuteSQL(bn.CreateSQLUpdateAllFieldsByOid(v_Datetime.isTimestamp));
            Assert.Equal("7", CmdPgSQL.GetString("SELECT sotien FROM datatests.bntest WHERE oid = " + bn.oid));
            Assert.Equal("True", CmdPgSQL.GetString("SELECT xoa FROM datatests.bntest WHERE oid = " + bn.oid));

            CmdPgSQL.ExecuteSQL(bn.CreateSQLDeleteByOid());
            // For a missing row GetString gives "", while ExecuteScalarSQL gives null.
            Assert.Equal("", CmdPgSQL.GetString("SELECT mabn FROM datatests.bntest WHERE oid = " + bn.oid));
            Assert.Null(CmdPgSQL.ExecuteScalarSQL("SELECT mabn FROM datatests.bntest WHERE oid = " + bn.oid));
        }

        [Fact]
        public void DATESYS_IsTheServerTime()
        {
            var server = Convert.ToDateTime(CmdPgSQL.GetDataTable("SELECT LOCALTIMESTAMP;").Rows[0][0]);
            // LOCALTIMESTAMP is server time without a zone; DATESYS must fall within 5 seconds of
            // it.
            Assert.InRange(CmdPgSQL.DATESYS, server.AddSeconds(-5), server.AddSeconds(5));
            Assert.Equal(ConnPgSQL.DataBase, CmdPgSQL.DbName);
        }

        [Fact]
        public void PgLsn_IsReadAsTheServerWritesIt()
        {
            // pg_lsn values are read as the same text the server prints.
            var row = CmdPgSQL.getFirstRow("SELECT '16/B374D848'::pg_lsn AS sent_lsn, pg_current_wal_lsn()::text AS astext, pg_current_wal_lsn() AS lsn");
            Assert.Equal("16/B374D848", row["sent_lsn"]);
            Assert.Equal(row["astext"], row["lsn"]);
        }

        [Fact]
        public void SideDatabase_IsCreatedOnFirstUse()
        {
            var side = CmdOver.hosquality;
            // WITH (FORCE) ends other sessions still on the side database, so the drop does not
            // fail.
            CmdOver.Current.ExecuteSQL("DROP DATABASE IF EXISTS " + side.DataBaseName + " WITH (FORCE);");
            Assert.False(side.existDatabase);
            side.createForceDatabase();
            Assert.True(side.existDatabase);
            Assert.Equal(ConnPgSQL.DataBase + "_hosquality", side.DbName);
            // Calling it again on an existing database must not throw.
            side.createForceDatabase();
        }

        [Fact]
        public void ExecuteSQL_SeveralStatementsWithParameters()
        {
            NewSchema();
            CmdPgSQL.ExecuteSQL("CREATE SCHEMA datatests; CREATE TABLE datatests.kv(k varchar, v varchar);");
            // @k holds SQL text that must be stored as data; the null @v must arrive as DBNull.
            // Both statements share one parameter set.
            CmdPgSQL.ExecuteSQL("INSERT INTO datatests.kv VALUES (@k, @v); INSERT INTO datatests.kv VALUES ('b', @v);",
                new Hashtable { { "@k", "a'; DROP TABLE datatests.kv; --" }, { "@v", null } });
            var dt = CmdPgSQL.GetDataTable("SELECT k, v FROM datatests.kv ORDER BY k;");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("a'; DROP TABLE datatests.kv; --", dt.Rows[0]["k"]);
            Assert.Equal(DBNull.Value, dt.Rows[1]["v"]);
            // ExecuteSQLReturn gives the affected row count: both rows.
            Assert.Equal(2, CmdPgSQL.ExecuteSQLReturn("UPDATE datatests.kv SET v = 'x';"));
        }

        [Fact]
        public void CmdSQL_StatementsFromDictionariesAndEntitiesRun()
        {
            NewSchema();
            CmdPgSQL.ExecuteSQL("CREATE SCHEMA datatests; CREATE TABLE datatests.kv(k varchar, v varchar, t timestamp);");
            // "LOCALTIMESTAMP" is written as an SQL expression, not a literal (see the range check
            // on t). The null in the update's WHERE matches only the O'Neil row, which is left
            // after 'b' is deleted.
            string sql = CmdSQL.getCMDInsert("datatests.kv", new Dictionary<string, object> { { "k", "O'Neil" }, { "v", null }, { "t", "LOCALTIMESTAMP" } })
                       + CmdSQL.getCMDInsert("datatests.kv", new Dictionary<string, object> { { "k", "b" }, { "v", "x" }, { "t", "LOCALTIMESTAMP" } })
                       + CmdSQL.getCMDUpdate("datatests.kv", new Dictionary<string, object> { { "v", "set" } }, new Dictionary<string, object> { { "v", null } })
                       + CmdSQL.getCMDDelete("datatests.kv", new Dictionary<string, object> { { "k", "b" } });
            CmdPgSQL.ExecuteSQL(sql);
            var row = CmdPgSQL.getFirstRow("SELECT k, v, t FROM datatests.kv;");
            Assert.Equal("O'Neil", row["k"]);
            Assert.Equal("set", row["v"]);
            Assert.InRange((DateTime)row["t"], CmdPgSQL.DATESYS.AddMinutes(-1), CmdPgSQL.DATESYS);
            Assert.Equal("1", CmdPgSQL.GetString("SELECT count(*) FROM datatests.kv;"));

            // From an entity: insert, select with a filter, delete by one column's value.
            ClsDBStruc.ReCheck(typeof(bntest));
            var bn = new bntest { mabn = "BN02", sotien = 5, ngay = new DateTime(2024, 1, 2) };
            // BN03 keeps default values for every field except mabn.
            CmdPgSQL.ExecuteSQL(CmdSQL.getCMDInsert(bn) + CmdSQL.getCMDInsert(new bntest { mabn = "BN03" }));
            var dt = CmdPgSQL.GetDataTable(bn.getCMDSELECTALLProperty(new Dictionary<string, object> { { "mabn", "BN02" } }));
            Assert.Equal(5m, dt.Rows.Cast<DataRow>().Single()["sotien"]);
            // OfColAndValue yields mabn = 'BN02', so only that row goes.
            CmdPgSQL.ExecuteSQL(CmdSQL.getCMDDelete(bn, bn.OfColAndValue(() => bn.mabn)));
            Assert.Equal("BN03", CmdPgSQL.GetString("SELECT string_agg(mabn, ',') FROM datatests.bntest;"));
        }

        [Fact]
        public void Transaction_DeleteReturnsRemovedRows_AndRollsBack()
        {
            NewSchema();
            CmdPgSQL.ExecuteSQL("CREATE SCHEMA datatests; CREATE TABLE datatests.kv(k varchar); INSERT INTO datatests.kv VALUES ('a'),('b');");
            var tran = CmdPgSQL.BeginTransaction();
            // DELETE inside the transaction returns the removed rows.
            var removed = CmdPgSQL.ExecuteReturnDataTable(" DELETE FROM datatests.kv WHERE k = 'a' ;", tran);
            Assert.Equal("a", removed.Rows.Cast<DataRow>().Single()["k"]);
            CmdPgSQL.ExecuteSQLOnTrans("DELETE FROM datatests.kv;", tran);
            // Rollback undoes both deletes, so both rows remain.
            tran.Rollback();
            Assert.Equal("2", CmdPgSQL.GetString("SELECT count(*) FROM datatests.kv;"));

            // More transactions than the pool holds connections, one after another.
            for (int i = 0; i < 120; i++)
            {
                // If Commit did not return the connection to the pool, BeginTransaction would wait
                // once the pool ran out.
                tran = CmdPgSQL.BeginTransaction();
                CmdPgSQL.ExecuteSQLOnTrans("UPDATE datatests.kv SET k = k;", tran);
                tran.Commit();
            }
        }

        [Fact]
        public void LibraryApp_NamedParametersOnTheSharedConnection()
        {
            // Parameters take the ':' prefix and are given as name/value pairs; || turns the 3
            // into text.
            var dt = NpgsqlHelper.ExecuteDataTable(ClsConnection.conn, CommandType.Text, "SELECT :mahh || '-' || :so AS r",
                CreateParameters.ParamArray(new object[,] { { "mahh", "T01" }, { "so", 3 } }));
            Assert.Equal("T01-3", dt.Rows[0]["r"]);
        }

        [Fact]
        public void LargeObject_SavedReadAndDeleted()
        {
            var bytes = new byte[] { 1, 2, 3, 250 };
            int noid = CmdOver.Current.SaveLargeObject(bytes);
            Assert.Equal(bytes, CmdOver.Current.GetLargeObject(noid));
            CmdOver.Current.DeleteLargeObject(noid);
            // Once the object is deleted, reading it must throw.
            Assert.ThrowsAny<Exception>(() => CmdOver.Current.GetLargeObject(noid));
        }
    }
}
