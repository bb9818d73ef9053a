namespace PELBETOR.Common
{
    /// <summary>
    /// Có bọc cột chuỗi bằng COALESCE(cột,'') hay không: isOn trong WHERE, AllowCoalesceString trong
    /// SELECT. Các tên cùng nghĩa có cùng giá trị.
    /// </summary>
    public enum v_Coalesce
    {
        isOff = 0,
        OFF = isOff,
        None = isOff,
        NONE = isOff,
        No = isOff,
        NO = isOff,
        Nothing = isOff,
        Nochange = isOff,
        coalesce_no = isOff,
        NotAllowCoalesceString = isOff,
        male = isOff,

        isOn = 1,
        AllowCoalesceString = isOn,
        CoalesceProOfObj = isOn,
        Empty = isOn,
        EmptyString = isOn,
        Empty0 = isOn,
    }
}
