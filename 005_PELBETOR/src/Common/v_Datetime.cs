namespace PELBETOR.Common
{
    /// <summary>
    /// Cách các hàm SQLPg.Generate* ghi và so sánh ngày: isDate chỉ lấy ngày, isTimestamp lấy cả
    /// giờ phút giây. Các tên cùng nghĩa có cùng giá trị.
    /// </summary>
    public enum v_Datetime
    {
        isDate = 0,
        Default = isDate,
        Normal = isDate,
        Normal1 = isDate,
        None = isDate,
        Null = isDate,
        Nothing = isDate,
        No = isDate,
        Not = isDate,
        Equal = isDate,
        equal = isDate,
        ngay = isDate,
        ddMMyyyy = isDate,
        Now_Date = isDate,
        DateOnly = isDate,
        FalseHasTime = isDate,
        NoDateDB_YearMonthDay = isDate,
        ChuckhongngayphutCT = isDate,

        isTimestamp = 1,
        DATETIME = isTimestamp,
        Datetime = isTimestamp,
        datetime_plus = isTimestamp,
        Now_Datetime = isTimestamp,
        NowTime = isTimestamp,
        Now = isTimestamp,
        DATESYS = isTimestamp,
        DateSystem = isTimestamp,
        ConvertByPostgreSQL = isTimestamp,
        ConvertUTC = isTimestamp,
        SetValue = isTimestamp,
        Yes = isTimestamp,
        ChuyentatCatphay = isTimestamp,
    }
}
