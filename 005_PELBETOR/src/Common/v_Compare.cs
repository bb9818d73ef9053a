namespace PELBETOR.Common
{
    /// <summary>
    /// Phép so sánh trong WHERE của các hàm SQLPg.Generate*. Các tên cùng nghĩa có cùng giá trị:
    /// các tên "bằng" là isEQ, "lớn hơn hoặc bằng" là isGE, "nhỏ hơn hoặc bằng" là isLE.
    /// </summary>
    public enum v_Compare
    {
        isEQ = 0,
        Equals = isEQ,
        EqualTo = isEQ,
        Equal = isEQ,
        equal = isEQ,
        Equal1 = isEQ,
        EQUAL2 = isEQ,
        compare_equal = isEQ,
        OrEqualTo = isEQ,
        Default = isEQ,
        FALSEBOOL = isEQ,
        Not = isEQ,
        Yes = isEQ,
        And = isEQ,
        AND = isEQ,

        isGT = 1,
        isLT = 2,

        isGE = 3,
        GreaterThanOrEqualTo = isGE,
        LonHonVaBang = isGE,
        Lonhon_or_equal = isGE,
        GE_NgayBD = isGE,

        isLE = 4,
        LessThanOrEqualTo = isLE,
        NhoHonVaBang = isLE,
        Be_hon_or_equal = isLE,
        LE_NgayKT = isLE,

        isNE = 5,

        like = 6,
        All = 7,
    }
}
