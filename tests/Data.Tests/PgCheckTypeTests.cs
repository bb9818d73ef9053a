using System;
using System.Linq;
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.SQLPg;
using Xunit;

namespace Data.Tests
{
    /// <summary>A new-style entity: table and columns from the PELBETOR attributes.</summary>
    [PELBETORAttributeOfClass(SchemaName = "datatestspg", TableName = "thuoc")]
    public class thuoc
    {
        /// <summary>
        /// IsPrimaryKey puts mahh into the table's primary key.
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar, character_maximum_length_option = 20, IsPrimaryKey = true)]
        public string mahh { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 10, numeric_scale_option = 2)]
        public decimal gia { get; set; }
        /// <summary>
        /// oid has no attribute, yet update by oid below still works.
        /// </summary>
        public long oid { get; set; }
    }

    /// <summary>The same table a version later: gia holds more digits.</summary>
    [PELBETORAttributeOfClass(SchemaName = "datatestspg", TableName = "thuoc")]
    public class thuoc_v2
    {
        [PELBETORAttribute(vdata_type = v_Data_type.Varchar, character_maximum_length_option = 20, IsPrimaryKey = true)]
        public string mahh { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 16, numeric_scale_option = 4)]
        public decimal gia { get; set; }
    }

    public class PgCheckTypeTests
    {
        [Fact]
        public void CheckPgTable_CreatesKeyedTable_RowKeptByOid_WiderColumnKeepsData()
        {
            // Drop first, so the first CheckPgTable creates the table rather than altering it.
            CmdPgSQL.ExecuteSQL("DROP SCHEMA IF EXISTS datatestspg CASCADE;");
            new PgCheckType(CmdOver.Current, typeof(thuoc)).CheckPgTable();
            Assert.Equal(new[] { "mahh" }, CmdOver.Current.GetDsColumnNameInPrimaryKey("datatestspg", "thuoc").Select(x => x.Key));

            var t = new thuoc { mahh = "T01", gia = 12.5m };
            t.oid = Convert.ToInt64(CmdPgSQL.ExecuteScalarSQL(t.CreateSQLInsertAllFields().Replace(";", " RETURNING oid;")));
            t.gia = 20.25m;
            CmdPgSQL.ExecuteSQL(t.CreateSQLUpdateAllFieldsByOid(v_Datetime.isTimestamp));
            Assert.Equal("20.25", CmdPgSQL.GetString("SELECT gia FROM datatestspg.thuoc WHERE oid = " + t.oid));

            // Same table, wider gia. The column is altered in place: 20.25 reads back as 20.2500
            // at scale 4, and no _bak_ column is left behind.
            new PgCheckType(CmdOver.Current, typeof(thuoc_v2)).CheckPgTable();
            var gia = CmdPgSQL.getFirstRow("SELECT numeric_precision, numeric_scale FROM information_schema.columns WHERE table_schema = 'datatestspg' AND table_name = 'thuoc' AND column_name = 'gia';");
            Assert.Equal(16, Convert.ToInt32(gia[0]));
            Assert.Equal(4, Convert.ToInt32(gia[1]));
            Assert.Equal("20.2500", CmdPgSQL.GetString("SELECT gia FROM datatestspg.thuoc WHERE mahh = 'T01';"));
            Assert.DoesNotContain(CmdOver.Current.getListColumn("datatestspg", "thuoc"), x => x.ColumnName.Contains("_bak_"));
        }
    }
}
