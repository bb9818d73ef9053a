using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;
using PELBETOR.SQLPg;
using Xunit;

namespace Core.Tests
{
    /// <summary>
    /// An enum property is written as its name, here 'DaGui', into a varchar column.
    /// </summary>
    public enum v_TrangThai { Moi, DaGui }

    /// <summary>Entity kiểu cũ: [Category] + [Display(GroupName)].</summary>
    [Category("current")]
    public class dmtest
    {
        /// <summary>
        /// oid, the serial id and the unattributed ghichu never appear in generated INSERT column
        /// lists.
        /// </summary>
        public long oid { get; set; }
        [Display(GroupName = "serial")] public int id { get; set; }
        [Display(GroupName = "varchar(20)")] public string mabn { get; set; }
        [Display(GroupName = "numeric(14,2)")] public decimal sotien { get; set; }
        [Display(GroupName = "timestamp without time zone")] public DateTime ngay { get; set; }
        [Display(GroupName = "date")] public DateTime? ngaykt { get; set; }
        [Display(GroupName = "boolean")] public bool xoa { get; set; }
        [Display(GroupName = "smallint")] public int? loai { get; set; }
        [Display(GroupName = "varchar(10)")] public v_TrangThai trangthai { get; set; }
        public string ghichu { get; set; }
    }

