namespace PELBETOR.Common
{
    /// <summary>
    /// Kiểu cột PostgreSQL của một thuộc tính [PELBETORAttribute]. Các tên cùng nghĩa có cùng giá
    /// trị, vì PgCheckType so sánh vdata_type của entity với kiểu cột đang có trong PostgreSQL.
    /// </summary>
    public enum v_Data_type
    {
        /// <summary>character varying</summary>
        Varchar = 1,
        varchar = Varchar, v_varchar = Varchar, vchar = Varchar, VarCharNull = Varchar, nvarchar = Varchar,
        CHARACTER_VARYING = Varchar, character_varying = Varchar, character_varying_type = Varchar, v_Character_Varying = Varchar,
        Character = Varchar, STRING = Varchar, String = Varchar, string_ = Varchar, v_string = Varchar, string_vietnam = Varchar,
        chuoi = Varchar, mdata_varchar = Varchar, textBox = Varchar, T = Varchar,

        /// <summary>text</summary>
        Text = 2,
        text = Text, ntext = Text, v_text = Text,

        /// <summary>numeric; so_nguyen giữ cả phần lẻ (xem QD130 XML7).</summary>
        Numeric = 3,
        numeric = Numeric, NUMERIC = Numeric, NumericNull = Numeric, numeric_type = Numeric, v_Numeric = Numeric, mdata_numeric = Numeric,
        Decimal = Numeric, DECIMAL = Numeric, dec = Numeric, decimal_v = Numeric, v_decimal = Numeric,
        number = Numeric, numberBox = Numeric, N = Numeric, so_nguyen = Numeric,

        /// <summary>integer</summary>
        Integer = 4,

        /// <summary>date</summary>
        Date = 5,
        date = Date, DATE = Date, ngay = Date, mdata_date = Date, v_Date = Date, date_type = Date,

        /// <summary>timestamp without time zone</summary>
        Timestamp = 6,
        timestamp = Timestamp, DateTime = Timestamp, Datetime = Timestamp, datetime = Timestamp, v_datetime = Timestamp, mdata_datetime2 = Timestamp,

        /// <summary>boolean</summary>
        Boolean = 7,
        BOOLEAN = Boolean, Bool = Boolean, BooleanNull = Boolean, boolean_type = Boolean, v_bool = Boolean, v_bit = Boolean, fbool = Boolean,

        /// <summary>bytea</summary>
        v_binary = 8,
        fbytes = v_binary,
    }
}
