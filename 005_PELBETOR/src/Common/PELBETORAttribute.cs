using System;

namespace PELBETOR.Common
{
    /// <summary>
    /// Cột PostgreSQL của một thuộc tính entity kiểu mới. Cũng là dòng của information_schema.columns
    /// (PgCheckType đọc bằng ToListByNewtonJson), nên data_type đọc về được đổi ra vdata_type và các
    /// giá trị *_option chính là character_maximum_length / numeric_precision / numeric_scale.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class PELBETORAttribute : Attribute
    {
        public v_Data_type vdata_type { get; set; }
        /// <summary>
        /// Attribute arguments cannot be int?, so entities set these int _option wrappers. A null
        /// size reads as 0.
        /// </summary>
        public int character_maximum_length_option { get => character_maximum_length ?? 0; set => character_maximum_length = value; }
        public int numeric_precision_option { get => numeric_precision ?? 0; set => numeric_precision = value; }
        public int numeric_scale_option { get => numeric_scale ?? 0; set => numeric_scale = value; }
        public bool IsPrimaryKey { get; set; }
        public bool IsEmpty { get; set; }
        public object column_default { get; set; }
        public string field_description { get; set; } = "";
        public bool IsForeignKey { get; set; }
        public string foreignkey_table { get; set; } = "";
        public string foreignkey_column { get; set; } = "";
        public bool foreignkey_ondelete { get; set; }
        public bool foreignkey_onupdate { get; set; }

        #region information_schema.columns
        public string column_name { get; set; }
        public string table_name { get; set; }
        public string table_schema { get; set; }
        public string is_nullable_string { get; set; }
        public int? character_maximum_length { get; set; }
        public int? numeric_precision { get; set; }
        public int? numeric_scale { get; set; }
        public string chuan_sql { get; set; }
        private string fdata_type;
        public string data_type
        {
            // With no type read from the schema, the type is computed from vdata_type. That lets
            // entity attributes and schema rows be compared through the same property.
            get => fdata_type ?? PgType();
            // Setting data_type also sets vdata_type, so information_schema rows get their enum
            // value while being read.
            set { fdata_type = value; vdata_type = FromPgDataType(value); }
        }
        #endregion

        public static v_Data_type FromPgDataType(string pgDataType)
        {
            // Matching ignores case and surrounding spaces: " VARCHAR" maps to Varchar.
            switch ((pgDataType ?? "").Trim().ToLower())
            {
                case "character varying":
                // Fixed-length "character" also maps to Varchar, and PgType writes it back as
                // character varying.
                case "character":
                case "varchar":
                    return v_Data_type.Varchar;
                case "text":
                    return v_Data_type.Text;
                case "numeric":
                // Floating types map to Numeric, and PgType then writes "numeric".
                case "double precision":
                case "real":
                    return v_Data_type.Numeric;
                case "integer":
                // bigint and smallint map to Integer, and PgType then writes "integer".
                case "bigint":
                case "smallint":
                    return v_Data_type.Integer;
                case "date":
                    return v_Data_type.Date;
                case "timestamp without time zone":
                case "timestamp with time zone":
                    return v_Data_type.Timestamp;
                case "boolean":
                    return v_Data_type.Boolean;
                case "bytea":
                    return v_Data_type.v_binary;
                default:
                    // Unknown types give 0, which no member has. PgType writes "text" for it.
                    return default(v_Data_type);
            }
        }

        /// <summary>Kiểu cột PostgreSQL (có kích thước) của vdata_type.</summary>
        public string PgType()
        {
            switch (vdata_type)
            {
                case v_Data_type.Varchar:
                    // A length of 50 gives "character varying(50)". A null or 0 length gives an
                    // unbounded column, because a comparison against null is false.
                    return character_maximum_length > 0 ? "character varying(" + character_maximum_length + ")" : "character varying";
                case v_Data_type.Text:
                    return "text";
                case v_Data_type.Numeric:
                    // Precision 18 with a null scale gives "numeric(18,0)".
                    return numeric_precision > 0 ? "numeric(" + numeric_precision + "," + (numeric_scale ?? 0) + ")" : "numeric";
                case v_Data_type.Integer:
                    return "integer";
                case v_Data_type.Date:
                    return "date";
                case v_Data_type.Timestamp:
                    // A column read back as "with time zone" also maps to Timestamp, but this
                    // always writes "without time zone".
                    return "timestamp without time zone";
                case v_Data_type.Boolean:
                    return "boolean";
                case v_Data_type.v_binary:
                    return "bytea";
                default:
                    return "text";
            }
        }

        public bool IsMustChangeSizeBycharacter_maximum_length()
        {
            // Only varchar with a known length qualifies. A null length gives false.
            return vdata_type == v_Data_type.Varchar && character_maximum_length > 0;
        }

        public bool IsMustChangeSizeBynumeric_precisionAndnumeric_scale()
        {
            return vdata_type == v_Data_type.Numeric && numeric_precision > 0;
        }

        public string AddColumn(string schemaName, string tableName, string columnName)
        {
            string sql = " ALTER TABLE " + schemaName + "." + tableName + " ADD COLUMN " + columnName + " " + PgType();
            if (column_default != null)
                sql += " DEFAULT " + (column_default is string ? ((string)column_default).toPgVAR() : column_default.toDecimal().ToString(System.Globalization.CultureInfo.InvariantCulture));
            sql += ";";
            if (field_description.IsNotEmpty())
                sql += " COMMENT ON COLUMN " + schemaName + "." + tableName + "." + columnName + " IS " + field_description.toPgVAR() + ";";
            return sql;
        }

        public string ChangeSizeColumn(string schemaName, string tableName, string columnName)
        {
            // Changes only the type. Default and nullability are left as they are.
            return " ALTER TABLE " + schemaName + "." + tableName + " ALTER COLUMN " + columnName + " TYPE " + PgType() + ";";
        }

        public string GenerateFOREIGNKEYName(string schemaName, string tableName, string columnName)
        {
            // ("Dm", "BenhNhan", "MaKhoa") gives "fk_dm_benhnhan_makhoa".
            return ("fk_" + schemaName + "_" + tableName + "_" + columnName).ToLower();
        }

        public string AddForeignKey(string schemaName, string tableName, string columnName)
        {
            return " ALTER TABLE " + schemaName + "." + tableName
                + " ADD CONSTRAINT " + GenerateFOREIGNKEYName(schemaName, tableName, columnName)
                + " FOREIGN KEY (" + columnName + ") REFERENCES " + foreignkey_table + "(" + foreignkey_column + ")"
                + " ON UPDATE " + (foreignkey_onupdate ? "CASCADE" : "NO ACTION")
                + " ON DELETE " + (foreignkey_ondelete ? "CASCADE" : "NO ACTION") + ";";
        }
    }
}