    /// <summary>Entity kiểu mới: [PELBETORAttributeOfClass] + [PELBETORAttribute].</summary>
    [PELBETORAttributeOfClass(SchemaName = "pay", TableName = "Pans")]
    public class pansTest
    {
        public long oid { get; set; }
        /// <summary>
        /// [PELBETOR] below resolves to the same PELBETORAttribute, because C# lets the Attribute
        /// suffix be left off.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = true, vdata_type = v_Data_type.T, character_maximum_length_option = 30)]
        public string pan { get; set; }
        [PELBETOR(vdata_type = v_Data_type.N, numeric_precision_option = 20, numeric_scale_option = 6)]
        public decimal? sotien { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.Date)]
        public DateTime ngay { get; set; }
        /// <summary>
        /// Without an attribute this property is never read or written by the generated SQL.
        /// </summary>
        public string khongluu { get; set; }
    }

    public class SqlBuilderTests
    {
        /// <summary>
        /// The apostrophe in O'Neil checks that quotes are doubled in every literal.
        /// </summary>
        static dmtest Old() => new dmtest { oid = 7, id = 3, mabn = "O'Neil", sotien = 12.5m, ngay = new DateTime(2024, 3, 9, 14, 5, 6), ngaykt = null, xoa = true, loai = 2, trangthai = v_TrangThai.DaGui, ghichu = "x" };
        static pansTest New() => new pansTest { oid = 9, pan = "970", sotien = 1.25m, ngay = new DateTime(2024, 1, 2, 8, 0, 0), khongluu = "x" };

        [Fact]
        public void OldStyle_Insert_Update_Delete_Select()
        {
            var e = Old();
            // The null ngaykt becomes NULL, and the bool is written as True, in C# casing.
            Assert.Equal(" INSERT INTO current.dmtest(mabn,sotien,ngay,ngaykt,xoa,loai,trangthai) VALUES ( 'O''Neil' , 12.5 , '2024-03-09 14:05:06'::timestamp , NULL , True , 2 , 'DaGui' );",
                e.CreateSQLInsertAllFields(v_Datetime.isTimestamp));
            // Without a mode the timestamp ngay is written as a date.
            Assert.Equal(" UPDATE current.dmtest SET  mabn='O''Neil' , ngay='2024-03-09'::date  WHERE oid=7;",
                e.CreateSQLUpdateOfFieldsByOid("mabn", "ngay"));
            // The date in a where clause is compared by its YYYYMMDD text.
            Assert.Equal(" UPDATE current.dmtest SET  sotien=12.5  WHERE  mabn  =  'O''Neil'   AND  TO_CHAR(ngay,'YYYYMMDD')  =  '20240309';",
                e.CreateSQLUpdateOfFieldsByFields(new[] { "sotien" }, new[] { "mabn", "ngay" }));
            Assert.Equal(" DELETE FROM current.dmtest WHERE oid=7;", e.CreateSQLDeleteByOid());
            Assert.Equal(" DELETE FROM current.dmtest WHERE  loai  =  2   AND  xoa  =  True ;", e.CreateSQLDeleteByFields(new[] { "loai", "xoa" }));
            Assert.Equal(" SELECT mabn,sotien,ngay,ngaykt,xoa,loai,trangthai FROM current.dmtest WHERE  mabn  =  'O''Neil' ;",
                e.CreateSQLSelectAllFieldsByFields(new[] { "mabn" }));
        }

        [Fact]
        public void NewStyle_Insert_Update_Delete_Select()
        {
            var e = New();
            // The table name "Pans" from the attribute comes out in lower case.
            Assert.Equal("pay.pans", e.OfTable());
            Assert.Equal(" INSERT INTO pay.pans(pan,sotien,ngay) VALUES ( '970' , 1.25 , '2024-01-02'::date);",
                e.CreateSQLInsertAllFields(v_Datetime.isDate));
            // In timestamp mode, SET writes six fractional digits and no cast.
            Assert.Equal(" UPDATE pay.pans SET  pan='970' , sotien=1.25 , ngay='2024-01-02 08:00:00.000000'  WHERE oid=9;",
                e.CreateSQLUpdateAllFieldsByOid(v_Datetime.isTimestamp));
            // The reverse form sets every stored field except those in the where list.
            Assert.Equal(" UPDATE pay.pans SET  sotien=1.25 , ngay='2024-01-02'::date  WHERE  pan  =  '970' ;",
                e.CreateSQLUpdateAllFieldsReverseByFields(v_Compare.isEQ, v_Datetime.isDate, v_Coalesce.isOff, new[] { "pan" }));
            Assert.Equal(" DELETE FROM pay.pans WHERE  pan  =  '970' ;", e.CreateSQLDeleteByFields(new[] { "pan" }));
            // The leading true adds oid, and the string column pan is wrapped in COALESCE.
            Assert.Equal(" SELECT oid, COALESCE(pan,'') AS pan ,sotien,ngay FROM pay.pans ;", e.CreateSQLSelectAllFields(true, true));
        }

        [Theory]
        [InlineData(v_Compare.isEQ, " = ")]
        [InlineData(v_Compare.Equals, " = ")]
        [InlineData(v_Compare.Not, " = ")]
        [InlineData(v_Compare.isGT, " > ")]
        [InlineData(v_Compare.isLT, " < ")]
        [InlineData(v_Compare.isNE, " <> ")]
        [InlineData(v_Compare.GreaterThanOrEqualTo, " >= ")]
        [InlineData(v_Compare.LonHonVaBang, " >= ")]
        [InlineData(v_Compare.Lonhon_or_equal, " >= ")]
        [InlineData(v_Compare.GE_NgayBD, " >= ")]
        [InlineData(v_Compare.LessThanOrEqualTo, " <= ")]
        [InlineData(v_Compare.NhoHonVaBang, " <= ")]
        [InlineData(v_Compare.Be_hon_or_equal, " <= ")]
        [InlineData(v_Compare.LE_NgayKT, " <= ")]
        public void Compare_names_give_the_operator_they_mean(v_Compare compare, string op)
        {
            Assert.Equal(op, compare.V_SQLCompareToString());
            Assert.Equal(" TO_CHAR(ngayvao,'YYYYMMDD') " + op + " '20240309'", new DateTime(2024, 3, 9, 10, 0, 0).CreateSQLCompareOnFieldDate("ngayvao", compare));
        }

        [Theory]
        [InlineData(v_Datetime.isTimestamp, true)]
        [InlineData(v_Datetime.DATETIME, true)]
        [InlineData(v_Datetime.Now_Datetime, true)]
        [InlineData(v_Datetime.DATESYS, true)]
        [InlineData(v_Datetime.ConvertByPostgreSQL, true)]
        [InlineData(v_Datetime.datetime_plus, true)]
        [InlineData(v_Datetime.isDate, false)]
        [InlineData(v_Datetime.None, false)]
        [InlineData(v_Datetime.DateOnly, false)]
        [InlineData(v_Datetime.FalseHasTime, false)]
        public void Datetime_names_choose_date_or_timestamp(v_Datetime mode, bool timestamp)
        {
            var e = Old();
            string where = GenerateCommon.CreateSQLCompareInWhere(v_Compare.isEQ, v_Coalesce.isOff, mode, "ngay", typeof(DateTime), e.ngay);
            // Timestamp modes compare to the second, 14:05:06. Date modes compare only the day.
            Assert.Equal(timestamp ? " TO_CHAR(ngay,'YYYYMMDDHH24MISS')  =  '20240309140506'" : " TO_CHAR(ngay,'YYYYMMDD')  =  '20240309'", where);
        }

        [Fact]
        public void Coalesce_on_wraps_string_columns_in_where_and_select()
        {
            var e = Old();
            Assert.Equal(" COALESCE(mabn,'')  =  'O''Neil' ", GenerateCommon.CreateSQLCompareInWhere(v_Compare.isEQ, v_Coalesce.Empty, v_Datetime.isDate, "mabn", typeof(string), e.mabn));
            Assert.Equal(" mabn  =  'O''Neil' ", GenerateCommon.CreateSQLCompareInWhere(v_Compare.isEQ, v_Coalesce.None, v_Datetime.isDate, "mabn", typeof(string), e.mabn));
            Assert.Equal(" SELECT COALESCE(mabn,'') AS mabn  FROM current.dmtest WHERE  COALESCE(mabn,'')  =  'O''Neil' ;",
                e.CreateSQLSelectOfFieldsByFields(v_Compare.isEQ, v_Datetime.isDate, v_Coalesce.AllowCoalesceString, new[] { "mabn" }, new[] { "mabn" }));
        }

        [Fact]
        public void Empty_and_null_dates_are_NULL()
        {
            Assert.Equal(" NULL ", GenerateCommon.CreateSQLInsert(v_Datetime.isDate, typeof(DateTime?), null));
            // DateTime.MaxValue, like MinValue below, is written as NULL.
            Assert.Equal(" NULL ", GenerateCommon.CreateSQLInsert(v_Datetime.isTimestamp, typeof(DateTime), DateTime.MaxValue));
            Assert.Equal(" ngaykt=NULL ", GenerateCommon.CreateSQLCompareInSet(v_Datetime.isDate, "ngaykt", typeof(DateTime), DateTime.MinValue));
            // A null date matches a NULL column or either sentinel date, 01/01/0001 or 31/12/9999.
            Assert.Equal(" (ngaykt IS NULL OR TO_CHAR(ngaykt,'dd/MM/yyyy') IN ('01/01/0001','31/12/9999')) ",
                GenerateCommon.CreateSQLCompareInWhere(v_Compare.isEQ, v_Coalesce.isOff, v_Datetime.isDate, "ngaykt", typeof(DateTime?), null));
        }

        [Fact]
        public void Named_field_lists_the_callers_pass_reach_set_and_where()
        {
            var e = Old();
            string expected = " UPDATE current.dmtest SET  sotien=12.5  WHERE  mabn  =  'O''Neil' ;";
            // The different parameter names callers use must reach the same SET and WHERE lists.
            Assert.Equal(expected, e.CreateSQLUpdateOfFieldsByFields(filedsPara: new[] { "sotien" }, whereFields: new[] { "mabn" }));
            Assert.Equal(expected, e.CreateSQLUpdateOfFieldsByFields(selectFields: new[] { "sotien" }, conditonFields: new[] { "mabn" }));
            Assert.Equal(expected, e.CreateSQLUpdateOfFieldsByFields(v_Compare.EqualTo, v_Datetime.isDate, v_Coalesce.Nochange, paraName_inWhere: new[] { "mabn" }, paraName_inBody: new[] { "sotien" }));
            Assert.Equal(" SELECT sotien FROM current.dmtest WHERE  mabn  =  'O''Neil' ;", e.CreateSQLSelectOfFieldsByFields(filedsPara: new[] { "sotien" }, whereFields: new[] { "mabn" }));
            Assert.Equal(" DELETE FROM current.dmtest WHERE  mabn  =  'O''Neil' ;", e.CreateSQLDeleteByFields(paraName_inWhere: new[] { "mabn" }));
        }

        [Fact]
        public void Empty_input_gives_empty_sql()
        {
            // A null object or an empty field list gives an empty string, not a partial statement.
            Assert.Equal("", ((object)null).CreateSQLInsertAllFields());
            Assert.Equal("", Old().CreateSQLUpdateOfFieldsByFields(new string[0], new[] { "mabn" }));
            Assert.Equal("", Old().CreateSQLDeleteByFields(new string[0]));
        }
    }
}
