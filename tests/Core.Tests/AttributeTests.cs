using System.Data;
using System.Linq;
using PELBETOR.Common;
using Xunit;

namespace Core.Tests
{
    public class AttributeTests
    {
        [Fact]
        public void Column_read_from_information_schema_matches_the_entity_attribute()
        {
            var table = new DataTable();
            // The columns are named as information_schema returns them, so the JSON mapping onto
            // PELBETORAttribute is what is tested.
            foreach (var c in new[] { "column_name", "data_type", "character_maximum_length", "numeric_precision", "numeric_scale" }) table.Columns.Add(c);
            table.Rows.Add("pan", "character varying", 30, null, null);
            // The numeric row matches the entity's precision 20 and scale 6.
            table.Rows.Add("sotien", "numeric", null, 20, 6);
            var pg = table.ToListByNewtonJson<PELBETORAttribute>();

            var dic = FindPELBETORAttribute.GetDicPELBETORAttributeOfProperty(typeof(pansTest));
            var pan = dic.Single(x => x.Key.Name == "pan").Value.First();
            var sotien = dic.Single(x => x.Key.Name == "sotien").Value.First();

            Assert.Equal(pan.vdata_type, pg[0].vdata_type);
            Assert.Equal(pan.character_maximum_length, pg[0].character_maximum_length);
            Assert.Equal(sotien.vdata_type, pg[1].vdata_type);
            Assert.Equal(sotien.numeric_precision, pg[1].numeric_precision);
            Assert.Equal(sotien.numeric_scale, pg[1].numeric_scale);
            Assert.True(pan.IsMustChangeSizeBycharacter_maximum_length());
            // The generated SQL uses the schema and table names exactly as they are passed in.
            Assert.Equal(" ALTER TABLE pay.pans ADD COLUMN sotien numeric(20,6);", sotien.AddColumn("pay", "pans", "sotien"));
            Assert.Equal(" ALTER TABLE pay.pans ALTER COLUMN pan TYPE character varying(30);", pan.ChangeSizeColumn("pay", "pans", "pan"));
        }

        [Fact]
        public void Data_type_names_that_mean_the_same_are_equal()
        {
            // Aliases share one enum value, so code may use any of the names interchangeably.
            Assert.Equal(v_Data_type.Varchar, v_Data_type.chuoi);
            Assert.Equal(v_Data_type.Varchar, v_Data_type.CHARACTER_VARYING);
            Assert.Equal(v_Data_type.Numeric, v_Data_type.mdata_numeric);
            Assert.Equal(v_Data_type.Timestamp, v_Data_type.DateTime);
            Assert.Equal(v_Data_type.Boolean, v_Data_type.fbool);
            Assert.NotEqual(v_Data_type.Date, v_Data_type.Timestamp);
            Assert.NotEqual(v_Data_type.Varchar, v_Data_type.Text);
        }

        [Fact]
        public void Property_names_come_from_the_lambda()
        {
            var e = new pansTest();
            // The names follow the anonymous type's members in order. A renamed member such as
            // ngay keeps the name given to it.
            Assert.Equal(new[] { "pan", "ngay" }, O2.OfParaName(e, x => new { x.pan, ngay = x.ngay }));
            Assert.Equal(new[] { "sotien" }, O2.OfParaName(e, x => x.sotien));
            Assert.Equal("sotien", O.OfCol(() => e.sotien));
        }
    }
}
